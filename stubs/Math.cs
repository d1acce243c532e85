// Stand-in for the Unity engine: the vector, rotation and number types that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 up = new Vector3 (0, 1, 0);
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);
		public static readonly Vector3 left = new Vector3 (-1, 0, 0);

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public Vector3 normalized {
			// Unity returns a zero vector for lengths below 1e-5; here only an exact zero length
			// is left as it is, and any other length is scaled to 1.
			get { return magnitude > 0 ? this / magnitude : this; }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a) {
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator / (Vector3 a, float d) {
			return new Vector3 (a.x / d, a.y / d, a.z / d);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector4 operator * (Vector4 a, float d) {
			return new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			Vector3 n = axis.normalized;
			float half = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin (half);
			return new Quaternion (n.x * s, n.y * s, n.z * s, (float)Math.Cos (half));
		}

		// Turns +z to forward, keeping the world's up above it.
		public static Quaternion LookRotation (Vector3 forward) {
			Vector3 f = forward.normalized;
			float yaw = (float)Math.Atan2 (f.x, f.z), pitch = -(float)Math.Asin (f.y);
			return AngleAxis (yaw * Mathf.Rad2Deg, Vector3.up) * AngleAxis (pitch * Mathf.Rad2Deg, new Vector3 (1, 0, 0));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2;
			return v + t * q.w + Cross (u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	// Nothing is drawn, so the GUI matrix keeps nothing.
	public struct Matrix4x4 {
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			return new Matrix4x4 ();
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)Math.PI / 180, Rad2Deg = 180 / (float)Math.PI;

		public static float Abs (float f) {
			return Math.Abs (f);
		}

		public static int RoundToInt (float f) {
			return (int)Math.Round (f);
		}

		public static float Repeat (float t, float length) {
			// Unlike Unity's Mathf.Repeat, the result is not clamped to the range 0 to length.
			return t - (float)Math.Floor (t / length) * length;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static readonly Color white = new Color (1, 1, 1), black = new Color (0, 0, 0),
			red = new Color (1, 0, 0), green = new Color (0, 1, 0), blue = new Color (0, 0, 1),
			yellow = new Color (1, 0.92f, 0.016f), cyan = new Color (0, 1, 1), magenta = new Color (1, 0, 1),
			gray = new Color (0.5f, 0.5f, 0.5f);
	}
}
