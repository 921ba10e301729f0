// Stand-in for the Unity engine (UnityEngine): objects, components, transforms, time and a frame loop that a console
// host drives through EngineHost. Nothing is rendered and there is no physics step; it is not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in EngineHost.objects.ToArray ())
				if (go.activeInHierarchy) {
					T found = go.GetComponent<T> ();
					if (found != null)
						return found;
				}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform ();
			Attach (transform);
			EngineHost.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Awake waits for the next EngineHost.Frame here, while Unity calls Awake inside
		/// AddComponent when the object is active; OnEnable is never called in this stub.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			Attach (component);
			if (component is MonoBehaviour behaviour)
				EngineHost.behaviours.Add (behaviour);
			return component;
		}

		void Attach (Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add (component);
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default (T);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in EngineHost.objects.ToArray ())
				if (go.activeInHierarchy && go.tag == tag)
					return go;
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectWithTag (tag);
		}

		/// <summary>
		/// A message that no component answers is silently dropped, unlike Unity's default for
		/// SendMessage, which logs an error when there is no receiver.
		/// </summary>
		public void SendMessage (string method, object value)
		{
			foreach (Component component in components.ToArray ())
				if (component is MonoBehaviour behaviour)
					EngineHost.Call (behaviour, method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: switching it calls no OnEnable or OnDisable, which Unity does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			EngineHost.coroutines.Add (coroutine);
			EngineHost.Step (coroutine);
			return coroutine;
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		Quaternion local = Quaternion.identity;

		public Transform parent { get { return parentTransform; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			if (index < 0 || index >= children.Count)
				throw new ArgumentOutOfRangeException (nameof (index), "Transform child out of bounds");
			return children [index];
		}

		public Quaternion localRotation {
			get { return local; }
			set { local = value.Normalized (); }
		}

		public Vector3 position {
			// Scale is not modelled: world position and rotation use only the parents' rotation
			// and position, while Unity also applies the parents' scale.
			get { return parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? local : parentTransform.rotation * local; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		public void SetParent (Transform newParent)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add (this);
			position = worldPosition;
			rotation = worldRotation;
		}

		public void LookAt (Transform target)
		{
			rotation = Quaternion.LookRotation (target.position - position);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = local * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)now; } }
		public static float timeScale = 1f;
	}

	/// <summary>The host's part, not Unity's: runs one frame of the scene, or clears everything.</summary>
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static string pendingScene;
		static int frameCount;

		public static void Frame (float seconds)
		{
			frameCount++;
			if (pendingScene != null) {
				SceneManagement.SceneManager.active = pendingScene;
				pendingScene = null;
				DestroyAll ();
			}
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			for (int i = 0; i < behaviours.Count; i++)
				if (!behaviours [i].awoken && behaviours [i].gameObject.activeInHierarchy) {
					behaviours [i].awoken = true;
					Call (behaviours [i], "Awake", null);
				}
			for (int i = 0; i < behaviours.Count; i++)
				if (behaviours [i].awoken && !behaviours [i].started && Runs (behaviours [i])) {
					behaviours [i].started = true;
					Call (behaviours [i], "Start", null);
				}
			// FixedUpdate runs exactly once per frame, before Update, whatever the frame's length;
			// Unity runs it on a fixed timestep, zero or more times a frame.
			Run ("FixedUpdate");
			Run ("Update");
			foreach (Coroutine coroutine in coroutines.ToArray ()) {
				if (!coroutine.owner.gameObject.activeInHierarchy)
					coroutine.done = true;
				else if (!coroutine.done && coroutine.frame < frameCount && Time.now >= coroutine.resumeAt - 1e-5)
					Step (coroutine);
			}
			coroutines.RemoveAll (c => c.done);
			Run ("LateUpdate");
		}

		public static void Reset ()
		{
			DestroyAll ();
			pendingScene = null;
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1f;
		}

		/// <summary>
		/// Scene loads destroy every object with no OnDestroy calls, which Unity makes, and there
		/// is no way to keep an object across scenes.
		/// </summary>
		static void DestroyAll ()
		{
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component component in go.components)
					component.destroyed = true;
			}
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
		}

		static bool Runs (MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		static void Run (string message)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (behaviour.started && Runs (behaviour))
					Call (behaviour, message, null);
		}

		internal static void Step (Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext ()) {
				coroutine.done = true;
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = Time.now + (wait == null ? 0 : wait.seconds);
			coroutine.frame = frameCount;
		}

		static readonly Dictionary<(Type, string, bool), MethodInfo> messages = new Dictionary<(Type, string, bool), MethodInfo> ();

		internal static void Call (MonoBehaviour behaviour, string method, object value)
		{
			var key = (behaviour.GetType (), method, value != null);
			MethodInfo found;
			if (!messages.TryGetValue (key, out found))
				messages [key] = found = Find (key.Item1, method, value != null);
			if (found == null)
				return;
			try {
				found.Invoke (behaviour, found.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}

		static MethodInfo Find (Type type, string method, bool withValue)
		{
			for (; type != null; type = type.BaseType)
				foreach (MethodInfo info in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (info.Name == method && (info.GetParameters ().Length == 0 || (withValue && info.GetParameters ().Length == 1)))
						return info;
			return null;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute (float min, float max)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute (string tooltip)
		{
		}
	}
}
