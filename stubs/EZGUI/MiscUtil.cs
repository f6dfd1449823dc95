// Stand-in for EZ GUI's MiscUtil: the one helper ComponentMemberList calls.
public static class MiscUtil
{
	public static bool FindStringInArray(string str, string[] array)
	{
		return array != null && System.Array.IndexOf(array, str) >= 0;
	}
}
