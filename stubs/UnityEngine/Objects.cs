// Stand-in for the Unity 4 engine (UnityEngine): objects, components, scripts and their timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>
		/// Only a GameObject marked as a prefab whose name has a builder in Engine.resources is
		/// built, and anything else throws, unlike Unity, which clones any Object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			Func<GameObject> build;
			if (go != null && go.prefab && Engine.resources.TryGetValue(go.name, out build))
				return Engine.Build(build);
			throw new NotSupportedException("only Resources prefabs are instantiated");
		}

		/// <summary>
		/// The object, its components and its children are destroyed at once, unlike Unity, which
		/// waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (!o) return;
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Component c in go.components.ToList()) Destroy(c);
				foreach (GameObject child in go.Children().ToList()) Destroy(child);
				Engine.objects.Remove(go);
			}
			Component comp = o as Component;
			if (comp != null)
			{
				comp.gameObject.components.Remove(comp);
				Engine.behaviours.Remove(comp as Behaviour);
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.keep = true;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true, keep, prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			activeSelfFlag = value;
			if (value) foreach (GameObject go in Subtree()) Engine.Activate(go);
		}

		internal IEnumerable<GameObject> Children() { return Engine.objects.Where(o => o.transform.parent == transform); }
		internal IEnumerable<GameObject> Subtree() { yield return this; foreach (GameObject c in Children()) foreach (GameObject d in c.Subtree()) yield return d; }
		internal GameObject Root() { return transform.parent == null ? this : transform.parent.gameObject.Root(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (transform != null) Engine.Register(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		public void SendMessage(string message) { SendMessage(message, null); }
		public void SendMessage(string message, object value)
		{
			foreach (Component c in components.ToList()) if (c is MonoBehaviour) Engine.Invoke(c, message, value);
		}

		/// <summary>
		/// Only an exact name matches here, unlike Unity, which also accepts a slash-separated
		/// hierarchy path.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.ActiveObjects.FirstOrDefault(o => o.name == name);
		}

		/// <summary>
		/// The tag is not checked for being defined, unlike Unity, which throws for an unknown tag.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.ActiveObjects.Where(o => o.tag == tag).ToArray();
		}

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
	}

	public class Component : Object
	{
		internal bool awake;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string message) { gameObject.SendMessage(message); }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Behaviour : Component
	{
		internal bool started;
		public bool enabled = true;
		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class YieldInstruction { }
	public class Coroutine : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		class Timer { public MonoBehaviour owner; public string method; public IEnumerator routine; public double at; public float repeat; }
		static readonly List<Timer> timers = new List<Timer>();

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string method, float time) { timers.Add(new Timer { owner = this, method = method, at = Time.time + time, repeat = -1 }); }
		public void InvokeRepeating(string method, float time, float repeatRate) { timers.Add(new Timer { owner = this, method = method, at = Time.time + time, repeat = repeatRate }); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Resume(new Timer { owner = this, routine = routine });
			return new Coroutine();
		}

		static void Resume(Timer t)
		{
			if (!t.routine.MoveNext()) return;
			// Any yielded value other than WaitForSeconds, a Coroutine included, resumes with no
			// delay, unlike Unity, which waits for a yielded Coroutine to finish.
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.at = Time.time + (wait != null ? wait.seconds : 0);
			timers.Add(t);
		}

		/// <summary>Fires the invokes and resumes the coroutines that are due, on scaled time.</summary>
		internal static void RunScheduled()
		{
			timers.RemoveAll(t => !t.owner);
			foreach (Timer t in timers.ToList())
			{
				if (!t.owner || t.at > Time.time + 1e-3) continue;
				if (t.routine != null)
				{
					if (!t.owner.gameObject.activeInHierarchy) continue;
					timers.Remove(t);
					Resume(t);
					continue;
				}
				if (t.repeat < 0) timers.Remove(t);
				do { Engine.Invoke(t.owner, t.method, null); t.at += t.repeat; }
				while (t.repeat > 0 && t.owner && t.at <= Time.time + 1e-3);
			}
		}
	}
}
