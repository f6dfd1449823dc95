// Stand-in for UnityEngine's Resources and Physics.
using System;

namespace UnityEngine
{
	// Load gives the prefab template the player's table (Engine.Prefabs) names for the path, else a blank
	// placeholder of the asked type. An untyped load of a path the table lacks gives an AudioClip (the
	// untyped non-prefab loads in src/ are sounds).
	public sealed class Resources
	{
		public static Object Load(string path) { return Engine.LoadResource(path, null); }
		public static Object Load(string path, Type systemTypeInstance) { return Engine.LoadResource(path, systemTypeInstance); }
		public static void UnloadUnusedAssets() { }
	}

	// No physics engine: a ray along z hits each active collider whose bounds contain the ray's x, y
	// (nearest first); distance and layer mask are not checked.
	public class Physics
	{
		public static RaycastHit[] RaycastAll(Ray ray) { return Engine.RaycastAll(ray); }
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) { return Engine.RaycastAll(ray); }
	}
}
