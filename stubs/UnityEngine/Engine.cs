// Stand-in for Unity's player loop: scene loading, prefab assets, Instantiate, the lifecycle
// messages (Awake, OnEnable, Start, FixedUpdate, Update, OnDisable), Invoke timers, coroutines,
// physics with trigger contacts, and end-of-frame destroys. The start program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Timer { public MonoBehaviour target; public string method; public float due, repeat; }

		class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float waitUntil; public Coroutine handle = new Coroutine(), waitFor; }

		internal static bool buildingAsset;
		internal static int loadedLevel;
		internal static int pendingLevel = -1;
		internal static bool quitting;
		static bool loading, cloning;
		static float fixedTime;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> toDestroy = new List<Object>();
		static HashSet<(int, int)> contacts = new HashSet<(int, int)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static string sceneName { get { return scenes[loadedLevel].Key; } }

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		/// <summary>Builds a prefab: the objects made by build are assets, outside the scene.</summary>
		public static GameObject Asset(Func<GameObject> build)
		{
			bool outer = buildingAsset;
			buildingAsset = true;
			try { return build(); }
			finally { buildingAsset = outer; }
		}

		public static void Start(string prefsFile, int seed)
		{
			PlayerPrefs.Load(prefsFile);
			Random.generator = new System.Random(seed);
			LoadScene(0);
		}

		public static void Quit() { PlayerPrefs.Save(); }

		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

		public static void SetTouches(params Touch[] touches)
		{
			Input.touches.Clear();
			Input.touches.AddRange(touches);
		}

		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.isAsset && !g.destroyed); }

		internal static void Register(GameObject go) { objects.Add(go); }

		static void LoadScene(int index)
		{
			loading = true;
			foreach (GameObject go in objects.ToList())
				if (!go.transform.root.gameObject.kept) Remove(go);
			contacts.Clear();
			loadedLevel = index;
			Console.WriteLine("scene: " + sceneName);
			scenes[index].Value();
			loading = false;
			foreach (GameObject go in SceneObjects().ToList())
				if (go.activeInHierarchy) Wake(go);
		}

		static void Wake(GameObject go)
		{
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
			{
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
				if (!b.enabledSent && !b.destroyed && go.activeInHierarchy) { b.enabledSent = true; Call(b, "OnEnable"); }
			}
		}

		static void Sleep(GameObject go)
		{
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
			{
				if (!b.enabledSent) continue;
				b.enabledSent = false;
				routines.RemoveAll(r => r.owner == b);
				Call(b, "OnDisable");
			}
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			if (loading || go.isAsset) return;
			if (active) Wake(go); else Sleep(go);
		}

		internal static void ComponentAdded(Component c)
		{
			GameObject go = c.gameObject;
			if (loading || cloning || go.isAsset || !(c is Behaviour b) || !go.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake");
			b.enabledSent = true;
			Call(b, "OnEnable");
		}

		/// <summary>Sends a message: calls the named method, private ones too, with or without one argument.</summary>
		public static void Call(Component c, string name, object arg = null)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[(type, name)] = m;
			}
			if (m == null || c.destroyed) return;
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			cloning = true;
			GameObject copy = Clone(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
			cloning = false;
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (!loading)
				foreach (Transform t in copy.transform.Subtree().ToList())
					if (t.gameObject.activeInHierarchy) Wake(t.gameObject);
			return original is Component ? map[original] : copy;
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			bool outer = buildingAsset;
			buildingAsset = false;
			var copy = new GameObject(source.name, false) { tag = source.tag, activeSelfValue = source.activeSelfValue };
			buildingAsset = outer;
			map[source] = copy;
			foreach (Component c in source.components.Where(c => !c.destroyed))
			{
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				Clone(child.gameObject, map).transform.parentValue = copy.transform;
			copy.transform.children.AddRange(source.transform.children.Select(t => (Transform)map[t]));
			return copy;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute)) || (!f.IsPublic && t.Assembly != typeof(Engine).Assembly) || f.IsInitOnly) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Any other reference value, such as an object of a plain class or a dictionary, is
			// shared with the copy here; Unity clones serializable class fields by value and drops
			// types it cannot serialize.
			return value;
		}

		internal static void Destroy(Object obj)
		{
			if (obj && !toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		static void Remove(GameObject go)
		{
			// No OnDestroy message is sent here; Unity also sends OnDestroy to the scripts of a
			// destroyed object that had been active.
			foreach (Transform t in go.transform.Subtree().Reverse().ToList())
			{
				if (t.gameObject.activeInHierarchy) Sleep(t.gameObject);
				t.gameObject.destroyed = true;
				foreach (Component c in t.gameObject.components) c.destroyed = true;
				objects.Remove(t.gameObject);
			}
			go.transform.parentValue?.children.Remove(go.transform);
		}

		internal static void AddTimer(MonoBehaviour target, string method, float delay, float repeat)
		{
			timers.Add(new Timer { target = target, method = method, due = Time.time + delay, repeat = repeat });
		}

		internal static void CancelTimers(MonoBehaviour target, string method)
		{
			timers.RemoveAll(t => t.target == (object)target && (method == null || t.method == method));
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(routine);
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				bool more;
				try { more = r.stack.Peek().MoveNext(); }
				catch (Exception e) { Console.Error.WriteLine(e); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				object y = r.stack.Peek().Current;
				if (y is WaitForSeconds w) r.waitUntil = Time.time + w.seconds;
				else if (y is Coroutine c) r.waitFor = c;
				else if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}

		/// <summary>Runs one frame of 0.02 s (scaled by Time.timeScale).</summary>
		public static void Frame()
		{
			Time.deltaTime = Time.frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Behaviour b in Running())
				if (!b.started) { b.started = true; Call(b, "Start"); }
			fixedTime += Time.deltaTime;
			float deltaTime = Time.deltaTime;
			while (Time.timeScale > 0f && fixedTime >= Time.fixedDeltaTime - 1e-4f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (Behaviour b in Running().Where(b => b.started)) Call(b, "FixedUpdate");
				Physics();
			}
			Time.deltaTime = deltaTime;
			foreach (Behaviour b in Running().Where(b => b.started)) Call(b, "Update");
			foreach (Timer t in timers.ToList())
			{
				if (!timers.Contains(t) || t.due > Time.time) continue;
				if (!t.target) { timers.Remove(t); continue; }
				if (t.repeat < 0f) timers.Remove(t); else t.due += t.repeat;
				Call(t.target, t.method);
			}
			foreach (Routine r in routines.ToList())
				if (routines.Contains(r) && r.waitUntil <= Time.time && (r.waitFor == null || r.waitFor.done))
				{
					r.waitFor = null;
					Step(r);
				}
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object o in toDestroy.ToList())
			{
				if (o is GameObject go) Remove(go);
				else if (o is Component c && !c.destroyed)
				{
					if (c is Behaviour b && b.enabledSent) { b.enabledSent = false; Call(b, "OnDisable"); }
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			toDestroy.Clear();
			timers.RemoveAll(t => !t.target);
			routines.RemoveAll(r => !r.owner);
			Input.keysDown.Clear();
			// PlayerPrefs are written out every frame here; Unity writes them only on
			// PlayerPrefs.Save or when the application quits.
			PlayerPrefs.Save();
			// The process exits without sending OnApplicationQuit or OnDisable, unlike Unity,
			// which sends OnApplicationQuit to the game objects before quitting.
			if (quitting) Environment.Exit(0);
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene(level);
			}
		}

		static List<Behaviour> Running()
		{
			return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>())
				.Where(b => b.enabledSent && !b.destroyed).ToList();
		}

		static Rigidbody Body(Collider c)
		{
			for (Transform t = c.transform; t != null; t = t.parentValue)
				if (t.gameObject.rigidbody) return t.gameObject.rigidbody;
			return null;
		}

		static void Physics()
		{
			List<GameObject> active = SceneObjects().Where(g => g.activeInHierarchy).ToList();
			foreach (Rigidbody body in active.SelectMany(g => g.components.OfType<Rigidbody>()).ToList()) body.Step(Time.fixedDeltaTime);
			// Boxes are tested here as axis-aligned, with rotation ignored. Any overlap with a
			// body counts, with no isTrigger check and no collision response, and only
			// OnTriggerEnter is sent. Unity uses oriented boxes and needs a trigger collider for
			// trigger messages. It also sends OnTriggerStay and OnTriggerExit, and collision
			// messages for solid colliders.
			var boxes = active.SelectMany(g => g.components.OfType<BoxCollider>()).Select(c =>
			{
				Vector3 s = Vector3.Scale(c.transform.lossyScale, c.size) * 0.5f;
				return (c, body: Body(c), mid: c.transform.TransformPoint(c.center), half: new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}).ToList();
			var now = new HashSet<(int, int)>();
			var entered = new List<(Collider, Collider)>();
			foreach (var a in boxes.Where(x => x.body != null))
				foreach (var b in boxes)
				{
					if (a.c == b.c || a.body == b.body || (b.body != null && b.c.id < a.c.id)) continue;
					if (Math.Abs(a.mid.x - b.mid.x) > a.half.x + b.half.x || Math.Abs(a.mid.y - b.mid.y) > a.half.y + b.half.y
						|| Math.Abs(a.mid.z - b.mid.z) > a.half.z + b.half.z) continue;
					var key = (Math.Min(a.c.id, b.c.id), Math.Max(a.c.id, b.c.id));
					if (now.Add(key) && !contacts.Contains(key)) entered.Add((a.c, b.c));
				}
			contacts = now;
			foreach (var (a, b) in entered)
			{
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) a.gameObject.SendMessage("OnTriggerEnter", b);
				if (a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy) b.gameObject.SendMessage("OnTriggerEnter", a);
			}
		}
	}
}
