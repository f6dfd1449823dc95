/// <summary>
/// Stages of the name-entry screen: new player, play, editing, idle.
/// </summary>
public enum EnterNameState {
	onNewPlayer = 0,
	onPlay = 1,
	onEditName = 2,
	onIdle = 3
}
