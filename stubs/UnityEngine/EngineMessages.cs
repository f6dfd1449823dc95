// Stand-in for Unity's script messaging and scheduling (no Unity counterpart as code): messages found
// by name (private ones too), coroutines, Invoke/InvokeRepeating. Exceptions are caught, logged through
// Debug.LogException ("[exception] Type: message") and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Engine
	{
		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;   // < 0: once
			public bool cancelled;
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<Invocation> s_invokes = new List<Invocation>();
		static bool s_inEndOfFrame;

		// The method called name with argc parameters, on the class or a base class below MonoBehaviour.
		static MethodInfo FindMethod(Type type, string name, int argc)
		{
			(Type, string, int) key = (type, name, argc);
			MethodInfo m;
			if (s_methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length == argc && !mi.ContainsGenericParameters) { m = mi; break; }
			s_methods[key] = m;
			return m;
		}
		static bool HasMessage(MonoBehaviour b, string name, int argc) { return FindMethod(b.GetType(), name, argc) != null; }

		// Calls a message if the script has it; an IEnumerator result runs as a coroutine.
		static void Send(MonoBehaviour b, string name, params object[] args)
		{
			// Only a method whose parameter count equals the number of arguments given is found,
			// whereas Unity also calls some messages, such as OnCollisionEnter, when they are
			// declared without their parameter.
			MethodInfo m = FindMethod(b.GetType(), name, args.Length);
			if (m == null) return;
			object r;
			if (Call(b, m, args, out r) && r is IEnumerator) StartCoroutine(b, (IEnumerator)r, null);
		}

		static bool Call(MonoBehaviour b, MethodInfo m, object[] args, out object result)
		{
			result = null;
			try { result = m.Invoke(b, args); return true; }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return false;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour b, IEnumerator routine, string method)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (b.m_gameObject == null || b.m_gameObject.m_template || !b.m_gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine();
			c.m_owner = b;
			c.m_routine = routine;
			c.m_method = method;
			s_coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo m = value == null ? FindMethod(b.GetType(), methodName, 0) : null;
			object[] args = new object[0];
			if (m == null) { m = FindMethod(b.GetType(), methodName, 1); args = new object[] { value }; }
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object r;
			if (!Call(b, m, args, out r) || r == null) return null;
			return StartCoroutine(b, (IEnumerator)r, methodName);
		}

		internal static void StopCoroutines(MonoBehaviour b, string method)
		{
			foreach (Coroutine c in s_coroutines)
				if (c.m_owner == (object)b && (method == null || c.m_method == method)) c.m_done = true;
		}

		// Runs the coroutine to its next yield and notes what it waits for.
		static void Advance(Coroutine c)
		{
			object y;
			try
			{
				if (!c.m_routine.MoveNext()) { c.m_done = true; return; }
				y = c.m_routine.Current;
			}
			catch (Exception e) { c.m_done = true; Debug.LogException(e); return; }
			c.m_resumeFrame = Time.frameCount + 1;
			c.m_resumeTime = double.MinValue;
			c.m_endOfFrame = -1;
			c.m_waitFor = null;
			if (y is WaitForSeconds) c.m_resumeTime = s_gameTime + ((WaitForSeconds)y).m_seconds;
			else if (y is WaitForEndOfFrame) c.m_endOfFrame = s_inEndOfFrame ? Time.frameCount + 1 : Time.frameCount;
			else if (y is Coroutine || y is WWW) c.m_waitFor = y;
			else if (y is IEnumerator) c.m_waitFor = StartCoroutine(c.m_owner, (IEnumerator)y, null);
		}

		static bool Alive(Coroutine c)
		{
			if (!c.m_done && (c.m_owner.m_destroyed || !c.m_owner.m_gameObject.activeInHierarchy)) c.m_done = true;
			return !c.m_done;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			s_inEndOfFrame = endOfFrame;
			try
			{
				foreach (Coroutine c in s_coroutines.ToArray())
				{
					if (!Alive(c)) continue;
					if (endOfFrame) { if (c.m_endOfFrame >= 0 && c.m_endOfFrame <= Time.frameCount) Advance(c); continue; }
					if (c.m_endOfFrame >= 0 || Time.frameCount < c.m_resumeFrame || s_gameTime + 1e-6 < c.m_resumeTime) continue;
					Coroutine sub = c.m_waitFor as Coroutine;
					if (sub != null && !sub.m_done) continue;
					WWW www = c.m_waitFor as WWW;
					if (www != null && !www.isDone) continue;
					Advance(c);
				}
			}
			finally { s_inEndOfFrame = false; }
			s_coroutines.RemoveAll(c => c.m_done);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate)
		{
			Invocation i = new Invocation();
			i.owner = b;
			i.method = method;
			i.due = s_gameTime + time;
			i.rate = rate;
			s_invokes.Add(i);
		}

		internal static void CancelInvoke(MonoBehaviour b, string method)
		{
			foreach (Invocation i in s_invokes)
				if (i.owner == (object)b && i.method == method) i.cancelled = true;
		}

		static void RunInvokes()
		{
			foreach (Invocation i in s_invokes.ToArray())
			{
				if (i.cancelled || i.owner.m_destroyed) { i.cancelled = true; continue; }
				if (s_gameTime + 1e-6 < i.due) continue;
				if (i.rate >= 0f) i.due += Math.Max(i.rate, FrameStep); else i.cancelled = true;
				MethodInfo m = FindMethod(i.owner.GetType(), i.method, 0);
				if (m == null) { Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called."); continue; }
				object r;
				Call(i.owner, m, new object[0], out r);
			}
			s_invokes.RemoveAll(i => i.cancelled);
		}
	}
}
