// Stand-in for the Unity engine's player loop (not part of Unity's API): the host program calls
// Engine to build scenes, run frames and read the screen. It keeps the live objects, sends the
// MonoBehaviour messages by reflection (private or public), runs Invoke and coroutines, destroys at
// the end of the frame and loads scenes through the host's scene table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The host's scene table: builds the objects of a scene by name.</summary>
		public static Action<string> BuildScene = name => { };
		/// <summary>The host's scene table: whether it holds a scene.</summary>
		public static Func<string, bool> HasScene = name => true;
		/// <summary>The host's scene names by build index, for Application.LoadLevel(int).</summary>
		public static List<string> SceneNames = new List<string>();
		/// <summary>The host's asset table for Resources.Load.</summary>
		public static Func<string, Type, Object> LoadAsset = (path, type) => null;
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;
		/// <summary>Frames per second of game time.</summary>
		public const int C_FPS = 40;

		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		private static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		private static readonly List<Invocation> invokes = new List<Invocation>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
		private static string sceneToLoad;
		private static int building;
		internal static int makingPrefab;

		private class Invocation { public MonoBehaviour owner; public string method; public float due; }

		internal static IEnumerable<GameObject> Objects() { return objects.Where(o => !o.destroyed).ToList(); }
		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Forgets every object and timer and resets time, input and the screen: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); pendingAwake.Clear(); toDestroy.Clear(); invokes.Clear(); coroutines.Clear();
			sceneToLoad = null; building = 0; QuitRequested = false;
			Time.Reset(); Input.Reset(); GUI.Reset(); Physics.Reset();
		}

		/// <summary>While building, Awake waits until the inspector's fields are set, as in a loaded scene.</summary>
		public static void BeginBuild() { building++; }
		public static void EndBuild()
		{
			if (--building > 0) return;
			List<MonoBehaviour> l = pendingAwake.ToList();
			pendingAwake.Clear();
			foreach (MonoBehaviour m in l) Awake(m);
		}

		/// <summary>A prefab for the asset table: built outside the scene, only ever copied by Instantiate.</summary>
		public static GameObject MakePrefab(string name, Action<GameObject> build)
		{
			makingPrefab++;
			try { GameObject go = new GameObject(name); if (build != null) build(go); return go; }
			finally { makingPrefab--; }
		}

		internal static void Created(Component c)
		{
			if (c.gameObject.isAsset) return;
			if (c is Collider) Physics.Add((Collider)c);
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) return;
			if (building > 0 || !c.gameObject.activeInHierarchy) pendingAwake.Add(m);
			else Awake(m);
		}
		private static void Awake(MonoBehaviour m)
		{
			if (m.awoken || m.destroyed) return;
			if (!m.gameObject.activeInHierarchy) { pendingAwake.Add(m); return; }
			m.awoken = true;
			Call(m, "Awake", null, false);
			if (m.enabled) Call(m, "OnEnable", null, false);
		}
		internal static void ActivateTree(GameObject go)
		{
			if (building > 0) return;
			List<MonoBehaviour> l = pendingAwake.Where(m => m.gameObject.activeInHierarchy).ToList();
			foreach (MonoBehaviour m in l) { pendingAwake.Remove(m); Awake(m); }
		}

		/// <summary>Loads a scene now: every object not kept with DontDestroyOnLoad goes, the host builds the new one.</summary>
		public static bool LoadScene(string name)
		{
			sceneToLoad = null;
			if (!HasScene(name)) { Debug.LogError("no scene " + name); return false; }
			foreach (GameObject go in objects.ToList())
				if (!go.transform.root.gameObject.persistent) DestroyNow(go);
			objects.RemoveAll(o => o.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			BeginBuild();
			BuildScene(name);
			if (!SceneNames.Contains(name)) SceneNames.Add(name);
			Application.SetLoaded(name);
			Time.LevelLoaded();
			EndBuild();
			int index = SceneNames.IndexOf(name);
			foreach (MonoBehaviour m in Behaviours()) Call(m, "OnLevelWasLoaded", index, true);
			return true;
		}
		internal static void RequestLoad(string name) { sceneToLoad = name; }

		/// <summary>One frame of game time (1 / C_FPS seconds): the host has set Input before calling it.</summary>
		public static void Frame()
		{
			// Game time moves on by a fixed 1/40 second each frame, whatever the host's real time,
			// unlike Unity, where deltaTime follows how long the frame really took.
			Time.Advance(1f / C_FPS);
			foreach (MonoBehaviour m in Behaviours())
				if (!m.started) { m.started = true; Call(m, "Start", null, false); }
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				Time.FixedStep();
				foreach (MonoBehaviour m in Behaviours()) Call(m, "FixedUpdate", null, false);
				Physics.Step(Time.fixedDeltaTime);
			}
			Physics.MouseMessages();
			foreach (MonoBehaviour m in Behaviours()) Call(m, "Update", null, false);
			foreach (GameObject go in Objects()) if (go.activeInHierarchy) foreach (Component c in go.components.ToList()) c.Tick(Time.deltaTime);
			RunInvokes();
			RunCoroutines(false);
			foreach (MonoBehaviour m in Behaviours()) Call(m, "LateUpdate", null, false);
			GUI.BeginFrame();
			foreach (MonoBehaviour m in Behaviours()) { GUI.BeginCall(); Call(m, "OnGUI", null, false); }
			GUI.EndFrame();
			RunCoroutines(true);
			EndOfFrame();
			Input.EndFrame();
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToList())
					{
						MonoBehaviour m = c as MonoBehaviour;
						if (m != null && m.enabled && m.awoken && !m.destroyed) l.Add(m);
					}
			return l;
		}

		private static MethodInfo Find(Type t, string method, bool withArg)
		{
			string key = t.FullName + "." + method + (withArg ? "/1" : "/0");
			MethodInfo mi;
			if (methodCache.TryGetValue(key, out mi)) return mi;
			for (Type b = t; b != null && mi == null; b = b.BaseType)
				mi = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (withArg ? 1 : 0));
			methodCache[key] = mi;
			return mi;
		}

		/// <summary>Calls a method by name with one argument, or none; a method without parameters takes the call too.</summary>
		public static object Call(MonoBehaviour m, string method, object arg, bool withArg)
		{
			MethodInfo mi = withArg ? Find(m.GetType(), method, true) : null;
			object[] args = null;
			if (mi != null)
			{
				ParameterInfo p = mi.GetParameters()[0];
				args = new[] { arg is IConvertible && p.ParameterType.IsPrimitive ? Convert.ChangeType(arg, p.ParameterType) : arg };
			}
			else mi = Find(m.GetType(), method, false);
			if (mi == null) return null;
			// An exception thrown by a script leaves this call, and with it the whole Frame,
			// carrying its original stack; Unity instead logs it and goes on to the next script.
			try { return mi.Invoke(m, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
		}

		internal static void Send(GameObject go, string method, object arg, bool withArg)
		{
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
				if (!m.destroyed) Call(m, method, arg, withArg);
		}
		internal static void Message(GameObject go, string method, object arg)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList())
				if (!m.destroyed && m.enabled && m.awoken) Call(m, method, arg, arg != null);
		}

		internal static void AddInvoke(MonoBehaviour m, string method, float delay)
		{
			invokes.Add(new Invocation { owner = m, method = method, due = Time.time + delay });
		}
		internal static void CancelInvoke(MonoBehaviour m, string method) { invokes.RemoveAll(i => i.owner == m && (method == null || i.method == method)); }
		internal static bool IsInvoking(MonoBehaviour m, string method) { return invokes.Any(i => i.owner == m && i.method == method); }
		private static void RunInvokes()
		{
			foreach (Invocation i in invokes.Where(x => x.due <= Time.time + 1e-5f).OrderBy(x => x.due).ToList())
			{
				invokes.Remove(i);
				if (i.owner) Call(i.owner, i.method, null, false);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour m, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = m, routine = routine };
			// The first step runs at once, as in Unity. A routine started before RunCoroutines in
			// the same Frame that then yields null is stepped again later in that same frame,
			// whereas Unity resumes it only on the next frame.
			if (Step(c)) coroutines.Add(c);
			return c;
		}
		private static bool Step(Coroutine c)
		{
			if (!c.routine.MoveNext()) return false;
			c.waiting = c.routine.Current is WaitForSeconds ? (object)(Time.time + ((WaitForSeconds)c.routine.Current).seconds) : c.routine.Current;
			return true;
		}
		private static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				bool ready = endOfFrame ? c.waiting is WaitForEndOfFrame
					: c.waiting is float ? (float)c.waiting <= Time.time : !(c.waiting is WaitForEndOfFrame);
				if (!ready) continue;
				if (!c.owner || !Step(c)) coroutines.Remove(c);
			}
		}

		internal static void ScheduleDestroy(Object o, float delay) { toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + delay)); }
		private static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> d in toDestroy.ToList())
				if (d.Value <= Time.time + 1e-5f) { toDestroy.Remove(d); DestroyNow(d.Key); }
			objects.RemoveAll(o => o.destroyed);
			if (sceneToLoad != null) LoadScene(sceneToLoad);
		}
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform ch in go.transform) DestroyNow(ch.gameObject);
				foreach (Component c in go.components) DestroyNow(c);
				if (go.transform.parent != null) go.transform.parent.Children.Remove(go.transform);
				go.destroyed = true;
				return;
			}
			if (o is MonoBehaviour && ((MonoBehaviour)o).awoken) Call((MonoBehaviour)o, "OnDestroy", null, false);
			o.destroyed = true;
			Component comp = o as Component;
			if (comp != null && !(comp is Transform)) comp.gameObject.components.Remove(comp);
			if (o is Collider) Physics.Remove((Collider)o);
		}

		/// <summary>Instantiate: a deep copy of the object with its children and components; references
		/// inside the copied tree point to the copies. Awake runs on the copy's scripts.</summary>
		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			GameObject src = original as GameObject ?? (original as Component)?.gameObject;
			if (src == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			BeginBuild();
			GameObject copy = CloneTree(src, null, map);
			foreach (KeyValuePair<Object, Object> kv in map.ToList())
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
			if (pos.HasValue) copy.transform.position = pos.Value;
			if (rot.HasValue) copy.transform.rotation = rot.Value;
			EndBuild();
			return original is GameObject ? copy : map[original];
		}
		private static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name + (parent == null ? "(Clone)" : ""));
			go.tag = src.tag; go.layer = src.layer;
			go.SetActive(src.activeSelf);
			map[src] = go; map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (parent != null) go.transform.SetParent(parent, false);
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.Attach(go);
				go.components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform ch in src.transform) CloneTree(ch.gameObject, go.transform, map);
			foreach (Component c in go.components) if (!(c is Transform)) Created(c);
			return go;
		}
		private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			bool script = from is MonoBehaviour;
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					// scripts keep what the inspector serializes (public fields); the engine's own components keep all their state
					if (script && !f.IsPublic) continue;
					// Private fields marked SerializeField are skipped as well, unlike Unity's
					// Instantiate, which copies them.
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}
		private static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (o != null) { Object n; return map.TryGetValue(o, out n) ? n : o; }
			Array a = v as Array;
			if (a != null)
			{
				Array na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++) na.SetValue(Remap(a.GetValue(i), map), i);
				return na;
			}
			return v;
		}
	}
}
