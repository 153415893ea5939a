// Stand-in for Unity's value types: Vector2, Vector3, Rect, Ray, RaycastHit, Touch and TouchPhase.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 v, float d) {
			return new Vector3 (v.x * d, v.y * d, v.z * d);
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	// Every ray looks along +z.
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	/// <summary>
	/// Only Moved exists in this stub, whereas Unity's TouchPhase also has Began, Stationary, Ended
	/// and Canceled.
	/// </summary>
	public enum TouchPhase { Moved }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}
}
