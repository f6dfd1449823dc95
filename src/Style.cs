/*
 * GUI styles, set in the inspector, for a default and an active cursor.
 */
using UnityEngine;

public class Style : MonoBehaviour {
	
	public GUIStyle defaultCursorStyle;
	public GUIStyle activeCursorStyle;
}
