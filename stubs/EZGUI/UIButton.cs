// Stand-in for EZ GUI's controls (AutoSpriteControlBase/UIButton, IUIObject, POINTER_INFO, the input,
// value-changed and drag-drop delegates): a button takes pointer events from UIManager through OnInput
// and, at whenToInvoke (TAP by default), plays soundOnClick, invokes scriptWithMethodToInvoke's method
// and calls its value-changed delegate. DISABLED turns the control off until another state is set.
using System;
using UnityEngine;

public delegate void EZValueChangedDelegate(IUIObject obj);
public delegate void EZInputDelegate(ref POINTER_INFO ptr);
public delegate void EZDragDropDelegate(EZDragDropParams parms);

public interface IUIObject
{
	string name { get; set; }
	void RemoveValueChangedDelegate(EZValueChangedDelegate del);
	void OnInput(ref POINTER_INFO ptr);
}

public struct POINTER_INFO
{
	public enum INPUT_EVENT { PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }
	public enum POINTER_TYPE { MOUSE, NONE }

	public INPUT_EVENT evt;
	public POINTER_TYPE type;
	public RaycastHit hitInfo;
	public Ray ray;
	public float rayDepth;
	public int layerMask;
}

public enum EZDragDropEvent { Begin, Update, Dropped, Cancelled, CancelDone, DragEnter, DragExit }

public struct EZDragDropParams
{
	public EZDragDropEvent evt;
	public IUIObject dragObj;

	public EZDragDropParams(EZDragDropEvent evt, IUIObject dragObj)
	{
		this.evt = evt;
		this.dragObj = dragObj;
	}
}

[StandIn]
public class UIButton : AutoSpriteBase, IUIObject
{
	public enum CONTROL_STATE { NORMAL, ACTIVE, DISABLED }

	public AudioSource soundOnOver, soundOnClick;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	public float delay;
	public object data;

	protected CONTROL_STATE m_ctrlState;
	protected bool m_controlIsEnabled = true;
	protected EZValueChangedDelegate changeDelegate;
	protected EZInputDelegate inputDelegate;
	internal EZDragDropDelegate m_dragDropDelegate;

	public CONTROL_STATE controlState { get { return m_ctrlState; } }
	public object Data { get { return data; } set { data = value; } }
	public bool isDraggable { get; set; }
	// While dragged: the object under the pointer (UIManager), until CancelDone has been sent.
	public GameObject DropTarget { get; set; }

	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
		m_controlIsEnabled = s != CONTROL_STATE.DISABLED;
	}

	public void SetValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate = del; }
	public void AddValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate += del; }
	public void RemoveValueChangedDelegate(EZValueChangedDelegate del) { changeDelegate -= del; }
	public void SetDragDropDelegate(EZDragDropDelegate del) { m_dragDropDelegate = del; }
	public void RemoveDragDropDelegate(EZDragDropDelegate del) { m_dragDropDelegate -= del; }
	// Sends the dragged control back (Cancelled, then CancelDone); nothing when it is not being dragged.
	public void CancelDrag() { UIManager.CancelDrag(this); }

	public virtual void OnInput(ref POINTER_INFO ptr)
	{
		if (deleted || !m_controlIsEnabled || IsHidden()) return;
		if (inputDelegate != null) inputDelegate(ref ptr);
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS) m_ctrlState = CONTROL_STATE.ACTIVE;
		else if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF) m_ctrlState = CONTROL_STATE.NORMAL;
		if (ptr.evt != whenToInvoke) return;
		if (soundOnClick != null) soundOnClick.PlayOneShot(soundOnClick.clip);
		if (scriptWithMethodToInvoke) scriptWithMethodToInvoke.Invoke(methodToInvoke, delay);
		if (changeDelegate != null) changeDelegate(this);
	}

	// `button NAME state=STATE` (+ anim and frame when one was shown).
	public override string ScreenLine()
	{
		if (m_hidden) return null;
		return "button " + name + " state=" + m_ctrlState + AnimText(false);
	}
}
