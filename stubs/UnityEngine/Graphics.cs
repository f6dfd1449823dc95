// Stand-in for UnityEngine's Renderer, Material, Texture and Texture2D: no drawing, only the values a script sets.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	// Shows, on `screen`, the material values a script changed (e.g. a scrolling texture offset).
	public class Renderer : Component, IScreenItem
	{
		Material m_material;
		public Material material
		{
			get { if (m_material == null) m_material = new Material(); return m_material; }
		}
		public string ScreenLine()
		{
			if (m_material == null || m_material.m_changes.Count == 0) return null;
			StringBuilder sb = new StringBuilder("[material] " + name + ":");
			foreach (KeyValuePair<string, string> kv in m_material.m_changes) sb.Append(" " + kv.Key + "=" + kv.Value);
			return sb.ToString();
		}
	}

	public class Material : Object
	{
		internal readonly SortedDictionary<string, string> m_changes = new SortedDictionary<string, string>();
		readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();

		public Material() { name = "Material"; }
		public Vector2 mainTextureOffset { set { m_changes["_MainTex.offset"] = value.ToString(); } }
		public void SetTexture(string propertyName, Texture texture) { m_changes[propertyName] = texture != null ? texture.name : "none"; }
		public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; m_changes[propertyName] = value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture); }
		public float GetFloat(string propertyName) { float f; return m_floats.TryGetValue(propertyName, out f) ? f : 0f; }
	}

	public class Texture : Object { }

	// Every pixel is opaque white (missing art), so alpha hit tests pass.
	public sealed class Texture2D : Texture
	{
		public Color GetPixel(int x, int y) { return Color.white; }
	}
}
