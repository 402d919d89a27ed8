// Stand-in for the Unity engine (UnityEngine): not Unity, and no part of it. A small, plain
// replacement that lets the game's scripts run outside the engine: scene objects and their
// components, Awake/Start/Update/LateUpdate on a fixed frame step, Invoke and coroutines on scaled
// time, Destroy with OnDestroy, SendMessage, and prefabs built from recipes. Members marked
// "host-only" are not Unity's: the host in example/ and the tests call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		private string mName = string.Empty;
		public virtual string name { get { return mName; } set { mName = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return base.Equals(other); }
		public override int GetHashCode () { return base.GetHashCode(); }

		/// <summary>Builds a fresh copy of a prefab from its recipe; Awake runs once the copy is whole.</summary>
		public static Object Instantiate (Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy;
			EngineHost.holdAwake++;
			try {
				copy = prefab.recipe != null ? prefab.recipe() : new GameObject(string.Empty);
			} finally {
				EngineHost.holdAwake--;
			}
			copy.name = prefab.name + "(Clone)";
			EngineHost.awakeAll();
			return copy;
		}

		/// <summary>Acts at once: a GameObject leaves the scene with its children, a component leaves its object.</summary>
		public static void Destroy (Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (obj == null) {
				return;
			} else if (gameObject != null) {
				gameObject.transform.parent = null;
				gameObject.destroyTree();
			} else {
				Component component = (Component)obj;
				component.gameObject.components.Remove(component);
				EngineHost.destroyed(component);
			}
		}

		/// <summary>Nothing to keep: the host loads one scene, and a new load starts the game anew.</summary>
		public static void DontDestroyOnLoad (Object target)
		{
		}
	}

	public class GameObject : Object
	{
		internal Func<GameObject> recipe;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) : this(name, true)
		{
		}

		/// <summary>A prefab or placeholder asset is made outside the scene.</summary>
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			if (inScene) {
				EngineHost.live.Add(this);
			}
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			EngineHost.awakeAll();
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			EngineHost.awakeAll();
			return component;
		}

		public void SendMessage (string methodName)
		{
			SendMessage(methodName, null);
		}

		/// <summary>Calls the method of that name, public or not, on each component; with no receiver it logs an error.</summary>
		public void SendMessage (string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, EngineHost.anyInstance);
				if (method != null) {
					received = true;
					EngineHost.call(component, method, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
			if (!received) {
				Debug.Log("Error: SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return EngineHost.live.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject Find (string name)
		{
			return EngineHost.live.Find(g => g.name == name && g.activeInHierarchy);
		}

		internal void destroyTree ()
		{
			destroyed = true;
			EngineHost.live.Remove(this);
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.destroyTree();
			}
			foreach (Component component in components.ToArray()) {
				EngineHost.destroyed(component);
			}
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the method after the delay, in scaled time; a delay of 0 runs on a later frame.</summary>
		public void Invoke (string methodName, float time)
		{
			MethodInfo method = GetType().GetMethod(methodName, EngineHost.anyInstance);
			EngineHost.schedule(this, time, () => EngineHost.call(this, method, null));
		}

		/// <summary>Runs the routine up to its first yield; WaitForSeconds waits scaled time, anything else a frame.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				EngineHost.schedule(this, wait != null ? wait.seconds : 0f, () => StartCoroutine(routine));
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>Host-only: the scene, the frames and the prefabs, which Unity itself would run.</summary>
	public static class EngineHost
	{
		public const float frameStep = 0.02f;
		internal const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static int holdAwake;
		private static readonly List<Timer> timers = new List<Timer>();
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		private static double now;

		/// <summary>Host-only: the live objects, in the order they were made.</summary>
		public static IList<GameObject> objects { get { return live.AsReadOnly(); } }

		/// <summary>Host-only: Resources.Load(path) gives a prefab whose copies the recipe builds.</summary>
		public static void RegisterPrefab (string path, Func<GameObject> recipe)
		{
			Resources.register(path, recipe);
		}

		/// <summary>Host-only: drops every object, then builds the scene; Awake runs once it is whole.</summary>
		public static void LoadScene (string sceneName, Action build)
		{
			foreach (GameObject gameObject in live.ToArray()) {
				Object.Destroy(gameObject);
			}
			timers.Clear();
			Time.timeScale = 1;
			Application.loadedLevelName = sceneName;
			holdAwake++;
			try {
				build();
			} finally {
				holdAwake--;
			}
			awakeAll();
		}

		/// <summary>Host-only: runs frames for that many seconds at the fixed step.</summary>
		public static void Run (float seconds)
		{
			for (int frame = 0; frame < Math.Max(1, (int)Math.Round(seconds / frameStep)); frame++) {
				runFrame();
			}
		}

		private static void runFrame ()
		{
			Time.unscaledDeltaTime = frameStep;
			Time.deltaTime = frameStep * Time.timeScale;
			now += Time.deltaTime;
			foreach (Timer timer in timers.ToArray()) {
				if (timer.due <= now + 1e-4) {
					timers.Remove(timer);
					if (!timer.owner.destroyed) {
						timer.action();
					}
				}
			}
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in live) {
				foreach (Component component in gameObject.components) {
					if (component is MonoBehaviour) {
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			foreach (string message in new[] { "Start", "Update", "LateUpdate" }) {
				foreach (MonoBehaviour behaviour in behaviours) {
					if (!behaviour.destroyed && behaviour.awoken && behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.started == (message != "Start")) {
						behaviour.started = true;
						send(behaviour, message);
					}
				}
			}
		}

		internal static void schedule (MonoBehaviour owner, float delay, Action action)
		{
			timers.Add(new Timer { due = now + delay, owner = owner, action = action });
		}

		internal static void awakeAll ()
		{
			if (holdAwake > 0) {
				return;
			}
			foreach (GameObject gameObject in live.ToArray()) {
				foreach (Component component in gameObject.components.ToArray()) {
					if (!component.awoken && !component.destroyed && gameObject.activeInHierarchy) {
						component.awoken = true;
						send(component, "Awake");
					}
				}
			}
		}

		/// <summary>Marks the component destroyed and runs its OnDestroy if it had its Awake.</summary>
		internal static void destroyed (Component component)
		{
			component.destroyed = true;
			if (component.awoken) {
				send(component, "OnDestroy");
			}
		}

		private static void send (Component component, string message)
		{
			Type type = component.GetType();
			MethodInfo method;
			if (!messages.TryGetValue(type.FullName + "." + message, out method)) {
				method = type.GetMethod(message, anyInstance, null, Type.EmptyTypes, null);
				messages[type.FullName + "." + message] = method;
			}
			if (method != null) {
				call(component, method, null);
			}
		}

		internal static void call (object target, MethodInfo method, object[] args)
		{
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>An Invoke or a coroutine's next step, due at a scaled time; it is dropped with its owner.</summary>
		private class Timer
		{
			public double due;
			public MonoBehaviour owner;
			public Action action;
		}
	}
}
