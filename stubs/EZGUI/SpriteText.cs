// Stand-in for EZ GUI's SpriteText: a label. Setting Text traces `[text] OBJ: TEXT`; on `screen` it is
// `text OBJ: TEXT` (line breaks written \n).
using UnityEngine;

[StandIn]
public class SpriteText : MonoBehaviour, IScreenItem
{
	string m_text = "";

	public string Text
	{
		get { return m_text; }
		set
		{
			m_text = value ?? "";
			if (!Engine.Building) Engine.Trace("text", name + ": " + OneLine());
		}
	}

	string OneLine() { return m_text.Replace("\r", "").Replace("\n", "\\n"); }

	public string ScreenLine() { return m_text.Length > 0 ? "text " + name + ": " + OneLine() : null; }
}
