/*
 * Tells where the movies are read from: the StreamingAssets folder, or the APK expansion file (OBB)
 * through MaxiOBB.
 */
using UnityEngine;

public class MaxiOBB_GlobalDefines
{
	protected static MaxiOBB_GlobalDefines instance = null;

	// true: dibaca dari StreamingAssets; false: dari file ekspansi (OBB).
	public bool USE_INTERNAL_STREAMING_ASSETS = true;

	public static MaxiOBB_GlobalDefines Instance
	{
		get{
			if(instance == null)
				instance = new MaxiOBB_GlobalDefines();
			return instance;
		}
	}
}
