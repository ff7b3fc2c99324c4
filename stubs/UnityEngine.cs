// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): a plain
// replacement that holds only the members the game's scripts call, and Engine, the frame loop that
// the host (the example or a test) drives in Unity's place. It renders and simulates nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The host's side of the engine: the objects of the loaded scene, the frame loop, coroutines,
	/// invokes, deferred destroys and scene loads.
	/// </summary>
	public static class Engine
	{
		/// <summary>
		/// Called with the scene's name once a load has taken effect; the host builds its objects here.
		/// </summary>
		public static Action<string> sceneBuilder;
		public static string sceneName;
		/// <summary>
		/// The build order, scene names by index, read from the game's EditorBuildSettings.txt.
		/// </summary>
		public static readonly string[] buildOrder = File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "EditorBuildSettings.txt"))
			.Select (l => l.Trim ()).Where (l => l.Length > 0).ToArray ();

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static string pendingScene;
		static readonly List<Timer> timers = new List<Timer> ();
		static double clock;

		class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double at;
		}

		/// <summary>
		/// Forgets every object, timer and load, and sets the clock and the input back to zero.
		/// </summary>
		public static void Reset ()
		{
			objects.Clear ();
			destroyQueue.Clear ();
			timers.Clear ();
			pendingScene = null;
			sceneName = null;
			clock = 0;
			Time.time = Time.deltaTime = 0;
			Input.Clear ();
			Input.mousePosition = default (Vector3);
		}

		/// <summary>
		/// One frame: Start for behaviours not yet started, Update, due invokes and coroutines, then
		/// the end of the frame (destroys, a scene load, the frame's input cleared).
		/// </summary>
		public static void Frame (float deltaTime = 1f / 60)
		{
			clock += deltaTime;
			Time.deltaTime = deltaTime;
			Time.time = (float) clock;
			foreach (MonoBehaviour b in Behaviours ()) {
				if (!b.started && Live (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.started && Live (b)) {
					Call (b, "Update");
				}
			}
			foreach (Timer t in timers.ToList ()) {
				if (t.at > clock + 1e-6 || !timers.Remove (t) || t.owner.gameObject.destroyed) {
					continue;
				}
				if (t.routine != null) {
					Step (t);
				} else {
					Call (t.owner, t.method);
				}
			}
			EndOfFrame ();
		}

		/// <summary>
		/// Runs frames for that many seconds of frame time.
		/// </summary>
		public static void Run (float seconds, float deltaTime = 1f / 60)
		{
			for (int i = (int) Math.Ceiling (seconds / deltaTime - 1e-3); i > 0; i--) {
				Frame (deltaTime);
			}
		}

		static void EndOfFrame ()
		{
			foreach (Object o in destroyQueue.ToList ()) {
				if (o is GameObject go) {
					foreach (GameObject d in objects.Where (x => x == go || x.transform.IsChildOf (go.transform)).ToList ()) {
						d.destroyed = true;
						objects.Remove (d);
					}
				} else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove (c);
				}
			}
			destroyQueue.Clear ();
			Input.Clear ();
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				foreach (GameObject go in objects.Where (o => !o.transform.root.gameObject.kept).ToList ()) {
					go.destroyed = true;
					objects.Remove (go);
				}
				timers.RemoveAll (t => t.owner.gameObject.destroyed);
				sceneName = name;
				Debug.Log ("Scene loaded: " + name);
				sceneBuilder?.Invoke (name);
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static bool Live (MonoBehaviour b)
		{
			return b.enabled && !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Step (new Timer { owner = owner, routine = routine });
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay)
		{
			timers.Add (new Timer { owner = owner, method = method, at = clock + delay });
		}

		/// <summary>
		/// Runs a coroutine to its next yield; a WaitForSeconds resumes it after that much frame time,
		/// anything else on the next frame.
		/// </summary>
		static void Step (Timer t)
		{
			if (t.routine.MoveNext ()) {
				t.at = clock + (t.routine.Current is WaitForSeconds w ? w.seconds : 0);
				timers.Add (t);
			}
		}

		/// <summary>
		/// Calls a method by name, private ones too; one that takes an argument gets arg. A name that no
		/// method has does nothing.
		/// </summary>
		internal static void Call (object target, string name, object arg = null)
		{
			for (Type type = target.GetType (); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (m => m.Name == name && m.GetParameters ().Length <= 1)
					.OrderBy (m => m.GetParameters ().Length == (arg == null ? 0 : 1) ? 0 : 1).FirstOrDefault ();
				if (method != null) {
					object[] args = method.GetParameters ().Length == 0 ? null : new[] { arg };
					method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
			}
		}
	}

	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the frame. Destroying null does nothing.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj != null) {
				Engine.destroyQueue.Add (obj);
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			(target as GameObject ?? ((Component) target).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			this.components.Add (transform);
			Engine.objects.Add (this);
			foreach (Type type in components) {
				AddComponent (type);
			}
		}

		public Transform transform { get; }

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// The first active object with exactly that name, or null.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T) AddComponent (typeof (T));
		}

		/// <summary>
		/// Adds first what the type's [RequireComponent] asks for and the object lacks.
		/// </summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent> (true)) {
				if (!components.Any (c => required.type.IsInstanceOfType (c))) {
					AddComponent (required.type);
				}
			}
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name on each of the object's behaviours, private ones too.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) {
				Engine.Call (b, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	/// <summary>
	/// A child's position is its parent's position plus its localPosition; parents' scale and
	/// rotation are not applied.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}

		public Transform root {
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public bool IsChildOf (Transform ancestor)
		{
			return this == ancestor || (parentTransform != null && parentTransform.IsChildOf (ancestor));
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield at once; the frame loop resumes it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent (Type type)
		{
			this.type = type;
		}
	}

	public sealed class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one {
			get { return new Vector3 (1, 1, 1); }
		}

		public float magnitude {
			get { return (float) Math.Sqrt (x * x + y * y + z * z); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		/// <summary>
		/// Approximate, as in the engine: closer than 1e-5 counts as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude < 1e-5f;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 v && x == v.x && y == v.y && z == v.z;
		}

		public override int GetHashCode ()
		{
			return HashCode.Combine (x, y, z);
		}

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>
	/// What the host sets for the frame; keys and buttons pressed or released are cleared at its end.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int> ();
		public static readonly HashSet<int> mouseButtonsUp = new HashSet<int> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return mouseButtonsDown.Contains (button);
		}

		public static bool GetMouseButtonUp (int button)
		{
			return mouseButtonsUp.Contains (button);
		}

		internal static void Clear ()
		{
			keysDown.Clear ();
			mouseButtonsDown.Clear ();
			mouseButtonsUp.Clear ();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	/// <summary>
	/// Levels are indices into the build order; an index outside it loads nothing.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel {
			get { return Array.IndexOf (Engine.buildOrder, Engine.sceneName); }
		}

		public static void LoadLevel (int index)
		{
			if (index >= 0 && index < Engine.buildOrder.Length) {
				SceneManagement.SceneManager.LoadScene (Engine.buildOrder[index]);
			}
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float) random.NextDouble () * (max - min);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class Camera : Behaviour
	{
		public float aspect = 16f / 9;

		/// <summary>
		/// The scene's first active camera.
		/// </summary>
		public static Camera main {
			get { return Engine.objects.Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		/// <summary>
		/// Screen and world map 1:1.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color = new Color (1, 1, 1);
		public int sortingOrder;
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
	}

	/// <summary>
	/// What OnCollisionEnter receives; the host's physics makes it.
	/// </summary>
	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision (GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>
		/// Kept between 0 and 1, as in the engine.
		/// </summary>
		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0, 1); }
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		/// <summary>
		/// Takes effect at the end of the frame: every object not kept by DontDestroyOnLoad goes, and
		/// the host builds the new scene.
		/// </summary>
		public static void LoadScene (string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			Engine.pendingScene = sceneName;
		}
	}
}
