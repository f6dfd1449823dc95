// Stand-in for UnityEngine's Input (mouse only) and the IMGUI Event: the player sets the mouse between frames.
namespace UnityEngine
{
	public sealed class Input
	{
		static Vector3 s_mouse;
		static bool s_wanted, s_held, s_down, s_up;

		// For the player: the pointer position in screen pixels (origin bottom left) and button 0.
		public static void SetMouse(Vector3 pos) { s_mouse = pos; }
		public static void SetButton(bool down) { s_wanted = down; }

		public static Vector3 mousePosition { get { return s_mouse; } }
		public static bool GetMouseButton(int button) { return button == 0 && s_held; }
		// True during the one frame after the press (or release).
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_up; }

		internal static void BeginFrame()
		{
			s_down = s_wanted && !s_held;
			s_up = !s_wanted && s_held;
			s_held = s_wanted;
		}
		internal static void Reset() { s_mouse = Vector3.zero; s_wanted = s_held = s_down = s_up = false; }
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, Repaint = 7 }

	// One OnGUI pass a frame: a mouse event when the mouse changed since the last pass, else Repaint.
	public sealed class Event
	{
		static Event s_current = new Event();
		static Vector3 s_lastMouse;
		static bool s_lastHeld;

		public EventType type = EventType.Repaint;
		// GUI space: origin top left.
		public Vector2 mousePosition { get; set; }
		public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseMove || type == EventType.MouseDrag; } }
		public static Event current { get { return s_current; } }
		public EventType GetTypeForControl(int controlID) { return type; }

		internal static void BeginGuiPass()
		{
			Vector3 m = Input.mousePosition;
			bool held = Input.GetMouseButton(0);
			Event e = new Event();
			e.mousePosition = new Vector2(m.x, Screen.height - m.y);
			if (held && !s_lastHeld) e.type = EventType.MouseDown;
			else if (!held && s_lastHeld) e.type = EventType.MouseUp;
			else if (m != s_lastMouse) e.type = held ? EventType.MouseDrag : EventType.MouseMove;
			s_lastMouse = m; s_lastHeld = held;
			s_current = e;
		}
		internal static void Reset() { s_current = new Event(); s_lastMouse = Vector3.zero; s_lastHeld = false; }
	}
}
