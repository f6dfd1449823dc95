// Stand-in for UnityEngine's Component, MonoBehaviour, Collider, BoxCollider and Camera.
using System;
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// Links each component to its GameObject and forwards lookups, coroutines and Invoke calls to
	/// GameObject and Engine. A component with no GameObject gets null or the default value from
	/// transform and from the GetComponent calls.
	/// </summary>
	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return m_gameObject != null ? m_gameObject.transform : null; } }
		public override string name
		{
			get { return m_gameObject != null ? m_gameObject.name : base.name; }
			set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; }
		}
		// Unity 3/4 forms.
		public bool active { get { return m_gameObject.active; } set { m_gameObject.active = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() { return m_gameObject != null ? m_gameObject.GetComponent<T>() : default(T); }
		public T GetComponentInChildren<T>() { return m_gameObject != null ? m_gameObject.GetComponentInChildren<T>() : default(T); }
		public Component GetComponentInChildren(Type t) { return m_gameObject != null ? m_gameObject.GetComponentInChildren(t) : null; }
	}

	// Messages (Awake, Start, Update, ...) are found by name, private ones too: see Engine.
	public class MonoBehaviour : Component
	{
		internal bool m_awake, m_started;

		public bool isActiveAndEnabled { get { return m_gameObject != null && m_gameObject.activeInHierarchy && !m_gameObject.m_template; } }

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value) { return Engine.StartCoroutine(this, methodName, value); }
		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
	}

	public class Collider : Component
	{
		// Plain collider: a point at the object's position.
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	// A box: a size in the object's space, scaled by its scale (rotation left out), at its position.
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale, sz = Vector3.Scale(s, size);
				return new Bounds(transform.position, new Vector3(Math.Abs(sz.x), Math.Abs(sz.y), Math.Abs(sz.z)));
			}
		}
	}

	// Orthographic, one world unit a pixel: world (x, y) = screen (x, y) - (Screen.width/2, Screen.height/2).
	public sealed class Camera : Component
	{
		/// <summary>
		/// Unity's Camera.main requires the MainCamera tag. This stub makes no tag check and
		/// returns the first camera on any active object.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.Active<Camera>()) return c;
				return null;
			}
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) { return new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, position.z); }
		public Vector3 WorldToScreenPoint(Vector3 position) { return new Vector3(position.x + Screen.width / 2f, position.y + Screen.height / 2f, position.z); }
	}
}
