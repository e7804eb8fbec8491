// Stand-in for the Unity engine's math types (UnityEngine): vectors, rotations, colours, Mathf,
// Random and AnimationCurve, with the math the game's scripts rely on.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Has no arithmetic operators, unlike Unity's Vector2.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		/// <summary>
		/// Rotation by z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return AxisAngle(0f, 1f, 0f, y) * AxisAngle(1f, 0f, 0f, x) * AxisAngle(0f, 0f, 1f, z);
		}

		private static Quaternion AxisAngle(float ax, float ay, float az, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad * 0.5f;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var r = q * new Quaternion(v.x, v.y, v.z, 0f) * q.Inverse();
			return new Vector3(r.x, r.y, r.z);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);

		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }

		private static readonly int[] s_permutation = BuildPermutation();

		private static int[] BuildPermutation()
		{
			var table = new int[512];
			// The fixed seed gives the same table on every run, but not Unity's, so noise values
			// differ from Unity's for the same inputs.
			var random = new System.Random(1);
			for (int i = 0; i < 256; i++)
				table[i] = i;
			for (int i = 255; i > 0; i--)
			{
				int j = random.Next(i + 1);
				int t = table[i];
				table[i] = table[j];
				table[j] = t;
			}
			Array.Copy(table, 0, table, 256, 256);
			return table;
		}

		/// <summary>
		/// Two-dimensional gradient noise in 0..1: gradients on the integer lattice, blended with
		/// a quintic fade.
		/// </summary>
		public static float PerlinNoise(float x, float y)
		{
			int xi = FloorToInt(x), yi = FloorToInt(y);
			float xf = x - xi, yf = y - yi;
			xi &= 255;
			yi &= 255;
			float u = Fade(xf), v = Fade(yf);
			float n00 = Gradient(s_permutation[s_permutation[xi] + yi], xf, yf);
			float n10 = Gradient(s_permutation[s_permutation[xi + 1] + yi], xf - 1f, yf);
			float n01 = Gradient(s_permutation[s_permutation[xi] + yi + 1], xf, yf - 1f);
			float n11 = Gradient(s_permutation[s_permutation[xi + 1] + yi + 1], xf - 1f, yf - 1f);
			float n = Lerp(Lerp(n00, n10, u), Lerp(n01, n11, u), v);
			// Clamped to 0..1 here, whereas Unity's PerlinNoise may return values slightly below 0
			// or above 1.
			return Clamp01(n * 0.5f + 0.5f);
		}

		private static float Fade(float t)
		{
			return t * t * t * (t * (t * 6f - 15f) + 10f);
		}

		private static float Gradient(int hash, float x, float y)
		{
			switch (hash & 7)
			{
			case 0: return x + y;
			case 1: return -x + y;
			case 2: return x - y;
			case 3: return -x - y;
			case 4: return x;
			case 5: return -x;
			case 6: return y;
			default: return -y;
			}
		}
	}

	public static class Random
	{
		/// <summary>
		/// Seeded from the clock, with no way to reseed, unlike Unity's Random, which InitState can
		/// seed for repeatable sequences.
		/// </summary>
		private static readonly System.Random s_random = new System.Random();

		/// <summary>
		/// Both ends included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)s_random.NextDouble() * (max - min);
		}

		/// <summary>
		/// The maximum excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max > min ? s_random.Next(min, max) : min;
		}

		/// <summary>
		/// A uniformly random unit rotation.
		/// </summary>
		public static Quaternion rotation
		{
			get
			{
				double u1 = s_random.NextDouble(), u2 = s_random.NextDouble() * 2 * Math.PI, u3 = s_random.NextDouble() * 2 * Math.PI;
				double a = Math.Sqrt(1 - u1), b = Math.Sqrt(u1);
				return new Quaternion((float)(a * Math.Sin(u2)), (float)(a * Math.Cos(u2)), (float)(b * Math.Sin(u3)), (float)(b * Math.Cos(u3)));
			}
		}
	}

	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	/// <summary>
	/// Only stores keys and smooths tangents; unlike Unity's curve, it has no Evaluate, so nothing
	/// here samples the curve.
	/// </summary>
	public class AnimationCurve
	{
		private readonly Keyframe[] m_keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			m_keys = (Keyframe[])keys.Clone();
		}

		public Keyframe[] keys { get { return (Keyframe[])m_keys.Clone(); } }

		/// <summary>
		/// Sets both tangents of a key to one slope between the slopes to its neighbours: their
		/// mean at weight 0, the incoming one at -1, the outgoing one at 1.
		/// </summary>
		public void SmoothTangents(int index, float weight)
		{
			Keyframe key = m_keys[index];
			float inSlope = index > 0 ? (key.value - m_keys[index - 1].value) / (key.time - m_keys[index - 1].time) : 0f;
			float outSlope = index < m_keys.Length - 1 ? (m_keys[index + 1].value - key.value) / (m_keys[index + 1].time - key.time) : 0f;
			float slope = Mathf.Lerp(inSlope, outSlope, (weight + 1f) * 0.5f);
			m_keys[index].inTangent = slope;
			m_keys[index].outTangent = slope;
		}
	}
}
