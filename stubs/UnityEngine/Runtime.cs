// Stand-in for Unity's runtime: Screen, Time, Input, Physics, GUI, PlayerPrefs, Application, Debug,
// and Engine, the frame loop that Unity itself runs. The host feeds the input and loads the levels.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public static class Input {
		public static Vector3 mousePosition;
		// Fed by the host for one frame; the frame loop clears them.
		public static bool mouseButtonDown;
		public static bool mouseButtonUp;
		public static string keyDown;
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseButtonDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && mouseButtonUp;
		}

		public static bool GetKeyDown (string name) {
			return name == keyDown;
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches [index];
		}
	}

	public static class Physics {
		// Hits the nearest active object whose Collider box holds the ray's x and y.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			foreach (GameObject o in Engine.objects) {
				Collider collider = o.GetComponent<Collider> ();
				Vector3 p = o.transform.position;
				if (o.activeSelf && collider != null && p.z >= ray.origin.z
					&& Math.Abs (ray.origin.x - p.x) <= collider.size.x / 2 && Math.Abs (ray.origin.y - p.y) <= collider.size.y / 2
					&& (hitInfo.collider == null || p.z < hitInfo.collider.transform.position.z))
					hitInfo.collider = collider;
			}
			return hitInfo.collider != null;
		}
	}

	public static class GUI {
		// True in the frame in which mouse button 0 goes up inside position; GUI y counts down from the top.
		public static bool Button (Rect position, string text) {
			return Input.mouseButtonUp && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	// What the scripts ask of the application is kept for the host to carry out.
	public static class Application {
		public static string levelToLoad;
		public static string loadedLevelName;
		public static bool quitting;
		public static string openedURL;

		public static void LoadLevel (string name) {
			levelToLoad = name;
		}

		public static void Quit () {
			quitting = true;
		}

		public static void OpenURL (string url) {
			openedURL = url;
		}
	}

	public static class Debug {
		public static void LogError (object message) {
			Console.WriteLine (message);
		}
	}

	// The live objects of the loaded scene and the frame loop that runs their scripts.
	public static class Engine {
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject> ();

		public static void Frame () {
			foreach (Component c in Live ())
				if (!c.started) {
					c.started = true;
					Call (c, "Start", null);
				}
			foreach (Component c in Live ())
				if (c.started)
					Call (c, "Update", null);
			foreach (Component c in Live ())
				if (c is Rigidbody2D body)
					c.transform.Translate ((Vector3) body.velocity * Time.deltaTime);
			foreach (Component c in Live ())
				if (c.started)
					Call (c, "OnGUI", null);
			Input.mouseButtonDown = false;
			Input.mouseButtonUp = false;
			Input.keyDown = null;
			Input.touches = new Touch[0];
		}

		// The components of the active objects still in the scene, each checked when its turn comes.
		static IEnumerable<Component> Live () {
			foreach (GameObject o in objects.ToArray ())
				foreach (Component c in o.components.ToArray ())
					if (o.activeSelf && objects.Contains (o))
						yield return c;
		}

		// Calls a script's method by name, private ones too, as the engine finds them.
		internal static bool Call (Component target, string methodName, object value) {
			MethodInfo method = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new object[] { value }, null);
			return true;
		}
	}
}
