/*
 * Gives a WWW-loadable path to a file inside an APK expansion file (OBB). The expansion file of each
 * kind ("main" or "patch") is kept unpacked in a folder of that name under persistentDataPath.
 */
using UnityEngine;

public class MaxiOBB
{
	protected static MaxiOBB instance = null;

	public static MaxiOBB Instance
	{
		get{
			if(instance == null)
				instance = new MaxiOBB();
			return instance;
		}
	}

	// Contoh: GetOBBPath("Movie/Logo.ogv", "main") -> file://<persistentDataPath>/main/Movie/Logo.ogv
	public string GetOBBPath(string relativePath, string obbKind)
	{
		return "file://" + Application.persistentDataPath + "/" + obbKind + "/" + relativePath;
	}
}
