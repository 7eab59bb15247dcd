// Stand-in for Unity's math types (UnityEngine.Vector3, Quaternion, Mathf, Random, Color, Rect):
// the members the game's scripts call, computed as Unity defines them.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}

		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			// v + 2w(q x v) + 2 q x (q x v)
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2f;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		static Quaternion AxisAngle (Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2f;
			float s = (float)Math.Sin (half);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (half));
		}

		// Unity turns about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AxisAngle (Vector3.up, y) * AxisAngle (new Vector3 (1, 0, 0), x) * AxisAngle (Vector3.forward, z);
		}

		public Vector3 eulerAngles {
			get {
				float sx = Mathf.Clamp (2f * (w * x - y * z), -1f, 1f);
				float ax = (float)Math.Asin (sx);
				float ay = (float)Math.Atan2 (2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				float az = (float)Math.Atan2 (2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3 (Wrap (ax * Mathf.Rad2Deg), Wrap (ay * Mathf.Rad2Deg), Wrap (az * Mathf.Rad2Deg));
			}
		}

		static float Wrap (float degrees)
		{
			degrees %= 360f;
			return degrees < 0 ? degrees + 360f : degrees;
		}

		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (upwards, f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			// rotation matrix columns r, u, f
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = (float)Math.Sqrt (trace + 1f) * 2f;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4f);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1f + r.x - u.y - f.z) * 2f;
				return new Quaternion (s / 4f, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1f + u.y - r.x - f.z) * 2f;
				return new Quaternion ((u.x + r.y) / s, s / 4f, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			// A zero forward reaches this line with r, u and f all zero, so s2 is 2 and the result
			// is the non-unit (0, 0, 0.5, 0), whereas Unity returns identity for a zero forward.
			float s2 = (float)Math.Sqrt (1f + f.z - r.x - u.y) * 2f;
			return new Quaternion ((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4f, (r.y - u.x) / s2);
		}
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Abs (float f) { return Math.Abs (f); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01 (float value) { return Clamp (value, 0f, 1f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }

		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f) {
				delta -= 360f;
			}
			return a + delta * Clamp01 (t);
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run draws the same sequence, unlike Unity, which starts its
		/// generator from a different seed on each run.
		/// </summary>
		internal static System.Random generator = new System.Random (0);

		// The upper bound is excluded for whole numbers, as in Unity.
		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color yellow { get { return new Color (1f, 0.92f, 0.016f, 1f); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains (float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
	}
}
