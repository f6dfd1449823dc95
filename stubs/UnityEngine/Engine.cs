// Stand-in for the Unity engine loop itself (no Unity counterpart): the simulated frame, the world of
// objects, scenes and the trace. The player and the tests drive it; the other stand-ins hook into it.
//
// Placeholder rule (see EngineBuild.cs): after a scene or prefab is built, every component whose class is
// game code gets blank placeholders for its null public fields. A class is a stand-in, not game code, when
// its namespace is UnityEngine or the class itself (not inherited) carries [StandIn]; the fields a class
// declares are filled only if that class is game code (UIButtonMaxi's own fields yes, UIButton's no).
// [HideInInspector], readonly and [NonSerialized] fields are left alone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Holds the one simulated world that the other stubs read and write: registered objects and
	/// behaviours, the game and audio clocks, and the trace output. Step runs a frame in a fixed
	/// order: Start for newly awake behaviours, then Update, coroutines, Invoke, FrameUpdate,
	/// LateUpdate, OnGUI, triggers and end-of-frame coroutines. It then applies deferred destroys,
	/// a pending scene load and the quit messages. SceneDef pairs a scene's build action with the
	/// list sizes used when placeholders are filled.
	/// </summary>
	public class SceneDef
	{
		public Action Build;
		public Dictionary<string, int> Sizes = new Dictionary<string, int>();
	}

	// A visible component's line for `screen` (null = not shown now).
	public interface IScreenItem { string ScreenLine(); }

	public static partial class Engine
	{
		public const float FrameStep = 1f / 30f;
		public static readonly Dictionary<string, SceneDef> Scenes = new Dictionary<string, SceneDef>();
		public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
		public static Action<string> Output = Console.WriteLine;
		public static bool QuitRequested;
		// Raised each frame after Update, coroutines and Invoke: EZ GUI tweens, sprite animations, UI input.
		public static event Action FrameUpdate;

		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Object> s_pendingDestroys = new List<Object>();
		static string s_pendingLoad;
		static bool s_quitSent;
		static double s_gameTime, s_audioTime;
		static HashSet<long> s_touching = new HashSet<long>();

		internal static double AudioTime { get { return s_audioTime; } }

		public static void Trace(string kind, string text)
		{
			Output(string.IsNullOrEmpty(text) ? "[" + kind + "]" : "[" + kind + "] " + text);
		}

		// The components of type T on live, active scene objects (DontDestroyOnLoad ones included,
		// prefab templates not).
		internal static IEnumerable<T> Active<T>() where T : class
		{
			foreach (GameObject go in s_objects.ToArray())
				if (!go.m_destroyed && go.activeInHierarchy)
					foreach (Component c in go.m_components.ToArray())
						if (c is T) yield return c as T;
		}
		internal static GameObject Find(string name)
		{
			foreach (GameObject go in s_objects)
				if (!go.m_destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		// Fresh world for a test: tables and FrameUpdate handlers are kept.
		public static void Reset()
		{
			foreach (GameObject go in s_objects) Kill(go);
			s_objects.Clear(); s_behaviours.Clear(); s_coroutines.Clear(); s_invokes.Clear();
			s_pendingDestroys.Clear(); s_loaded.Clear(); s_touching.Clear();
			s_pendingLoad = null; s_sceneSizes = null; s_ctx = null; s_building = 0; s_quitSent = false; QuitRequested = false;
			s_gameTime = s_audioTime = 0;
			Time.s_time = Time.s_deltaTime = 0; Time.s_timeScale = 1f; Time.s_frameCount = 0;
			Input.Reset(); Event.Reset(); Screen.Reset();
			GUI.s_drawn.Clear(); GUI.s_pass.Clear(); GUI.s_click = null; GUI.color = Color.white; GUIUtility.hotControl = 0;
			AudioListener.pause = false;
			Application.s_logCallback = null;
			PlayerPrefs.Forget(); Random.Reseed();
		}
		static void Kill(GameObject go)
		{
			go.m_destroyed = true;
			foreach (Component c in go.m_components) c.m_destroyed = true;
		}

		// ---- the frame ----

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameStep);
			for (int i = 0; i < n && !QuitRequested; i++) Step();
		}

		public static void Step()
		{
			Time.s_frameCount++;
			Time.s_deltaTime = FrameStep * Time.s_timeScale;
			s_gameTime += Time.s_deltaTime;
			Time.s_time = (float)s_gameTime;
			if (!AudioListener.pause) s_audioTime += FrameStep;
			Input.BeginFrame();

			foreach (MonoBehaviour b in s_behaviours.ToArray())
				if (!b.m_destroyed && b.m_awake && !b.m_started && b.isActiveAndEnabled) { b.m_started = true; Send(b, "Start"); }
			SendAll("Update");
			RunCoroutines(false);
			RunInvokes();
			if (FrameUpdate != null)
				foreach (Action a in FrameUpdate.GetInvocationList())
					try { a(); } catch (Exception e) { Debug.LogException(e); }
			SendAll("LateUpdate");
			GuiPass();
			CheckTriggers();
			RunCoroutines(true);
			EndOfFrame();
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour b in s_behaviours.ToArray())
				if (!b.m_destroyed && b.m_started && b.isActiveAndEnabled) Send(b, message);
		}

		static void GuiPass()
		{
			Event.BeginGuiPass();
			GUI.s_pass.Clear();
			GUIUtility.s_nextId = 0;
			foreach (MonoBehaviour b in s_behaviours.ToArray())
				if (!b.m_destroyed && b.m_started && b.isActiveAndEnabled && HasMessage(b, "OnGUI", 0)) Send(b, "OnGUI");
			GUI.s_drawn.Clear();
			GUI.s_drawn.AddRange(GUI.s_pass);
			GUI.s_click = null;
		}

		static void EndOfFrame()
		{
			FlushDestroys();
			if (s_pendingLoad != null) { string n = s_pendingLoad; s_pendingLoad = null; DoLoad(n); }
			if (QuitRequested && !s_quitSent)
			{
				s_quitSent = true;
				foreach (MonoBehaviour b in s_behaviours.ToArray()) if (!b.m_destroyed) Send(b, "OnApplicationQuit");
			}
		}

		// ---- IMGUI and `screen` ----

		// A click on the IMGUI button (or selection grid cell) with this label in the next OnGUI pass.
		public static void ClickGui(string label) { GUI.s_click = label; }
		// Whether the last OnGUI pass drew a button with this label.
		public static bool HasGuiButton(string label) { return GUI.s_drawn.Contains("[gui] button \"" + label + "\""); }

		public static List<string> ScreenLines()
		{
			List<string> lines = new List<string>();
			foreach (IScreenItem item in Active<IScreenItem>())
			{
				try { string l = item.ScreenLine(); if (l != null) lines.Add(l); }
				catch (Exception e) { Debug.LogException(e); }
			}
			lines.AddRange(GUI.s_drawn);
			return lines;
		}

		// ---- activation, components, destruction ----

		internal static void Register(GameObject go)
		{
			if (s_ctx != null)
			{
				s_ctx.objects.Add(go);
				go.m_template = s_ctx.template;
				go.m_fillDepth = s_ctx.depth;
			}
			if (!go.m_template) s_objects.Add(go);
		}
		static bool Pending(GameObject go) { return s_ctx != null && s_ctx.objects.Contains(go); }

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: '" + type + "' is not a component class");
				return null;
			}
			if (type == typeof(Transform)) return go.transform;
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (r.m_Type0 != null && go.GetComponent(r.m_Type0) == null) AddComponent(go, r.m_Type0);
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
			c.m_gameObject = go;
			go.m_components.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !go.m_template)
			{
				s_behaviours.Add(b);
				if (!Pending(go)) WakeUp(b);
			}
			return c;
		}

		// Awake (once) and OnEnable, if the object is active.
		static void WakeUp(MonoBehaviour b)
		{
			if (b.m_destroyed || b.m_gameObject.m_template || !b.m_gameObject.activeInHierarchy) return;
			if (!b.m_awake) { b.m_awake = true; Send(b, "Awake"); }
			if (!b.m_destroyed && b.m_gameObject.activeInHierarchy) Send(b, "OnEnable");
		}

		internal static void SetActive(GameObject go, bool value)
		{
			if (go.m_activeSelf == value) return;
			bool before = go.activeInHierarchy;
			go.m_activeSelf = value;
			if (go.m_template) return;
			if (s_building == 0) Trace(value ? "show" : "hide", go.name);
			if (before != go.activeInHierarchy && !Pending(go)) ActivationChanged(go, value);
		}
		static void ActivationChanged(GameObject go, bool on)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.m_destroyed) continue;
				if (on) WakeUp(b);
				else
				{
					if (b.m_awake) Send(b, "OnDisable");
					StopCoroutines(b, null);
				}
			}
			foreach (Transform t in go.transform.m_children.ToArray())
				if (t.gameObject.m_activeSelf) ActivationChanged(t.gameObject, on);
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go != null) go.transform.root.gameObject.m_keep = true;
		}

		internal static void DestroyLater(Object obj)
		{
			if (obj != null) s_pendingDestroys.Add(obj);
		}

		static void FlushDestroys()
		{
			while (s_pendingDestroys.Count > 0)
			{
				Object[] list = s_pendingDestroys.ToArray();
				s_pendingDestroys.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
			s_objects.RemoveAll(go => go.m_destroyed);
			s_behaviours.RemoveAll(b => b.m_destroyed);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.m_destroyed) return;
			GameObject go = obj as GameObject;
			Component c = obj as Component;
			if (go != null)
			{
				if (go.m_template) return;
				foreach (Transform t in go.transform.m_children.ToArray()) DestroyNow(t.gameObject);
				foreach (Component k in go.m_components.ToArray()) Retire(k);
				Transform p = go.transform.m_parent;
				if (p != null) p.m_children.Remove(go.transform);
				go.m_destroyed = true;
			}
			else if (c != null)
			{
				if (c is Transform || c.m_gameObject == null || c.m_gameObject.m_template) return;
				Retire(c);
				c.m_gameObject.m_components.Remove(c);
			}
			else obj.m_destroyed = true;
		}
		static void Retire(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.m_awake)
			{
				if (b.m_gameObject.activeInHierarchy) Send(b, "OnDisable");
				Send(b, "OnDestroy");
			}
			c.m_destroyed = true;
		}

		// ---- physics ----

		static void CheckTriggers()
		{
			// Sends OnTriggerEnter to both objects of each newly overlapping pair of active
			// colliders, when either object has a script with that message. Unity needs a
			// Rigidbody and a collider marked as a trigger; this stub checks for neither.
			List<Collider> all = new List<Collider>(Active<Collider>());
			bool[] scripted = new bool[all.Count];
			for (int i = 0; i < all.Count; i++) scripted[i] = HasTriggerScript(all[i].gameObject);
			HashSet<long> now = new HashSet<long>();
			List<Collider[]> enter = new List<Collider[]>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					if (!scripted[i] && !scripted[j]) continue;
					if (all[i].gameObject == all[j].gameObject) continue;
					if (!all[i].bounds.Intersects(all[j].bounds)) continue;
					int a = Math.Min(all[i].m_id, all[j].m_id), b = Math.Max(all[i].m_id, all[j].m_id);
					long key = ((long)a << 32) | (uint)b;
					now.Add(key);
					if (!s_touching.Contains(key)) enter.Add(new Collider[] { all[i], all[j] });
				}
			s_touching = now;
			foreach (Collider[] p in enter)
			{
				SendTrigger(p[0], p[1]);
				SendTrigger(p[1], p[0]);
			}
		}
		static bool HasTriggerScript(GameObject go)
		{
			foreach (Component c in go.m_components)
				if (c is MonoBehaviour && HasMessage((MonoBehaviour)c, "OnTriggerEnter", 1)) return true;
			return false;
		}
		static void SendTrigger(Collider self, Collider other)
		{
			if (self.m_destroyed || other.m_destroyed) return;
			foreach (Component c in self.gameObject.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.m_destroyed && b.m_awake) Send(b, "OnTriggerEnter", other);
			}
		}

		/// <summary>
		/// Every ray is treated as running along z. A collider is hit when the origin's x and y
		/// fall inside its bounds, whatever the ray's x and y direction, whereas Unity follows the
		/// full direction. Example: origin (5, 5, -100) pointing toward +z against a box spanning z
		/// 0 to 2 gives point (5, 5, 0) at distance 100.
		/// </summary>
		internal static RaycastHit[] RaycastAll(Ray ray)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider col in Active<Collider>())
			{
				Bounds bd = col.bounds;
				Vector3 lo = bd.min, hi = bd.max;
				if (ray.origin.x < lo.x || ray.origin.x > hi.x || ray.origin.y < lo.y || ray.origin.y > hi.y) continue;
				float z = ray.direction.z >= 0 ? lo.z : hi.z;
				RaycastHit h = new RaycastHit();
				h.collider = col;
				h.point = new Vector3(ray.origin.x, ray.origin.y, z);
				h.distance = Math.Abs(z - ray.origin.z);
				hits.Add(h);
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits.ToArray();
		}
	}
}
