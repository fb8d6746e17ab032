// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: game objects with names, tags,
// a parent, active state and components, Unity's order of messages, frames, coroutines, Destroy at
// the end of the frame and a plain rigidbody. Nothing is drawn and no collision is detected: the
// host builds the scenes, runs the frames and reports triggers and collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>
		/// Destroy on a component only adds it to doomed, and Frame kills only game objects, so the
		/// component stays. Unity instead removes the component at the end of the frame.
		/// </summary>
		public static void Destroy(Object o) { if (o) Engine.doomed.Add(o); }

		public static void DontDestroyOnLoad(Object o) { ((o as Component)?.gameObject ?? (GameObject)o).keep = true; }

		public static Object Instantiate(Object original) { return Instantiate(original, ((GameObject)original).transform.position, Quaternion.identity); }

		/// <summary>
		/// The rotation argument is ignored and the copy keeps the original's euler angles, unlike
		/// Unity, which gives the clone that rotation. The cast also lets only game objects be
		/// copied, where Unity clones any object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			Engine.Wake(copy);
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool keep;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.all.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy && !Engine.loading)
			{
				if (value) Engine.Wake(this); else Engine.Sleep(this, false);
			}
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(c => c); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Engine.Tree(this).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy && !Engine.loading) Engine.Wake(this);
			return c;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(b, methodName, value);
		}

		/// <summary>
		/// Only an exact name matches here, unlike Unity, where a name containing '/' is read as a
		/// path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.all.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }

		public static GameObject FindWithTag(string tag) { return Engine.all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components.Skip(1)) copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }

		internal virtual Component CopyTo(GameObject g)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, onEnabled, started;

		public static void print(object message) { Console.WriteLine(message); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			Coroutine c = new Coroutine { owner = this, routine = (IEnumerator)Engine.Call(this, methodName, value) };
			Engine.routines.Add(c);
			Engine.Step(c);
			return c;
		}

		public void StopAllCoroutines() { foreach (Coroutine c in Engine.routines) if (c.owner == this) c.done = true; }

		/// <summary>
		/// Empty in this stub; Unity cancels every pending Invoke on this behaviour.
		/// </summary>
		public void CancelInvoke() { }

		internal override Component CopyTo(GameObject g)
		{
			MonoBehaviour b = (MonoBehaviour)base.CopyTo(g);
			b.awake = b.onEnabled = b.started = false;
			return b;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Coroutine inner;
		internal float until;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}

		public Vector3 position
		{
			// Only the parents' local offsets are added, unlike Unity, which also applies each
			// parent's rotation and scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 forward
		{
			get
			{
				double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
			set
			{
				Vector3 v = value.normalized;
				eulerAngles = new Vector3((float)(-Math.Asin(v.y) * 180 / Math.PI), (float)(Math.Atan2(v.x, v.z) * 180 / Math.PI), eulerAngles.z);
			}
		}
	}

	/// <summary>Moves by its velocity each frame, slowed by its drag; a force acts over one 0.02 s step.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public float mass = 1;
		public float drag;

		public void AddForce(Vector3 force) { if (!isKinematic) velocity += force / mass * 0.02f; }

		/// <summary>
		/// No gravity acts here, unlike Unity, where a rigidbody with useGravity, on by default,
		/// falls every physics step.
		/// </summary>
		internal void Move(float dt)
		{
			if (isKinematic) return;
			transform.position += velocity * dt;
			velocity *= Math.Max(0, 1 - drag * dt);
		}
	}

	public class Collider : Behaviour { }

	public class Collision
	{
		public Collider collider;
	}

	public class MeshRenderer : Behaviour { }

	public class InteractiveCloth : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip has
		/// finished.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>
	/// The engine's loop: the host names the scene builder, loads a scene and runs the frames.
	/// </summary>
	public static class Engine
	{
		public const float step = 0.02f;
		public static Action<string> Scenes;
		public static bool quit;
		internal static bool loading;
		internal static string pendingLevel;
		internal static List<GameObject> all = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<Action> later = new List<Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Replaces every object that is not kept on load with the named scene, built by Scenes.</summary>
		public static void Load(string scene)
		{
			foreach (GameObject g in all.Where(g => g.transform.parent == null && !g.keep).ToArray()) Kill(g);
			Application.loadedLevelName = scene;
			int first = all.Count;
			loading = true;
			Scenes(scene);
			loading = false;
			foreach (GameObject g in all.Skip(first).Where(g => g.transform.parent == null).ToArray()) Wake(g);
		}

		/// <summary>One frame of 0.02 s: answers due, Start, Update, coroutines, tweens, bodies, then destroys and a load.</summary>
		public static void Frame()
		{
			foreach (Action a in later.ToArray()) { later.Remove(a); a(); }
			foreach (MonoBehaviour b in Live().Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live().Where(b => b.started)) Call(b, "Update");
			Time.time += Time.deltaTime;
			foreach (Coroutine c in routines.ToArray())
			{
				if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
				if (!c.done && (c.inner == null || c.inner.done) && Time.time >= c.until) Step(c);
			}
			routines.RemoveAll(c => c.done);
			Holoville.HOTween.HOTween.Update(Time.deltaTime, step);
			foreach (Rigidbody r in Object.FindObjectsOfType<Rigidbody>()) r.Move(Time.deltaTime);
			foreach (GameObject g in doomed.OfType<GameObject>().ToArray()) Kill(g);
			doomed.Clear();
			Input.EndFrame();
			if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; Load(level); }
		}

		static List<MonoBehaviour> Live() { return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled).ToList(); }

		internal static IEnumerable<GameObject> Tree(GameObject g) { return new[] { g }.Concat(g.transform.children.ToArray().SelectMany(t => Tree(t.gameObject))); }

		/// <summary>Awake and OnEnable for what has just become active in the hierarchy.</summary>
		internal static void Wake(GameObject root)
		{
			foreach (GameObject g in Tree(root))
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!g.activeInHierarchy) break;
					if (!b.awake) { b.awake = true; Call(b, "Awake"); }
					if (b.enabled && !b.onEnabled && g.activeInHierarchy) { b.onEnabled = true; Call(b, "OnEnable"); }
				}
			}
		}

		/// <summary>OnDisable for what leaves the hierarchy, and OnDestroy too when it is destroyed.</summary>
		internal static void Sleep(GameObject root, bool destroy)
		{
			foreach (GameObject g in Tree(root))
			{
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
					if (destroy && b.awake) Call(b, "OnDestroy");
				}
				if (destroy) foreach (Component c in g.components) c.destroyed = true;
			}
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			Sleep(g, true);
			foreach (GameObject d in Tree(g).ToArray()) { d.destroyed = true; all.Remove(d); }
			g.transform.parent = null;
		}

		internal static void Step(Coroutine c)
		{
			if (c.routine == null || !c.routine.MoveNext()) { c.done = true; return; }
			c.until = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			c.inner = c.routine.Current as Coroutine;
		}

		/// <summary>Calls a Unity message by name, as the engine does; an exception is printed and play goes on.</summary>
		internal static object Call(MonoBehaviour b, string name, object value = null)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
			{
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (m == null) return null;
			try
			{
				return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + " in " + b.GetType().Name + "." + name + ": " + e.Message);
				return null;
			}
		}
	}
}
