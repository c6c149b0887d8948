// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members the game's
// scripts call, behaving as far as they rely on. Engine, at the bottom, is the host's side of it.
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

		/// <summary>
		/// Destroy takes effect at once here, removing the object with its children, or the
		/// component, before the next line runs. Unity waits until the current update loop ends. A
		/// destroyed object also doesn't compare equal to null here, as it does in Unity.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go)
				Engine.Remove (go);
			else if (obj is Component c)
				c.gameObject.components.Remove (c);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		public T[] GetComponentsInChildren<T> ()
		{
			if (!gameObject.activeInHierarchy)
				return new T [0];
			return gameObject.GetComponents<T> ().Concat (transform.children.SelectMany (c => c.GetComponentsInChildren<T> ())).ToArray ();
		}

		public void SendMessageUpwards (string message, object arg = null) => gameObject.SendMessageUpwards (message, arg);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) => Engine.Start (this, routine);

		/// <summary>
		/// In this stub the method runs at once through Engine.Send and the call returns null,
		/// whereas Unity returns a Coroutine for it.
		/// </summary>
		public Coroutine StartCoroutine (string methodName)
		{
			Engine.Send (this, methodName, null);
			return null;
		}

		public static void print (object message) => Console.WriteLine (message);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf => active;
		internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			active = value;
			Engine.Wake (this);
		}

		public T GetComponent<T> () => GetComponents<T> ().FirstOrDefault ();
		public T[] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public T AddComponent<T> () where T : Component, new ()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			Engine.Wake (this);
			return c;
		}

		public void SendMessage (string message, object arg = null)
		{
			if (!Receive (message, arg))
				MonoBehaviour.print ("SendMessage " + message + " has no receiver!");
		}

		public void SendMessageUpwards (string message, object arg = null)
		{
			bool received = false;
			for (var t = transform; t != null; t = t.parent)
				received |= t.gameObject.Receive (message, arg);
			if (!received)
				MonoBehaviour.print ("SendMessageUpwards " + message + " has no receiver!");
		}

		bool Receive (string message, object arg)
		{
			bool received = false;
			foreach (var mb in GetComponents<MonoBehaviour> ())
				received |= Engine.Send (mb, message, arg);
			return received;
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		public static GameObject FindWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);
	}

	/// <summary>World = parent + local by plain addition: no parent rotation or scale.</summary>
	public class Transform : Component
	{
		public Vector3 localPosition, localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get => parentTransform;
			// Setting parent here keeps the local position, so the world position moves with the
			// new parent. Unity's parent setter keeps the world position instead.
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 position {
			get => (parent?.position ?? default) + localPosition;
			set => localPosition = value - (parent?.position ?? default);
		}

		public Quaternion rotation {
			get => new Quaternion ((parent?.rotation.eulerAngles ?? default) + localEulerAngles);
			set => localEulerAngles = value.eulerAngles - (parent?.rotation.eulerAngles ?? default);
		}

		public int childCount => children.Count;
		public Transform GetChild (int index) => children [index];
		public void Rotate (float x, float y, float z) => localEulerAngles += new Vector3 (x, y, z);
	}

	/// <summary>
	/// As a record struct, == compares the three floats exactly, whereas Unity's Vector3 == treats
	/// nearly equal vectors as equal.
	/// </summary>
	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	/// <summary>Holds the Euler angles as they are.</summary>
	public record struct Quaternion (Vector3 eulerAngles)
	{
		public override string ToString () => eulerAngles.ToString ();
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color gray => new Color (0.5f, 0.5f, 0.5f, 1);
		public static Color white => new Color (1, 1, 1, 1);
		public override string ToString () => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public class Sprite : Object { }
	public class Material : Object { }
	public class Collider : Component { }
	public class LineRenderer : Behaviour { }

	public class SpriteRenderer : Behaviour
	{
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public string state;
		public void Play (string stateName) => state = stateName;
	}

	public record struct Ray (Vector3 origin, Vector3 direction);

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		/// <summary>Screen pixel (x, y) is world (x, y), looking down +z.</summary>
		public Ray ScreenPointToRay (Vector3 position) => new Ray (new Vector3 (position.x, position.y, transform.position.z), new Vector3 (0, 0, 1));
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider whose box (centre position, size localScale) holds the ray's x and y.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit.collider = Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Collider> ())
				.Where (c => Math.Abs (c.transform.position.x - ray.origin.x) <= c.transform.localScale.x / 2 && Math.Abs (c.transform.position.y - ray.origin.y) <= c.transform.localScale.y / 2)
				.OrderBy (c => c.transform.position.z).FirstOrDefault ();
			return hit.collider != null;
		}
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		internal static float scaledTime;
	}

	/// <summary>
	/// Values live only in Engine.Prefs for the current run, whereas Unity saves PlayerPrefs to
	/// disk. A missing key gives 0, as in Unity.
	/// </summary>
	public static class PlayerPrefs
	{
		public static int GetInt (string key) => Engine.Prefs.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => Engine.Prefs [key] = value;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode[] keys = new KeyCode [0];

		public static bool GetKeyDown (KeyCode key) => keys.Contains (key);
		/// <summary>
		/// GetKeyUp is true in the same frame as GetKeyDown for each key of the frame's input,
		/// whereas Unity reports it in the frame the key is released.
		/// </summary>
		public static bool GetKeyUp (KeyCode key) => keys.Contains (key);
		public static bool GetMouseButtonDown (int button) => button == 0 && mouseDown;
	}

	public enum RuntimePlatform { LinuxEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel => Engine.loaded;

		public static void LoadLevel (int index) => SceneManagement.SceneManager.LoadScene (index);
		public static void LoadLevel (string name) => SceneManagement.SceneManager.LoadScene (name);

		/// <summary>
		/// This stub only prints the link, whereas Unity opens it.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit");
			Engine.Quit = true;
		}
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawLine (Vector3 from, Vector3 to) => Console.WriteLine ($"Gizmos.DrawLine {from} {to} {color}");
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal float resumeAt;
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height) { }
	}

	public class HideInInspector : Attribute { }

	/// <summary>The host's side: the build list, scene loads, frames and the frame's input.</summary>
	public static class Engine
	{
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)> ();
		public static readonly SortedDictionary<string, int> Prefs = new SortedDictionary<string, int> ();
		public static bool Quit;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static int loaded = -1;
		internal static int? pending;
		static bool loading;
		static int frame;

		public static IEnumerable<GameObject> Objects => objects.ToList ();

		/// <summary>Replaces every object with the scene's, then wakes the active ones.</summary>
		public static void Load (int index)
		{
			objects.Clear ();
			routines.Clear ();
			pending = null;
			loaded = index;
			Console.WriteLine ("Loaded scene " + Scenes [index].name);
			loading = true;
			Scenes [index].build ();
			loading = false;
			foreach (var go in objects.ToList ())
				Wake (go);
		}

		public static void SetInput (Vector3 mousePosition, bool mouseDown, params KeyCode[] keys)
		{
			Input.mousePosition = mousePosition;
			Input.mouseDown = mouseDown;
			Input.keys = keys;
		}

		/// <summary>Start, Update, coroutines, LateUpdate, then a pending scene load; tells whether one was loaded.</summary>
		public static bool Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.scaledTime += Time.deltaTime;
			foreach (var mb in Live ().Where (mb => !mb.started)) {
				mb.started = true;
				Send (mb, "Start", null);
			}
			Broadcast ("Update");
			foreach (var co in routines.ToList ()) {
				if (!co.owner.gameObject.activeInHierarchy)
					routines.Remove (co);
				else if (co.frame < frame && Time.scaledTime >= co.resumeAt)
					Step (co);
			}
			Broadcast ("LateUpdate");
			SetInput (Input.mousePosition, false);
			if (pending == null)
				return false;
			Load (pending.Value);
			return true;
		}

		/// <summary>Sends a message to every started, enabled script of the active objects.</summary>
		public static void Broadcast (string message)
		{
			foreach (var mb in Live ().Where (mb => mb.started))
				Send (mb, message, null);
		}

		static List<MonoBehaviour> Live () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (mb => mb.enabled).ToList ();

		internal static void Wake (GameObject go)
		{
			if (loading || !go.activeInHierarchy)
				return;
			foreach (var mb in go.GetComponents<MonoBehaviour> ().Where (mb => !mb.awoken)) {
				mb.awoken = true;
				Send (mb, "Awake", null);
			}
			foreach (var child in go.transform.children.ToList ())
				Wake (child.gameObject);
		}

		internal static void Remove (GameObject go)
		{
			foreach (var child in go.transform.children.ToList ())
				Remove (child.gameObject);
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove (go);
		}

		/// <summary>Calls the script's method of that name, private ones too; one that returns IEnumerator runs as a coroutine.</summary>
		internal static bool Send (MonoBehaviour mb, string message, object arg)
		{
			var method = mb.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try {
				if (method.Invoke (mb, method.GetParameters ().Length == 0 ? null : new [] { arg }) is IEnumerator routine)
					Start (mb, routine);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
			return true;
		}

		internal static Coroutine Start (MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			routines.Add (co);
			Step (co);
			return co;
		}

		/// <summary>Runs to the next yield: null resumes next frame, WaitForSeconds after that much scaled time.</summary>
		static void Step (Coroutine co)
		{
			try {
				if (!co.routine.MoveNext ()) {
					routines.Remove (co);
					return;
				}
			} catch (Exception e) {
				Console.WriteLine (e);
				routines.Remove (co);
				return;
			}
			co.frame = frame;
			co.resumeAt = Time.scaledTime + (co.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
		}
	}
}
