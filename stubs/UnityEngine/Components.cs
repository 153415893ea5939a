// Stand-in for Unity's built-in components and assets that the scripts use.
namespace UnityEngine {

	// A box of size, centred on its object's position, that Physics.Raycast can hit.
	public class Collider : Component {
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Collider2D : Component {
	}

	public class Collision {
	}

	// Moves its object by velocity × Time.deltaTime each frame; no gravity, no collisions.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			isPlaying = clip != null;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class GUIText : Component {
		public string text;
	}

	public class TextMesh : Component {
		public string text;
	}

	// One screen pixel is one world unit in x and y; the ray looks along +z.
	public class Camera : Component {
		public static Camera main {
			get {
				GameObject found = Engine.objects.Find (o => o.activeSelf && o.tag == "MainCamera" && o.GetComponent<Camera> () != null);
				return found == null ? null : found.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = new Vector3 (position.x, position.y, transform.position.z) };
		}
	}
}
