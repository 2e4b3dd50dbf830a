// The host's player loop (not a Unity type): it plays the engine's part for the game's scripts.
// Awake/OnEnable when a script comes alive, then each frame Start once and Main once right after
// it, FixedUpdate, the rigidbodies' movement, Update, InvokeRepeating timers, coroutines,
// LateUpdate and OnGUI; disabled scripts and inactive objects are skipped. A script's exception is
// logged and the frame goes on, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Loop
	{
		// One frame's time at timeScale 1 (Unity's default fixed step).
		public const float Step = 0.02f;
		public static int frameCount;
		// Scripts' messages, warnings and errors (exceptions included), for the host to read.
		public static readonly List<string> Logged = new List<string>();
		public static readonly List<string> Errors = new List<string>();

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(Object target, float time)> doomed = new List<(Object, float)>();
		static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static float time;
		static bool loading;

		class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float until; public AsyncOperation operation; public Routine waitingFor; public bool done; }
		class Timer { public MonoBehaviour owner; public string method; public float next, rate; }

		// Forgets every object, script, coroutine and timer, and the time: a new, empty world.
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); timers.Clear(); doomed.Clear(); pending.Clear();
			awoken.Clear(); started.Clear(); Logged.Clear(); Errors.Clear();
			time = 0; frameCount = 0; loading = false;
			Time.timeScale = 1;
			Input.Reset();
			Application.loadedLevel = null;
			Application.openedURL = null;
		}

		// Empties PlayerPrefs, as on a first run.
		public static void ClearPrefs() { PlayerPrefs.Clear(); }

		// Seeds Random.Range, so a run can be replayed.
		public static void Seed(int seed) { UnityEngine.Random.generator = new System.Random(seed); }

		// While a scene is being built its scripts wait for their Awake, as in a scene file whose
		// inspector values are all set before any script wakes; EndLoading wakes them in order.
		public static bool Loading { get { return loading; } }
		public static void BeginLoading() { loading = true; }
		public static void EndLoading()
		{
			loading = false;
			var wake = pending.ToArray();
			pending.Clear();
			foreach (var b in wake) if (Alive(b) && b.gameObject.activeInHierarchy) Wake(b);
		}

		public static IEnumerable<GameObject> Objects() { return objects.ToArray(); }
		internal static void Register(GameObject go) { objects.Add(go); }
		internal static void Forget(GameObject go)
		{
			objects.Remove(go);
			pending.RemoveAll(b => b.gameObject == go);
		}

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour b && c.gameObject.activeInHierarchy)
			{
				if (loading) pending.Add(b); else Wake(b);
			}
		}

		static void Wake(MonoBehaviour b)
		{
			if (awoken.Add(b)) Call(b, "Awake", null);
			if (b.enabledValue && Alive(b) && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			foreach (var c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour b) || !Alive(b)) continue;
				if (nowActive) { if (loading) pending.Add(b); else Wake(b); }
				else if (b.enabledValue && awoken.Contains(b)) Call(b, "OnDisable", null);
			}
			foreach (Transform child in go.transform.Children())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour m) || !awoken.Contains(m) || !b.gameObject.activeInHierarchy) return;
			Call(m, b.enabledValue ? "OnEnable" : "OnDisable", null);
		}

		// Calls the named method of a script, with no argument or one; a method that returns a
		// coroutine is started as one. False when the script has no such method.
		public static bool Call(Component target, string methodName, object value)
		{
			MethodInfo method = null;
			for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
			{
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != methodName || m.IsGenericMethod) continue;
					var ps = m.GetParameters();
					if (ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value) || value is IConvertible)) { method = m; break; }
					if (ps.Length == 0 && method == null) method = m;
				}
			}
			if (method == null) return false;
			object[] args = null;
			if (method.GetParameters().Length == 1)
			{
				Type pt = method.GetParameters()[0].ParameterType;
				args = new[] { value == null ? (pt.IsValueType ? Activator.CreateInstance(pt) : null)
					: pt.IsInstanceOfType(value) ? value : Convert.ChangeType(value, pt) };
			}
			try
			{
				var result = method.Invoke(target, args);
				// Any method that returns an IEnumerator becomes a coroutine here, Update and
				// Awake included, whereas Unity ignores the enumerator those two return and runs
				// only messages such as Start as coroutines.
				if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
			return true;
		}

		static void Fail(Exception e)
		{
			string where = (e.StackTrace ?? "").Split('\n')[0].Trim();
			string text = e.GetType().Name + ": " + e.Message + " " + where;
			Errors.Add(text);
			Logged.Add(text);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			Advance(r);
			if (!r.done) routines.Add(r);
			return new Coroutine(r);
		}

		// Runs the routine to its next yield and notes what it waits for.
		static void Advance(Routine r)
		{
			r.operation = null; r.waitingFor = null; r.until = 0;
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e) { Fail(e); r.done = true; return; }
				if (!more) { r.stack.Pop(); continue; }
				object y = r.stack.Peek().Current;
				if (y is WaitForSeconds w) r.until = time + w.seconds;
				else if (y is AsyncOperation op) r.operation = op;
				else if (y is Coroutine c) r.waitingFor = (Routine)c.routine;
				else if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				return;
			}
			r.done = true;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate)
		{
			timers.Add(new Timer { owner = owner, method = method, next = time + delay, rate = rate });
		}

		internal static void DestroyLater(Object target, float delay) { doomed.Add((target, time + delay)); }

		static bool Runs(MonoBehaviour b) { return Alive(b) && b.enabledValue && b.gameObject.activeInHierarchy && awoken.Contains(b); }

		static List<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components.ToArray())
						if (c is MonoBehaviour b && Runs(b)) list.Add(b);
			return list;
		}

		static void Each(string method)
		{
			foreach (var b in Scripts()) if (Runs(b)) Call(b, method, null);
		}

		// One frame of the engine.
		public static void Frame()
		{
			if (loading) EndLoading();
			foreach (var b in Scripts())
				if (Runs(b) && started.Add(b)) { Call(b, "Start", null); if (Alive(b)) Call(b, "Main", null); }
			// FixedUpdate runs exactly once per frame here, whereas Unity runs it once for each
			// fixed step that fits in the elapsed time, which can be zero times or several.
			Each("FixedUpdate");
			foreach (var go in objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.components.ToArray())
				{
					if (c is Rigidbody body) body.Move(Time.deltaTime);
					else if (c is Animator animator) animator.Advance(Time.deltaTime);
					else if (c is AudioSource source) source.Advance(Time.deltaTime);
				}
			}
			Each("Update");
			time += Time.deltaTime;
			foreach (var t in timers.ToArray())
			{
				if (!Alive(t.owner)) { timers.Remove(t); continue; }
				if (time + 1e-4f < t.next) continue;
				t.next += t.rate > 0 ? t.rate : float.PositiveInfinity;
				if (Runs(t.owner)) Call(t.owner, t.method, null);
			}
			foreach (var r in routines.ToArray())
			{
				if (!Alive(r.owner) || r.done) { routines.Remove(r); continue; }
				// A coroutine whose object is inactive is only held over here and goes on once the
				// object is active again, whereas Unity stops all of an object's coroutines when
				// the object is deactivated.
				if (!r.owner.gameObject.activeInHierarchy) continue;
				if (r.until > time + 1e-4f || (r.operation != null && !r.operation.isDone) || (r.waitingFor != null && !r.waitingFor.done)) continue;
				Advance(r);
				if (r.done) routines.Remove(r);
			}
			Each("LateUpdate");
			GUI.labels.Clear();
			// OnGUI is called once per frame here, whereas Unity calls it several times a frame,
			// once for each GUI event such as layout and repaint.
			Each("OnGUI");
			Input.EndFrame();
			foreach (var d in doomed.ToArray())
				if (d.time <= time + 1e-4f) { doomed.Remove(d); Kill(d.target); }
			frameCount++;
		}

		// Runs frames for the given seconds of unscaled frame time.
		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / Step); i < n; i++) Frame();
		}

		static void Kill(Object target)
		{
			if (!Alive(target)) return;
			if (target is GameObject go)
			{
				foreach (Transform child in go.transform.Children()) Kill(child.gameObject);
				// Destroying a script here calls OnDisable but never OnDestroy, which Unity calls
				// on each awoken script that it destroys.
				foreach (var c in go.components) { if (c is MonoBehaviour b && awoken.Contains(b) && b.enabledValue && go.activeInHierarchy) Call(b, "OnDisable", null); c.destroyed = true; }
				go.destroyed = true;
				objects.Remove(go);
			}
			else if (target is Component c)
			{
				if (c is MonoBehaviour b && awoken.Contains(b) && b.enabledValue && c.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else target.destroyed = true;
		}

		// Instantiate: copies the object, its children and their components; references that point
		// into the original point into the copy.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			bool wasLoading = loading;
			loading = true;
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map) if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (!wasLoading) EndLoading();
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.parent = parent;
			copy.transform.localPositionValue = source.transform.localPositionValue;
			copy.transform.localRotationValue = source.transform.localRotationValue;
			copy.transform.localScaleValue = source.transform.localScaleValue;
			foreach (var c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				// MemberwiseClone copies every field, private and unserialized ones included.
				// Lists and other reference fields that Remap does not replace stay shared with
				// the original. Unity's Instantiate copies only serialized fields and gives the
				// copy its own lists.
				var clone = (Component)Copy.Invoke(c, null);
				clone.gameObjectValue = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (var c in copy.components) if (c is MonoBehaviour b && copy.activeInHierarchy) pending.Add(b);
			foreach (Transform child in source.transform.Children()) CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static readonly MethodInfo Copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "gameObjectValue") continue;
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out var m)) f.SetValue(c, m);
					else if (v is System.Array a && !(v is string))
					{
						var copy = (System.Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
						f.SetValue(c, copy);
					}
				}
		}
	}
}
