// Stand-in for UnityEngine.Object: names, "destroyed == null", Destroy / DontDestroyOnLoad / Instantiate.
using System;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		internal readonly int m_id = ++s_nextId;
		internal bool m_destroyed;
		string m_name = "";

		public virtual string name { get { return m_name; } set { m_name = value; } }

		// Unity's "a destroyed object equals null".
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
		public static implicit operator bool(Object exists) { return !IsNull(exists); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && IsNull(this)); }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { Engine.DestroyLater(obj); }
		public static void DontDestroyOnLoad(Object target) { Engine.KeepOnLoad(target); }
		public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation); }

		internal Object CloneAsset() { return (Object)MemberwiseClone(); }
	}

	// Marks a class of a stand-in (EZ GUI, plug-ins) so the scene builder fills no placeholders into the
	// fields it declares. Checked on the exact class only: a game class deriving from a stand-in is game code.
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class StandInAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	// Adds the required component when the class is added (see GameObject.AddComponent).
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	// No AttributeUsage: src/ puts it on a method (UIButtonMaxi.Start).
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
