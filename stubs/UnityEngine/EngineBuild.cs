// Stand-in for Unity's scene loading, prefab instantiation and serialized scene data (no Unity
// counterpart as code): builds scenes and prefabs from the player's tables and fills blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Engine
	{
		/// <summary>
		/// Builds scenes and prefab copies through Build. Build sets s_ctx so that Register
		/// collects each new object and AddComponent holds back Awake. After the builder runs, Fill
		/// can give blank placeholders to null public fields, and the new objects are then woken in
		/// creation order. Resources and prefab templates are cached in s_loaded by path and type.
		/// Unity creates no objects for unassigned fields, so a scene here can hold objects that
		/// Unity's would not.
		/// </summary>
		class BuildCtx
		{
			public bool template;
			public int depth;
			public Dictionary<string, int> sizes;
			public readonly List<GameObject> objects = new List<GameObject>();
		}
		static BuildCtx s_ctx;
		static int s_building;
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
		static Dictionary<string, int> s_sceneSizes;   // the current scene's Sizes, also used for prefabs

		// True while a scene or prefab is built and woken (no show/hide traces).
		public static bool Building { get { return s_building > 0; } }

		// ---- scenes ----

		internal static void RequestLoad(string name)
		{
			if (Known(name)) s_pendingLoad = name;
		}

		public static void LoadLevelNow(string name)
		{
			if (!Known(name)) return;
			FlushDestroys();
			DoLoad(name);
		}

		// Traces the scene asked for; false, with an error, if the player's table lacks it.
		static bool Known(string name)
		{
			Trace("scene", name);
			if (!Scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' is not in the player's table"); return false; }
			return true;
		}

		static void DoLoad(string name)
		{
			SceneDef def = Scenes[name];
			foreach (GameObject go in s_objects.ToArray())
				if (!go.m_destroyed && !go.m_keep && go.transform.m_parent == null) DestroyNow(go);
			FlushDestroys();
			s_touching.Clear();
			s_sceneSizes = def.Sizes;
			Build(() => { if (def.Build != null) def.Build(); return null; }, def.Sizes, false, true, null);
		}

		// Runs a builder with Awake deferred, fills placeholders, then wakes the new objects in creation order.
		static GameObject Build(Func<GameObject> builder, Dictionary<string, int> sizes, bool template, bool fill, Action<GameObject> beforeAwake)
		{
			BuildCtx saved = s_ctx, ctx = new BuildCtx();
			ctx.template = template;
			ctx.sizes = sizes ?? new Dictionary<string, int>();
			GameObject root = null;
			s_ctx = ctx;
			s_building++;
			try
			{
				try { root = builder(); }
				catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
				int built = ctx.objects.Count;
				if (fill)
					for (int i = 0; i < ctx.objects.Count; i++) Fill(ctx.objects[i], ctx);
				// A prefab's placeholders are its children, so they go with it.
				if (root != null)
					for (int i = built; i < ctx.objects.Count; i++)
						if (ctx.objects[i].transform.m_parent == null) ctx.objects[i].transform.parent = root.transform;
				if (beforeAwake != null && root != null) beforeAwake(root);
				s_ctx = saved;
				if (!template)
					foreach (GameObject go in ctx.objects.ToArray())
						foreach (Component c in go.m_components.ToArray())
						{
							MonoBehaviour b = c as MonoBehaviour;
							if (b != null && !b.m_awake && !go.m_destroyed) WakeUp(b);
						}
			}
			finally { s_ctx = saved; s_building--; }
			return root;
		}

		// ---- placeholders ----

		static bool IsStandIn(Type t) { return t.Namespace == "UnityEngine" || t.IsDefined(typeof(StandInAttribute), false); }

		static void Fill(GameObject go, BuildCtx ctx)
		{
			if (go.m_fillDepth >= 2) return;
			foreach (Component c in go.m_components.ToArray())
				for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				{
					if (IsStandIn(t)) continue;
					foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsDefined(typeof(HideInInspector), false)) continue;
						try { FillField(c, f, go.m_fillDepth + 1, ctx); }
						catch (Exception e) { Debug.LogException(e); }
					}
				}
		}

		static void FillField(Component c, FieldInfo f, int depth, BuildCtx ctx)
		{
			Type ft = f.FieldType;
			object v = f.GetValue(c);
			if (typeof(Object).IsAssignableFrom(ft))
			{
				if (v == null) f.SetValue(c, Placeholder(ft, f.Name, depth, ctx));
				return;
			}
			if (ft.IsArray && ft.GetArrayRank() == 1)
			{
				Type et = ft.GetElementType();
				Array a = (Array)v;
				if (a == null || a.Length == 0)
				{
					int n = Size(c, f, ctx);
					if (a == null || n > 0)
					{
						a = Array.CreateInstance(et, n);
						for (int i = 0; i < n; i++) a.SetValue(Blank(et), i);
						f.SetValue(c, a);
					}
				}
				if (typeof(Object).IsAssignableFrom(et))
					for (int i = 0; i < a.Length; i++)
						if (a.GetValue(i) == null) a.SetValue(Placeholder(et, f.Name + "[" + i + "]", depth, ctx), i);
				return;
			}
			if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type et = ft.GetGenericArguments()[0];
				bool obj = typeof(Object).IsAssignableFrom(et);
				IList l = (IList)v;
				if (l == null) { l = (IList)Activator.CreateInstance(ft); f.SetValue(c, l); }
				if (l.Count == 0)
				{
					int n = Size(c, f, ctx);
					for (int i = 0; i < n; i++) l.Add(Blank(et));
				}
				if (obj)
					for (int i = 0; i < l.Count; i++)
						if (l[i] == null) l[i] = Placeholder(et, f.Name + "[" + i + "]", depth, ctx);
			}
		}

		// A new element as Unity's serializer makes it: default value, "", or a new serializable object.
		static object Blank(Type t)
		{
			if (t.IsValueType) return Activator.CreateInstance(t);
			if (t == typeof(string)) return "";
			if (typeof(Object).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.GetConstructor(Type.EmptyTypes) == null) return null;
			try { return Activator.CreateInstance(t); } catch (Exception) { return null; }
		}

		static int Size(Component c, FieldInfo f, BuildCtx ctx)
		{
			int n;
			if (ctx.sizes.TryGetValue(c.GetType().Name + "." + f.Name, out n)) return n;
			if (ctx.sizes.TryGetValue(f.DeclaringType.Name + "." + f.Name, out n)) return n;
			if (ctx.sizes.TryGetValue(f.Name, out n)) return n;
			return 0;
		}

		// A blank object of the field's type, named after the field. GameObjects and components are new
		// objects of the scene (their own fields filled one level deep); a placeholder AudioSource gets a
		// clip of its own name.
		static Object Placeholder(Type t, string name, int depth, BuildCtx ctx)
		{
			if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				if (t != typeof(GameObject) && t.IsAbstract) return null;
				int saved = ctx.depth;
				ctx.depth = depth;
				GameObject go = new GameObject(name);
				ctx.depth = saved;
				if (t == typeof(GameObject)) return go;
				Component c = go.AddComponent(t);
				AudioSource src = c as AudioSource;
				if (src != null) src.clip = new AudioClip(name, 1f);
				return c;
			}
			return Asset(t, name);
		}

		static Object Asset(Type t, string name)
		{
			Object o = null;
			if (t == typeof(AudioClip) || t == typeof(Object)) o = new AudioClip(name, 1f);
			else if (typeof(Texture).IsAssignableFrom(t)) o = new Texture2D();
			else if (typeof(Material).IsAssignableFrom(t)) o = new Material();
			else if (!t.IsAbstract)
			{
				try { o = (Object)Activator.CreateInstance(t, true); } catch (Exception) { return null; }
			}
			if (o != null) o.name = name;
			return o;
		}

		// ---- Resources.Load and Instantiate ----

		internal static Object LoadResource(string path, Type type)
		{
			string key = path + "|" + (type == null ? "" : type.FullName);
			Object r;
			if (s_loaded.TryGetValue(key, out r) && r) return r;
			string last = path.Substring(path.LastIndexOf('/') + 1);
			Func<GameObject> builder;
			bool wantsObject = type != null && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type));
			// For a path missing from Prefabs, Unity's Resources.Load returns null, but this stub
			// still returns something. It builds either a blank asset named after the last part of
			// the path, or a one-object template carrying the requested component.
			if (!Prefabs.TryGetValue(path, out builder))
			{
				if (!wantsObject) { r = Asset(type ?? typeof(AudioClip), last); s_loaded[key] = r; return r; }
				Type ct = type;
				builder = () => { GameObject g = new GameObject(last); if (ct != typeof(GameObject)) g.AddComponent(ct); return g; };
			}
			GameObject t = Template(path, builder);
			if (t == null) return null;
			r = type == null || type == typeof(GameObject) || type == typeof(Object) ? t : FindComponent(t, type);
			if (r != null) s_loaded[key] = r;
			return r;
		}

		static GameObject Template(string path, Func<GameObject> builder)
		{
			Object o;
			if (s_loaded.TryGetValue(path + "|#template", out o) && o) return (GameObject)o;
			GameObject t = Build(builder, s_sceneSizes, true, true, null);
			if (t == null) { Debug.LogError("Prefab '" + path + "' built no object"); return null; }
			t.m_builder = builder;
			s_loaded[path + "|#template"] = t;
			return t;
		}

		static Component FindComponent(GameObject go, Type type)
		{
			Component c = go.GetComponent(type);
			if (c != null) return c;
			foreach (Transform t in go.transform.m_children)
				if ((c = FindComponent(t.gameObject, type)) != null) return c;
			return null;
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src == null && original is Component) src = ((Component)original).gameObject;
			if (src == null)
			{
				Object a = original.CloneAsset();
				a.name = original.name + "(Clone)";
				return a;
			}
			GameObject top = src;
			while (top.m_template && top.m_builder == null && top.transform.m_parent != null) top = top.transform.m_parent.gameObject;
			Action<GameObject> place = root =>
			{
				root.name = top.name + "(Clone)";
				if (position.HasValue) root.transform.position = position.Value;
				if (rotation.HasValue) root.transform.rotation = rotation.Value;
			};
			// A prefab that has a builder is rebuilt from that builder, so run-time changes to the
			// loaded template do not reach the copy. Unity instead copies the original's current
			// state. Objects without a builder are copied by CloneTree.
			GameObject copy = top.m_builder != null
				? Build(top.m_builder, s_sceneSizes, false, true, place)
				: Build(() => CloneTree(top), null, false, false, place);
			if (copy == null) return null;
			return Corresponding(original, top, copy);
		}

		// The object or component in the copy at the same place as original is in top.
		static Object Corresponding(Object original, GameObject top, GameObject copy)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			List<int> path = new List<int>();
			for (GameObject g = src; g != top && g.transform.m_parent != null; g = g.transform.m_parent.gameObject)
				path.Insert(0, g.transform.m_parent.m_children.IndexOf(g.transform));
			GameObject dst = copy;
			foreach (int i in path)
			{
				if (i < 0 || i >= dst.transform.m_children.Count) return null;
				dst = dst.transform.m_children[i].gameObject;
			}
			if (original is GameObject) return dst;
			Type type = original.GetType();
			int nth = 0;
			foreach (Component c in src.m_components) { if (c == original) break; if (c.GetType() == type) nth++; }
			foreach (Component c in dst.m_components) if (c.GetType() == type && nth-- == 0) return c;
			return null;
		}

		// Copy of a hierarchy: components shallow-copied, references into the source remapped to the copy.
		static GameObject CloneTree(GameObject top)
		{
			// Fields are copied as they stand, private ones included. References to Unity objects
			// inside the tree are pointed at the copies and arrays and lists are made new, but
			// other objects stay shared with the source. Unity's Instantiate gives the copy its
			// own serializable objects and leaves unserialized fields at their defaults.
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<Component> sources = new List<Component>();
			GameObject copy = CopyObject(top, null, map, sources);
			copy.transform.position = top.transform.position;
			copy.transform.rotation = top.transform.rotation;
			foreach (Component s in sources) CopyFields(s, (Component)map[s], map);
			return copy;
		}

		static GameObject CopyObject(GameObject g, Transform parent, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject n = new GameObject(g.name);
			n.m_activeSelf = g.m_activeSelf;
			map[g] = n;
			map[g.transform] = n.transform;
			n.transform.localPosition = g.transform.localPosition;
			n.transform.localRotation = g.transform.localRotation;
			n.transform.localScale = g.transform.localScale;
			if (parent != null) { n.transform.m_parent = parent; parent.m_children.Add(n.transform); }
			foreach (Component c in g.m_components)
			{
				if (c is Transform) continue;
				Component k = (Component)Activator.CreateInstance(c.GetType(), true);
				k.m_gameObject = n;
				n.m_components.Add(k);
				MonoBehaviour b = k as MonoBehaviour;
				if (b != null) s_behaviours.Add(b);
				map[c] = k;
				sources.Add(c);
			}
			foreach (Transform t in g.transform.m_children) CopyObject(t.gameObject, n.transform, map, sources);
			return n;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			Object m;
			if (!ReferenceEquals(o, null)) return map.TryGetValue(o, out m) ? m : v;
			Array a = v as Array;
			if (a != null && a.Rank == 1)
			{
				Array b = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
				return b;
			}
			if (v != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(Remap(e, map));
				return l;
			}
			return v;
		}
	}
}
