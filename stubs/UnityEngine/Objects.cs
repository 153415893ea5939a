// Stand-in for Unity's scene objects: Object, Component, Behaviour, MonoBehaviour, GameObject and
// Transform, with only the members that the scripts, the host and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// Takes the object out of the scene.
		public static void Destroy (Object obj) {
			Engine.objects.Remove (obj as GameObject);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Console.WriteLine (message);
		}

		// Nothing here starts an Invoke, so there is never one to cancel.
		public void CancelInvoke (string methodName) {
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform;
		public string tag = "Untagged";
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			Engine.Call (component, "Awake", null);
			return component;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public void SetActive (bool value) {
			active = value;
		}

		public bool activeSelf { get { return active; } }

		// Calls the method of that name on every component that has one.
		public void SendMessage (string methodName, object value) {
			bool received = false;
			foreach (Component component in components.ToArray ())
				received |= Engine.Call (component, methodName, value);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		// The first active object in the scene with that name, or null.
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}
	}

	// No parents, rotation or scale: local and world space are the same.
	public class Transform : Component {
		public Vector3 position;

		public Vector3 localPosition { get { return position; } }

		public void Translate (Vector3 translation) {
			position = new Vector3 (position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}

		public void Translate (float x, float y, float z) {
			Translate (new Vector3 (x, y, z));
		}
	}
}
