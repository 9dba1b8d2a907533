// Stand-in for the Unity engine (not Unity's code): vectors, colours and maths.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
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

		public Vector3(float x, float y) : this(x, y, 0f)
		{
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

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Abs(float f) => System.Math.Abs(f);
		public static float Min(float a, float b) => a < b ? a : b;
		public static float Max(float a, float b) => a > b ? a : b;
		public static int Min(int a, int b) => a < b ? a : b;
		public static int Max(int a, int b) => a > b ? a : b;

		public static float Min(params float[] values)
		{
			// An empty array throws here. Unity's Mathf.Min returns 0 when given no values.
			float m = values[0];
			foreach (float v in values) m = v < m ? v : m;
			return m;
		}

		public static int Max(params int[] values)
		{
			// An empty array throws here. Unity's Mathf.Max returns 0 when given no values.
			int m = values[0];
			foreach (int v in values) m = v > m ? v : m;
			return m;
		}

		public static int FloorToInt(float f) => (int)System.Math.Floor(f);
		public static int CeilToInt(float f) => (int)System.Math.Ceiling(f);
		public static int RoundToInt(float f) => (int)System.Math.Round(f, System.MidpointRounding.ToEven);
		public static float Floor(float f) => (float)System.Math.Floor(f);
		public static float Round(float f) => (float)System.Math.Round(f, System.MidpointRounding.ToEven);
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
		public static float Pow(float f, float p) => (float)System.Math.Pow(f, p);
		public static float Cos(float f) => (float)System.Math.Cos(f);
		public static float Atan2(float y, float x) => (float)System.Math.Atan2(y, x);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>Fixes the sequence, for a repeatable run.</summary>
		internal static void InitState(int seed) => generator = new System.Random(seed);

		/// <summary>An int from min up to max, max left out.</summary>
		public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);

		/// <summary>A float from min to max, both in.</summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

		public static float value => (float)generator.NextDouble();
	}
}
