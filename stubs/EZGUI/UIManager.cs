// Stand-in for EZ GUI's UIManager (and its frame pump). Each frame (Engine.FrameUpdate) it reads the
// mouse of UnityEngine.Input and hands a POINTER_INFO to the control under the pointer through OnInput:
// PRESS on the press frame; on release TAP then RELEASE if still over that control, else RELEASE_OFF;
// DRAG while held and moved; MOVE when moved unpressed, and MOVE_OFF to the control it was over when
// that is another or none; nothing while blockInput. Under the pointer:
// the nearest (smallest z) shown control whose rect, transform.position ± (width, height)/2 scaled,
// holds the point; a control on one of the engine's blank placeholders (all at the origin) only when
// aimed at (Tap, DragDrop). A draggable control moved while held is dragged along: its drag-drop
// delegate gets Begin, Update each frame (DragExit/DragEnter as the object under it changes), then on
// release Dropped and Cancelled (it goes back) and a frame later CancelDone, DropTarget naming the
// object under the drop until then. Then the tweens (EZAnimation) and sprite animations advance.
// For the player: Tap(go) and DragDrop(item, target) move the mouse frame by frame as a finger would.
using System;
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public class UIManager : MonoBehaviour
{
	static UIManager s_instance;
	static bool s_hooked;
	static int s_frame;
	static Vector3 s_lastMouse, s_grab, s_dragFrom;
	static UIButton s_press, s_drag, s_cancelDone, s_over;
	static GameObject s_prefer;                 // what a scripted finger aims at: wins ties
	static POINTER_INFO s_ptr;                  // the event being handed out (Retarget passes it on)
	static bool s_retargeting;
	static readonly Queue<Action> s_script = new Queue<Action>();

	public bool blockInput;

	// One a scene, made when first asked for.
	public static UIManager instance
	{
		get
		{
			if (s_instance == null) s_instance = new GameObject("UIManager").AddComponent<UIManager>();
			return s_instance;
		}
	}
	void Awake() { s_instance = this; Hook(); }

	// Hands the current pointer event on to another control (as to oldObj).
	public void Retarget(IUIObject oldObj, IUIObject newObj)
	{
		UIButton from = oldObj as UIButton, to = newObj as UIButton;
		if (from != null && s_press == from) s_press = to;
		if (newObj == null || s_retargeting) return;
		s_retargeting = true;
		POINTER_INFO p = s_ptr;
		try { newObj.OnInput(ref p); } finally { s_retargeting = false; }
	}

	// ---- for the player ----

	// A finger on the control of go (or of its children): pressed on the next frame, lifted on the one
	// after. False if go shows no EZ control.
	public static bool Tap(GameObject go)
	{
		UIButton b = Control(go);
		if (b == null) return false;
		Vector3 at = ToScreen(b.transform.position);
		Push(() => { s_prefer = b.gameObject; Input.SetMouse(at); Input.SetButton(true); },
			() => Input.SetButton(false));
		return true;
	}

	// A finger drags item's control onto target and lets go: 7 frames, Begin .. CancelDone.
	public static bool DragDrop(GameObject item, GameObject target)
	{
		UIButton b = Control(item);
		if (b == null || target == null) return false;
		Vector3 from = ToScreen(b.transform.position);
		Func<Vector3> to = () => target != null ? ToScreen(target.transform.position) : from;
		Push(() => { s_prefer = b.gameObject; Input.SetMouse(from); Input.SetButton(true); },
			() => { s_prefer = target; Input.SetMouse(from + new Vector3(2f, 2f, 0f)); },
			() => Input.SetMouse(Vector3.Lerp(from, to(), 0.5f)),
			() => Input.SetMouse(to()),
			() => { },
			() => Input.SetButton(false),
			() => { });
		return true;
	}

	static UIButton Control(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return null;
		UIButton b = go.GetComponent<UIButton>() ?? go.GetComponentInChildren<UIButton>();
		return b != null && !b.IsHidden() ? b : null;
	}

	static void Push(params Action[] steps)
	{
		Hook();
		Sync();
		bool idle = s_script.Count == 0;
		foreach (Action a in steps) s_script.Enqueue(a);
		if (idle) s_script.Dequeue()();
	}

	// ---- the frame ----

	internal static void Hook()
	{
		if (s_hooked) return;
		s_hooked = true;
		Engine.FrameUpdate += Frame;
	}

	// After Engine.Reset (the frame count starts again) the old world's pointer is forgotten.
	static void Sync()
	{
		if (Time.frameCount < s_frame)
		{
			s_script.Clear();
			s_press = s_drag = s_cancelDone = s_over = null;
			s_prefer = null;
		}
		s_frame = Time.frameCount;
	}

	static void Frame()
	{
		Sync();
		UIButton d = s_cancelDone;
		s_cancelDone = null;
		if (d != null)
		{
			DragEvent(d, EZDragDropEvent.CancelDone);
			d.DropTarget = null;
		}
		Poll();
		EZAnimation.Tick(Time.deltaTime);
		SpriteBase.Tick(Time.deltaTime);
		if (s_script.Count > 0) s_script.Dequeue()();
		else s_prefer = null;
	}

	static void Poll()
	{
		Vector3 m = Input.mousePosition;
		bool moved = m != s_lastMouse;
		s_lastMouse = m;
		if (s_instance != null && s_instance.blockInput) { s_press = s_drag = null; return; }
		Vector3 w = ToWorld(m);
		if (Input.GetMouseButtonDown(0))
		{
			s_press = ControlAt(w, null);
			Send(s_press, POINTER_INFO.INPUT_EVENT.PRESS, w);
		}
		else if (Input.GetMouseButton(0))
		{
			if (s_drag != null) Drag(w);
			else if (moved && s_press != null && s_press.isDraggable) BeginDrag(w);
			else if (moved) Send(s_press, POINTER_INFO.INPUT_EVENT.DRAG, w);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			UIButton b = s_press;
			s_press = null;
			if (s_drag != null) Drop(w);
			else if (b != null && ControlAt(w, null) == b)
			{
				Send(b, POINTER_INFO.INPUT_EVENT.TAP, w);
				Send(b, POINTER_INFO.INPUT_EVENT.RELEASE, w);
			}
			else Send(b, POINTER_INFO.INPUT_EVENT.RELEASE_OFF, w);
		}
		else if (moved)
		{
			UIButton b = ControlAt(w, null);
			if (s_over != b) Send(s_over, POINTER_INFO.INPUT_EVENT.MOVE_OFF, w);
			s_over = b;
			Send(b, POINTER_INFO.INPUT_EVENT.MOVE, w);
		}
	}

	static void Send(UIButton b, POINTER_INFO.INPUT_EVENT evt, Vector3 w)
	{
		if (b == null) return;
		POINTER_INFO p = Pointer(evt, w, b.collider, b.transform.position.z);
		s_ptr = p;
		try { b.OnInput(ref p); } catch (Exception e) { Debug.LogException(e); }
	}

	static POINTER_INFO Pointer(POINTER_INFO.INPUT_EVENT evt, Vector3 w, Collider hit, float z)
	{
		POINTER_INFO p = new POINTER_INFO();
		p.evt = evt;
		p.type = POINTER_INFO.POINTER_TYPE.MOUSE;
		p.ray = new Ray(new Vector3(w.x, w.y, -100000f), Vector3.forward);
		p.rayDepth = float.PositiveInfinity;
		p.layerMask = -1;
		RaycastHit h = new RaycastHit();
		h.collider = hit;
		h.point = new Vector3(w.x, w.y, z);
		h.distance = z + 100000f;
		p.hitInfo = h;
		return p;
	}

	// The nearest shown control holding the point, outside except's hierarchy.
	static UIButton ControlAt(Vector3 w, GameObject except)
	{
		UIButton best = null;
		float bestZ = 0f;
		foreach (UIButton b in Engine.Active<UIButton>())
		{
			GameObject go = b.gameObject;
			if (Within(go, except) || (go.m_fillDepth > 0 && go != s_prefer) || b.IsHidden() || !b.Contains(w)) continue;
			float z = b.transform.position.z;
			if (best == null || z < bestZ || (z == bestZ && (go == s_prefer || best.gameObject != s_prefer))) { best = b; bestZ = z; }
		}
		return best;
	}

	static bool Within(GameObject go, GameObject root)
	{
		if (root == null) return false;
		for (Transform t = go.transform; t != null; t = t.parent) if (t.gameObject == root) return true;
		return false;
	}

	// A drop target: the nearest control or collider under the point, outside the dragged object.
	static GameObject TargetAt(Vector3 w, GameObject dragged)
	{
		UIButton b = ControlAt(w, dragged);
		GameObject best = b != null ? b.gameObject : null;
		float bestZ = b != null ? b.transform.position.z : 0f;
		foreach (RaycastHit h in Physics.RaycastAll(new Ray(new Vector3(w.x, w.y, -100000f), Vector3.forward)))
		{
			GameObject go = h.collider.gameObject;
			if (Within(go, dragged)) continue;
			if (best == null || h.point.z < bestZ) best = go;
			break;
		}
		return best;
	}

	// ---- drag and drop ----

	static void BeginDrag(Vector3 w)
	{
		s_drag = s_press;
		s_dragFrom = s_drag.transform.position;
		s_grab = w - s_dragFrom;
		s_drag.DropTarget = null;
		DragEvent(s_drag, EZDragDropEvent.Begin);
		if (s_drag != null) Drag(w);
	}

	static void Drag(Vector3 w)
	{
		UIButton d = s_drag;
		if (d == null) { s_drag = null; return; }
		d.transform.position = new Vector3(w.x - s_grab.x, w.y - s_grab.y, d.transform.position.z);
		GameObject t = TargetAt(w, d.gameObject);
		if (t != d.DropTarget)
		{
			if (d.DropTarget != null) DragEvent(d, EZDragDropEvent.DragExit);
			d.DropTarget = t;
			if (t != null) DragEvent(d, EZDragDropEvent.DragEnter);
		}
		DragEvent(d, EZDragDropEvent.Update);
	}

	static void Drop(Vector3 w)
	{
		UIButton d = s_drag;
		s_drag = null;
		if (d == null) return;
		d.DropTarget = TargetAt(w, d.gameObject);
		DragEvent(d, EZDragDropEvent.Dropped);
		GoBack(d);
	}

	internal static void CancelDrag(UIButton b)
	{
		if (b == null || s_drag != b) return;
		s_drag = s_press = null;
		GoBack(b);
	}

	// Cancelled now, back where the drag began (x, y), CancelDone on the next frame.
	static void GoBack(UIButton d)
	{
		DragEvent(d, EZDragDropEvent.Cancelled);
		if (d == null) return;
		d.transform.position = new Vector3(s_dragFrom.x, s_dragFrom.y, d.transform.position.z);
		s_cancelDone = d;
	}

	static void DragEvent(UIButton d, EZDragDropEvent evt)
	{
		if (d == null || d.m_dragDropDelegate == null) return;
		try { d.m_dragDropDelegate(new EZDragDropParams(evt, d)); } catch (Exception e) { Debug.LogException(e); }
	}

	// ---- screen and world (as the Camera stand-in: one unit a pixel, origin at the screen centre) ----

	static Vector3 ToWorld(Vector3 screen)
	{
		Camera c = Camera.main;
		return c != null ? c.ScreenToWorldPoint(screen) : new Vector3(screen.x - Screen.width / 2f, screen.y - Screen.height / 2f, screen.z);
	}

	static Vector3 ToScreen(Vector3 world)
	{
		Camera c = Camera.main;
		Vector3 s = c != null ? c.WorldToScreenPoint(world) : new Vector3(world.x + Screen.width / 2f, world.y + Screen.height / 2f, world.z);
		return new Vector3(s.x, s.y, 0f);
	}
}
