// A plain stand-in for the Unity engine's vector maths, not the engine itself: the members that
// the game's scripts call, worked out with System.Numerics.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }

		internal N.Vector3 n => new N.Vector3(x, y, z);

		public static Vector3 right => new Vector3(1, 0, 0);

		/// <summary>Length one, or zero for a vector too short to have a direction.</summary>
		public Vector3 normalized => n.Length() > 1e-5f ? new Vector3(N.Vector3.Normalize(n)) : default;

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.n - b.n);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.n * d);

		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.n, b.n);

		/// <summary>Moves at most maxDistanceDelta toward target, stopping on it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			N.Vector3 way = target.n - current.n;
			float length = way.Length();
			return length <= maxDistanceDelta ? target : new Vector3(current.n + way / length * maxDistanceDelta);
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		internal Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		internal N.Quaternion n => new N.Quaternion(x, y, z, w);

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		/// <summary>Turns +z to forward with +y up; identity for a zero vector.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.n == N.Vector3.Zero)
				return identity;
			N.Vector3 axisZ = N.Vector3.Normalize(forward.n);
			N.Vector3 axisX = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, axisZ));
			N.Vector3 axisY = N.Vector3.Cross(axisZ, axisX);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
				axisX.X, axisX.Y, axisX.Z, 0, axisY.X, axisY.Y, axisY.Z, 0, axisZ.X, axisZ.Y, axisZ.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(N.Quaternion.Lerp(a.n, b.n, Math.Clamp(t, 0, 1)));
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	/// <summary>Screen pixels from the top left.</summary>
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(float pointX, float pointY) =>
			pointX >= x && pointX < x + width && pointY >= y && pointY < y + height;
	}
}
