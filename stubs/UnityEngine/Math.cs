// Stand-in for the Unity engine's vectors, rotation, Mathf and Random.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.x - b.x, a.y - b.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		// 度で Z、X、Y の順に回す回転
		public static Quaternion Euler (float x, float y, float z)
		{
			double r = Math.PI / 360;
			double cx = Math.Cos (x * r), sx = Math.Sin (x * r);
			double cy = Math.Cos (y * r), sy = Math.Sin (y * r);
			double cz = Math.Cos (z * r), sz = Math.Sin (z * r);
			return new Quaternion {
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}
	}

	public static class Mathf {
		public static int FloorToInt (float f)
		{
			return (int)Math.Floor (f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// 同じ seed なら同じ並びになる
		public static int seed { set { random = new System.Random (value); } }

		// max は含まない
		public static int Range (int min, int max)
		{
			// Only the int form exists here; Unity's float Range includes max.
			return random.Next (min, max);
		}
	}
}
