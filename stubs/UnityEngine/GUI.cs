// Stand-in for UnityEngine's immediate-mode GUI (GUI, GUIUtility, GUIStyle, GUIContent): draws nothing,
// records each control of the current OnGUI pass for `screen`, and answers clicks.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill = 0 }
	public enum FocusType { Passive = 2 }

	public class GUIStyle
	{
		public string name = "";
		public GUIStyle() { }
		public static implicit operator GUIStyle(string str) { GUIStyle s = new GUIStyle(); s.name = str; return s; }
	}

	public class GUIContent
	{
		public string text = "";
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIUtility
	{
		internal static int s_nextId;
		public static int hotControl { get; set; }
		public static int GetControlID(int hint, FocusType focus) { return ++s_nextId; }
	}

	public class GUI
	{
		internal static readonly List<string> s_drawn = new List<string>();  // controls of the last pass
		internal static readonly List<string> s_pass = new List<string>();   // controls of the running pass
		internal static string s_click;                                      // label the player clicked

		public static Color color { get; set; } = Color.white;

		static bool Released(Rect r) { Event e = Event.current; return e.type == EventType.MouseUp && r.Contains(e.mousePosition); }
		static string Q(string s)
		{
			s = (s ?? "").Replace("\n", "\\n");
			return "\"" + (s.Length > 60 ? s.Substring(0, 60) + "..." : s) + "\"";
		}

		public static bool Button(Rect position, string text)
		{
			s_pass.Add("[gui] button " + Q(text));
			if (s_click != null && s_click == text) { s_click = null; return true; }
			return Released(position);
		}
		public static void Label(Rect position, GUIContent content, GUIStyle style) { s_pass.Add("[gui] label " + Q(content != null ? content.text : "")); }
		public static void Box(Rect position, string text, GUIStyle style) { s_pass.Add("[gui] box " + Q(text)); }
		public static string TextArea(Rect position, string text) { s_pass.Add("[gui] textarea " + Q(text)); return text; }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			s_pass.Add("[gui] texture " + (image != null ? image.name : "none") + " alpha=" + color.a.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
		}
		// One cell per text, xCount to a row, 20 pixels high; a click (label or mouse up) selects a cell.
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
		{
			s_pass.Add("[gui] grid " + string.Join(" | ", texts) + " selected=" + selected);
			for (int i = 0; i < texts.Length; i++)
				if (s_click != null && s_click == texts[i]) { s_click = null; return i; }
			if (Released(position) && xCount > 0)
			{
				Vector2 p = Event.current.mousePosition;
				int rows = (texts.Length + xCount - 1) / xCount;
				int col = (int)((p.x - position.x) / (position.width / xCount));
				int row = rows > 0 ? (int)((p.y - position.y) / (position.height / rows)) : 0;
				int i = row * xCount + col;
				if (i >= 0 && i < texts.Length) return i;
			}
			return selected;
		}
	}
}
