// Stand-in for the Unity engine (not Unity itself): the player loop that Unity runs for the scripts
// (Awake, Start, FixedUpdate, taps, Update, Invoke, OnGUI, Destroy, level loads), and the few host
// controls with which the example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal const float step = 0.02f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static bool building, inFixedUpdate, quit;
		internal static int? pendingLevel;
		internal static float frameDelta;
		internal static KeyCode keyThisFrame;

		class Pending
		{
			public MonoBehaviour script;
			public string method;
			public GameObject target;
			public double due;
		}

		static readonly Dictionary<int, (string name, Action build)> levels = new Dictionary<int, (string, Action)>();
		static readonly List<Pending> pending = new List<Pending>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<GUIControl> controls = new List<GUIControl>();
		static double clock, fixedTime;
		static KeyCode keyNext;
		static Vector2? clickNext;
		static string tapNext;

		// ---- host controls ----

		public static void Register(int index, string name, Action build) => levels[index] = (name, build);

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Loads a level now, as Application.LoadLevel does at the end of a frame.</summary>
		public static void Load(int index) => LoadLevel(index);
		public static void Load(string name) => LoadLevel(LevelIndex(name));

		/// <summary>Makes an object and its children an asset (a prefab): out of the scene, sent nothing.</summary>
		public static void Prefab(GameObject root)
		{
			foreach (Transform t in root.transform.Tree())
			{
				t.gameObject.asset = true;
				scene.Remove(t.gameObject);
			}
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--) Frame();
		}

		public static void Click(float x, float y)
		{
			clickNext = new Vector2(x, y);
			Frame();
		}

		/// <summary>Clicks the centre of the button so named (text, style or skin) in the last frame.</summary>
		public static bool Press(string name)
		{
			GUIControl c = controls.FirstOrDefault(b => b.kind == "Button" && (b.text == name || b.style == name));
			if (c != null) Click(c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2);
			return c != null;
		}

		public static void Tap(string name)
		{
			tapNext = name;
			Frame();
		}

		public static void Key(KeyCode key)
		{
			keyNext = key;
			Frame();
		}

		public static bool HasQuit => quit;
		public static IReadOnlyList<GUIControl> Controls => controls;

		public static IEnumerable<string> Gui() => controls.Select(c => c.ToString()).Concat(
			Live().SelectMany(o => o.components.OfType<GUIText>()).Select(g => $"GUIText {g.name} \"{g.text}\""));

		public static IEnumerable<string> Objects() => Live().Select(o =>
			$"{o.name} {o.transform.position} euler {o.transform.eulerAngles}"
			+ (o.GetComponent<Renderer>() is Renderer r ? $" offset {r.material.GetTextureOffset("_MainTex")}" : ""));

		/// <summary>For the tests: the state of a new process, with the build list kept.</summary>
		public static void Reset()
		{
			scene.Clear();
			pending.Clear();
			awoken.Clear();
			started.Clear();
			controls.Clear();
			PlayerPrefs.ints.Clear();
			Time.timeScale = 1f;
			clock = fixedTime = 0;
			pendingLevel = null;
			quit = false;
			keyNext = KeyCode.None;
			clickNext = null;
			tapNext = null;
		}

		// ---- the engine ----

		static IEnumerable<GameObject> Live() => scene.Where(o => o.activeInHierarchy);
		static List<MonoBehaviour> Scripts() => scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		static bool IsLive(MonoBehaviour s) => s.enabled && s.gameObject.activeInHierarchy;

		static void Frame()
		{
			// Every frame lasts a fixed 0.02 s here, scaled by timeScale, whereas Unity's frame
			// time varies from frame to frame.
			frameDelta = step * Time.timeScale;
			clock += frameDelta;
			keyThisFrame = keyNext;
			keyNext = KeyCode.None;

			foreach (MonoBehaviour s in Scripts())
				if (IsLive(s) && started.Add(s)) Send(s, "Start");

			fixedTime += frameDelta;
			inFixedUpdate = true;
			while (fixedTime >= step - 1e-6)
			{
				fixedTime -= step;
				Each("FixedUpdate");
			}
			inFixedUpdate = false;

			GameObject tapped = tapNext == null ? null : GameObject.Find(tapNext);
			tapNext = null;
			if (tapped != null)
				foreach (MonoBehaviour s in tapped.components.OfType<MonoBehaviour>().ToList())
					if (IsLive(s)) Send(s, "OnMouseDown");

			Each("Update");

			foreach (Pending p in pending.Where(p => p.script != null && p.due <= clock + 1e-6).OrderBy(p => p.due).ToList())
			{
				pending.Remove(p);
				if (!p.script.gameObject.destroyed) Send(p.script, p.method);
			}

			var passes = new List<EventType> { EventType.Layout };
			if (clickNext != null) passes.Add(EventType.MouseDown);
			passes.Add(EventType.Repaint);
			List<MonoBehaviour> painters = Scripts().Where(s => Method(s.GetType(), "OnGUI") != null).ToList();
			GUI.drawn.Clear();
			foreach (EventType type in passes)
			{
				Event.current.type = type;
				Event.current.used = false;
				Event.current.mousePosition = clickNext ?? new Vector2(-1, -1);
				foreach (MonoBehaviour s in painters)
				{
					if (!IsLive(s)) continue;
					GUI.Reset();
					Send(s, "OnGUI");
				}
			}
			clickNext = null;
			controls = GUI.drawn.ToList();

			DestroyDue();
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour s in Scripts())
				if (IsLive(s)) Send(s, message);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m;
		}

		/// <summary>Like Unity, an exception in a script is printed and the frame goes on.</summary>
		static void Send(MonoBehaviour s, string message)
		{
			try
			{
				Method(s.GetType(), message)?.Invoke(s, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine($"exception: {e.InnerException.GetType().Name} in {s.GetType().Name}.{message}: {e.InnerException.Message}");
			}
		}

		internal static void Awake(MonoBehaviour s)
		{
			if (awoken.Add(s)) Send(s, "Awake");
		}

		internal static void AwakeTree(GameObject root)
		{
			if (building || !root.activeInHierarchy) return;
			foreach (Transform t in root.transform.Tree().ToList())
				if (t.gameObject.activeInHierarchy)
					foreach (MonoBehaviour s in t.gameObject.components.OfType<MonoBehaviour>().ToList()) Awake(s);
		}

		internal static void Invoke(MonoBehaviour s, string method, float time) =>
			pending.Add(new Pending { script = s, method = method, due = clock + time });

		internal static void Destroy(Object obj, float t, bool now)
		{
			// Only GameObjects are destroyed in this stub, so Destroy on a component does nothing,
			// whereas Unity removes the component from its object.
			if (!(obj is GameObject o) || o.asset || o.destroyed) return;
			if (now || !pending.Any(p => p.target == o)) pending.Add(new Pending { target = o, due = clock + t });
		}

		static void DestroyDue()
		{
			foreach (Pending p in pending.Where(p => p.target != null && p.due <= clock + 1e-6).ToList())
			{
				if (p.target.destroyed) continue;
				p.target.transform.parent?.children.Remove(p.target.transform);
				foreach (Transform t in p.target.transform.Tree()) t.gameObject.destroyed = true;
			}
			Forget();
		}

		/// <summary>Drops destroyed objects from the scene, with their invokes and timed destroys.</summary>
		static void Forget()
		{
			scene.RemoveAll(o => o.destroyed);
			pending.RemoveAll(p => (p.script?.gameObject ?? p.target).destroyed);
		}

		internal static int LevelIndex(string name) => levels.Where(l => l.Value.name == name).Select(l => l.Key).DefaultIfEmpty(-1).First();

		static void LoadLevel(int index)
		{
			if (!levels.TryGetValue(index, out var level))
			{
				Debug.LogError($"Level {index} couldn't be loaded because it is not in the build list");
				return;
			}
			foreach (GameObject o in scene)
				if (!o.transform.Root().gameObject.keep) o.destroyed = true;
			Forget();
			Application.loadedLevel = index;
			Application.loadedLevelName = level.name;
			building = true;
			try
			{
				level.build();
			}
			finally
			{
				building = false;
			}
			foreach (MonoBehaviour s in Scripts())
				if (s.gameObject.activeInHierarchy) Awake(s);
			DestroyDue();
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
				CopyFields((Component)pair.Key, (Component)pair.Value, map);
			AwakeTree(copy);
			return copy;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var o = new GameObject(source.name) { active = source.active };
			map[source] = o;
			map[source.transform] = o.transform;
			o.transform.parent = parent;
			o.transform.localPosition = source.transform.localPosition;
			o.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = o;
				o.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, o.transform, map);
			return o;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			// All instance fields are copied here, private ones included, whereas Unity's
			// Instantiate copies only serialized fields and leaves private non-serialized ones at
			// their defaults.
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					f.SetValue(to, value is Object o && map.TryGetValue(o, out Object copy) ? copy : value);
				}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}
	}
}
