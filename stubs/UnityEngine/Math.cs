// Stand-in for the Unity engine: vectors, rotations, colours, rectangles and the maths helpers the scripts call.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return a * d; }
		public static Vector2 operator - (Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString () { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		// t fica entre 0 e 1, como na Unity
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion AngleAxis (float degrees, float ax, float ay, float az) {
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}
		// ordem da Unity: z, depois x, depois y
		public static Quaternion Euler (Vector3 e) {
			return AngleAxis(e.y, 0, 1, 0) * AngleAxis(e.x, 1, 0, 0) * AngleAxis(e.z, 0, 0, 1);
		}
		public static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Color32 {
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color (Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		/// <summary>
		/// Unity's Rect.ToString prints each value with two decimals, as "(x:0.00, y:0.00,
		/// width:120.00, height:120.00)"; this stub prints the floats as they are, as "(x:0, y:0,
		/// width:120, height:120)", and the GUI calls recorded in Engine.guiCalls use this shorter
		/// form.
		/// </summary>
		public override string ToString () { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public static class Mathf {
		public static float Abs (float f) { return Math.Abs(f); }
		// arredonda para o mais proximo (.5 para o par, como a Unity)
		public static int RoundToInt (float f) { return (int)Math.Round(f); }
		public static float Clamp01 (float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
	}

	public static class Random {
		internal static System.Random source = new System.Random();
		// limite superior excluido
		public static int Range (int min, int max) { return source.Next(min, max); }
	}
}
