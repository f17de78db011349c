/*
 * Stand-in for the Unity engine's physics and camera (UnityEngine). A collider is an upright box
 * of a size around its object; there are no rigid bodies and nothing falls by itself. The camera
 * is orthographic: a screen point becomes a ray along +z from the camera, moved by the point's
 * offset from the screen centre in a view 10 units tall.
 */
using System;

namespace UnityEngine {

	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps (Collider other) {
			Vector3 apart = other.transform.position - transform.position;
			for (int axis = 0; axis < 3; axis++) {
				if (Math.Abs(apart[axis]) >= (size[axis] + other.size[axis]) / 2) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// How far along the ray it enters the box, or -1 when it misses or the box holds its origin.
		/// </summary>
		internal float Entry (Vector3 origin, Vector3 direction) {
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++) {
				float low = transform.position[axis] - size[axis] / 2 - origin[axis];
				float high = transform.position[axis] + size[axis] / 2 - origin[axis];
				if (direction[axis] == 0) {
					if (low > 0 || high < 0) {
						return -1;
					}
					continue;
				}
				float first = low / direction[axis];
				float second = high / direction[axis];
				near = Math.Max(near, Math.Min(first, second));
				far = Math.Min(far, Math.Max(first, second));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public static class Physics {
		/// <summary>
		/// The nearest collider that the ray enters within the distance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			Vector3 unit = direction.normalized;
			foreach (Collider collider in Engine.Live<Collider>()) {
				float distance = collider.Entry(origin, unit);
				if (distance >= 0 && distance <= nearest) {
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);
		}
	}

	public class Camera : Component {
		/// <summary>
		/// The camera of the object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			float unitsPerPixel = 10f / Screen.height;
			Vector3 offset = new Vector3((position.x - Screen.width / 2f) * unitsPerPixel, (position.y - Screen.height / 2f) * unitsPerPixel, 0);
			return new Ray(transform.position + offset, Vector3.forward);
		}
	}
}
