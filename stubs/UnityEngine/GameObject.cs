// Stand-in for UnityEngine's GameObject and Transform: components, active state, hierarchy, lookup.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_template;          // a prefab template from Resources.Load: kept out of the scene
		internal bool m_keep;              // DontDestroyOnLoad
		internal int m_fillDepth;          // 0 built by a scene/prefab, 1 placeholder, 2 placeholder's placeholder
		internal Func<GameObject> m_builder; // set on templates: rebuilds the prefab for Instantiate
		readonly Transform m_transform;

		public GameObject(string name)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			Engine.Register(this);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy
		{
			get { return m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
		}
		// Unity 3/4 form: sets this object only.
		public bool active { get { return m_activeSelf; } set { SetActive(value); } }
		public void SetActive(bool value) { Engine.SetActive(this, value); }
		public void SetActiveRecursively(bool state)
		{
			SetActive(state);
			foreach (Transform c in m_transform.m_children.ToArray()) c.gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find(string name) { return Engine.Find(name); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		// By class name (the class or one of its base classes), as Unity resolves a script name.
		public Component GetComponent(string type)
		{
			foreach (Component c in m_components)
				for (Type t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return c;
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		// Depth first over this object and its children; only active objects, as Unity 4.
		public Component GetComponentInChildren(Type type)
		{
			if (!activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform t in m_transform.m_children)
			{
				c = t.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> r = new List<T>();
			Collect(this, includeInactive, r);
			return r.ToArray();
		}
		static void Collect<T>(GameObject go, bool inactive, List<T> r)
		{
			if (!inactive && !go.activeInHierarchy) return;
			foreach (Component c in go.m_components) if (c is T) r.Add((T)(object)c);
			foreach (Transform t in go.m_transform.m_children) Collect(t.gameObject, inactive, r);
		}
	}

	public class Transform : Component
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		Vector3 m_localPosition;
		Vector3 m_localScale = Vector3.one;
		Quaternion m_localRotation = Quaternion.identity;

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
		/// <summary>
		/// This is the plain product of the local scales up the chain, with parent rotations left
		/// out. In Unity, a rotated parent with uneven scale mixes the axes of the result.
		/// </summary>
		public Vector3 lossyScale { get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); } }
		// A parent's position and scale apply to its children; its rotation is left out.
		public Vector3 position
		{
			get { return m_parent == null ? m_localPosition : m_parent.position + Vector3.Scale(m_parent.lossyScale, m_localPosition); }
			set
			{
				if (m_parent == null) { m_localPosition = value; return; }
				Vector3 s = m_parent.lossyScale, d = value - m_parent.position;
				m_localPosition = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
			}
		}
		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
		public Quaternion rotation
		{
			get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}
		public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				// Only the world position is carried over. Local rotation and scale stay as they
				// were, so a rotated or scaled new parent changes this object's world rotation and
				// scale. Unity keeps world position, rotation and scale when the parent is set
				// this way.
				Vector3 p = position;
				if (m_parent != null) m_parent.m_children.Remove(this);
				m_parent = value;
				if (value != null) value.m_children.Add(this);
				position = p;
			}
		}
		public Transform root { get { return m_parent == null ? this : m_parent.root; } }
	}
}
