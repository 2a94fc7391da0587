// Stand-in for the game engine, which these machines don't have: not the engine rebuilt, only the
// objects, the frames and the messages that the scripts in src/ rely on (see the README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// What the engine's player loop does, driven by whoever runs it: the scene list, the frames
	/// and the messages found by name on the scripts.
	/// </summary>
	public static class Engine
	{
		public const double FrameTime = 0.02;
		public static bool Quit;
		public static int ActiveScene { get; private set; }
		internal static double time;
		internal static bool building;
		internal static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static (string name, Action build)[] scenes = { };
		static int pending = -1;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; }

		/// <summary>Forgets everything, takes the scene list in build order and runs scene 0.</summary>
		public static void Boot(params (string name, Action build)[] sceneList)
		{
			live.Clear(); routines.Clear(); touching.Clear();
			scenes = sceneList; Quit = false; time = 0; Time.timeScale = 1;
			pending = 0;
			Frame();
		}

		/// <summary>Every live object, kept ones included, active or not.</summary>
		public static IEnumerable<GameObject> Objects => live;

		public static GameObject FindAny(string name) => live.Find(o => o.name == name);

		public static bool Touch(GameObject a, GameObject b) =>
			Math.Abs(a.transform.position.x - b.transform.position.x) < 0.5f &&
			Math.Abs(a.transform.position.y - b.transform.position.y) < 0.5f;

		public static void Run(double seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			time += FrameTime * Time.timeScale;
			if (pending >= 0) Load();
			StartNew();
			Triggers();
			foreach (var b in Behaviours())
			{
				if (!b.gameObject.alive || !b.gameObject.active) continue;
				StartOnce(b);
				Call(b, "Update");
			}
			// A routine whose object is inactive keeps its place and goes on once the object is
			// active again, unlike Unity, which stops a GameObject's coroutines when it is
			// deactivated.
			foreach (var r in routines.ToList())
				if (r.owner.gameObject.alive && r.owner.gameObject.active && time + 1e-6 >= r.until && !Step(r))
					routines.Remove(r);
			// What a routine showed has started before the next tap can reach it.
			StartNew();
		}

		static void StartNew()
		{
			for (List<MonoBehaviour> fresh; (fresh = Behaviours().Where(b => !b.started).ToList()).Count > 0;)
				fresh.ForEach(StartOnce);
		}

		internal static void LoadScene(int index) => pending = index;

		internal static int SceneIndex(string name) => Array.FindIndex(scenes, s => s.name == name);

		static void Load()
		{
			foreach (var o in live.Where(o => !o.kept && o.active).ToList()) Visible(o, false);
			live.RemoveAll(o => !(o.alive = o.kept));
			routines.RemoveAll(r => !r.owner.gameObject.alive);
			touching.RemoveWhere(p => !p.Item1.alive || !p.Item2.alive);
			int first = live.Count;
			ActiveScene = pending; pending = -1;
			building = true;
			try { scenes[ActiveScene].build(); } finally { building = false; }
			foreach (var o in live.Skip(first).Where(o => o.active).ToList()) o.Activate();
		}

		static List<MonoBehaviour> Behaviours() =>
			live.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void StartOnce(MonoBehaviour b)
		{
			if (b.started || !b.gameObject.active) return;
			b.started = true;
			Call(b, "Start");
		}

		static void Triggers()
		{
			// Two trigger objects meet here whenever one carries a script and they lie within half
			// a unit, with no Rigidbody2D needed, unlike Unity, where one of the pair must have a
			// Rigidbody2D for trigger messages.
			var bodies = live.Where(o => o.active && o.GetComponent<Collider2D>() != null).ToList();
			var scripted = bodies.Select(o => o.HasScripts).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			// Only pairs with a script in them have anyone to tell.
			for (int i = 0; i < bodies.Count; i++)
				for (int j = 0; scripted[i] && j < bodies.Count; j++)
					if (j != i && !(scripted[j] && j < i) && Touch(bodies[i], bodies[j]))
						now.Add(i < j ? (bodies[i], bodies[j]) : (bodies[j], bodies[i]));
			var was = touching;
			touching = now;
			foreach (var (a, b) in now.Where(p => !was.Contains(p)).ToList()) Meet(a, b, "OnTriggerEnter2D");
			foreach (var (a, b) in was.Where(p => !now.Contains(p)).ToList()) Meet(a, b, "OnTriggerExit2D");
		}

		static void Meet(GameObject a, GameObject b, string message)
		{
			Send(a, message, b.GetComponent<Collider2D>());
			Send(b, message, a.GetComponent<Collider2D>());
		}

		internal static void Begin(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			try { if (!r.body.MoveNext()) return false; }
			catch (Exception e) { Report(e); return false; }
			r.until = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			return true;
		}

		internal static void Wake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			if (c is MonoBehaviour) Call(c, "Awake");
		}

		internal static void Visible(GameObject o, bool seen)
		{
			var r = o.GetComponent<Renderer>();
			if (r != null && r.enabled) Send(o, seen ? "OnBecameVisible" : "OnBecameInvisible");
		}

		internal static void Send(GameObject o, string message, params object[] args)
		{
			foreach (var b in o.components.OfType<MonoBehaviour>().ToList()) Call(b, message, args);
		}

		static void Call(object target, string message, params object[] args)
		{
			var m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		/// <summary>Prints a script's exception, as the engine's console does, and goes on.</summary>
		public static void Report(Exception e) => Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}

	public class Object
	{
		public string name;

		/// <summary>A live copy in the loaded scene, woken at once.</summary>
		public static GameObject Instantiate(GameObject original)
		{
			var copy = new GameObject(original.name + "(Clone)", false) { tag = original.tag, active = original.active };
			copy.transform.position = original.transform.position;
			foreach (var c in original.components)
			{
				// Each component is a shallow copy, so a field that pointed at a component or
				// object of the original still points there, unlike Unity, which maps references
				// inside the copied object onto the copy.
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				k.awoken = k.started = false;
				copy.components.Add(k);
			}
			copy.alive = true;
			Engine.live.Add(copy);
			if (copy.active) copy.Activate();
			return copy;
		}

		public static Object FindObjectOfType(Type type) =>
			Engine.live.Where(o => o.active).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);

		public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, alive, kept;

		/// <summary>A new object in the scene being built or loaded.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene) { alive = true; Engine.live.Add(this); }
		}

		/// <summary>An object outside any scene, like a prefab asset: only its copies run.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		public bool activeSelf => active;

		internal bool HasScripts => components.Any(c => c is MonoBehaviour);

		public static GameObject Find(string name) => Engine.live.Find(o => o.active && o.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			// The engine serialises a script's public strings as "", never null.
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
			components.Add(c);
			if (alive && active && !Engine.building) Engine.Wake(c);
			return c;
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (!alive || Engine.building) return;
			if (value) Activate(); else Engine.Visible(this, false);
		}

		internal void Activate()
		{
			components.ToList().ForEach(Engine.Wake);
			Engine.Visible(this, true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Both overloads return nothing, unlike Unity, where StartCoroutine gives back a
		/// Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Begin(this, routine);

		public void StartCoroutine(string methodName) =>
			Engine.Begin(this, (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

		public static void print(object message) => Console.WriteLine(message);
	}
}
