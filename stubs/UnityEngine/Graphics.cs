// Stand-in for UnityEngine's Renderer, Material, Texture and Texture2D: no drawing, only the values a script sets.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	// Shows, on `screen`, the material values a script changed (e.g. a scrolling texture offset).
	public class Renderer : Component, IScreenItem
	{
		Material m_material;
		public bool enabled = true;
		public Material material
		{
			get { if (m_material == null) m_material = new Material(); return m_material; }
			set { m_material = value; }
		}
		public string ScreenLine()
		{
			if (!enabled || m_material == null || m_material.m_changes.Count == 0) return null;
			StringBuilder sb = new StringBuilder("[material] " + name + ":");
			foreach (KeyValuePair<string, string> kv in m_material.m_changes) sb.Append(" " + kv.Key + "=" + kv.Value);
			return sb.ToString();
		}
	}

	public class Material : Object
	{
		internal readonly SortedDictionary<string, string> m_changes = new SortedDictionary<string, string>();
		readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
		Color m_color = Color.white;

		public Material() { name = "Material"; }
		public Material(Material source) : this()
		{
			name = source.name;
			m_color = source.m_color;
			foreach (KeyValuePair<string, float> kv in source.m_floats) m_floats[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Texture> kv in source.m_textures) m_textures[kv.Key] = kv.Value;
			foreach (KeyValuePair<string, Vector2> kv in source.m_offsets) m_offsets[kv.Key] = kv.Value;
		}
		public Color color { get { return m_color; } set { m_color = value; m_changes["color"] = value.ToString(); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { m_offsets[propertyName] = offset; m_changes[propertyName + ".offset"] = offset.ToString(); }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return m_offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
		public void SetTexture(string propertyName, Texture texture) { m_textures[propertyName] = texture; m_changes[propertyName] = texture != null ? texture.name : "none"; }
		public Texture GetTexture(string propertyName) { Texture t; return m_textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; m_changes[propertyName] = value.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture); }
		public float GetFloat(string propertyName) { float f; return m_floats.TryGetValue(propertyName, out f) ? f : 0f; }
	}

	public class Texture : Object
	{
		public int width { get; set; } = 256;
		public int height { get; set; } = 256;
	}

	// Every pixel is opaque white (missing art), so alpha hit tests pass.
	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Color GetPixel(int x, int y) { return Color.white; }
	}
}
