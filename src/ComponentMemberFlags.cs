/// <summary>
/// Pairs per-field and per-property boolean flags for one component's members.
/// </summary>
public struct ComponentMemberFlags {
	public bool[] fields;
	public bool[] properties;
}
