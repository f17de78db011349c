/*
 * Stand-in for the Unity engine's math types (UnityEngine): vectors, quaternions, rectangles,
 * colours, Mathf, Random and Time, with the members that the scripts call.
 */
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		internal Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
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

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }

		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		internal float magnitude { get { return (float) Math.Sqrt(x * x + y * y + z * z); } }
		/// <summary>
		/// A zero vector gives non-finite components in this stub, unlike Unity, which gives the
		/// zero vector when the length is near zero.
		/// </summary>
		internal Vector3 normalized { get { return this * (1 / magnitude); } }

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 Lerp (Vector3 from, Vector3 to, float t) {
			return from + (to - from) * Math.Clamp(t, 0, 1);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		internal Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>
		/// Degrees about z, then x, then y, as the engine applies them.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z) {
			return About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);
		}

		static Quaternion About (float ax, float ay, float az, float degrees) {
			double half = degrees * Math.PI / 360;
			float sin = (float) Math.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, (float) Math.Cos(half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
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

		internal bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		internal Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Mathf {
		public static float MoveTowards (float current, float target, float maxDelta) {
			return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
		}

		public static int RoundToInt (float f) {
			return (int) Math.Round(f);
		}

		public static float Round (float f) {
			return (float) Math.Round(f);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// From min up to max, max excluded.
		/// </summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next(min, max);
		}

		/// <summary>
		/// Between min and max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (max - min) * (float) random.NextDouble();
		}
	}

	/// <summary>
	/// deltaTime is a writable field that stays at a fixed step in this stub, unlike Unity, where
	/// it is a read-only value measured from the last frame.
	/// </summary>
	public static class Time {
		/// <summary>
		/// The host's step, in seconds.
		/// </summary>
		public static float deltaTime = 1f / 30;
	}
}
