/// <summary>
/// Tells whether the options were opened from the main menu or pause.
/// </summary>
public enum OptionState {
	onMainMenu = 0,
	onPause = 1
}
