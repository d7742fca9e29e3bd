// Stand-in for the Unity engine, not Unity's code: vectors, rotations and colours in Unity's
// conventions (left-handed, y up, z forward; Euler applies z, then x, then y; positive x looks down).
using System;
using Numerics = System.Numerics;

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

		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3(0, 0, 0);
		/// <summary>
		/// Any index other than 0 or 1 gives z here, where Unity throws for indices outside 0 to 2.
		/// </summary>
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		// Steps at most maxDistanceDelta toward target and returns target itself once within one step.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var toTarget = target - current;
			float squared = toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z;
			if (squared == 0 || (maxDistanceDelta >= 0 && squared <= maxDistanceDelta * maxDistanceDelta))
				return target;
			return current + toTarget / MathF.Sqrt(squared) * maxDistanceDelta;
		}

		internal Numerics.Vector3 N => new Numerics.Vector3(x, y, z);
		internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
	}

	public struct Quaternion
	{
		const float Degree = MathF.PI / 180;
		Numerics.Quaternion q;

		Quaternion(Numerics.Quaternion q) => this.q = q;

		public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

		public static Quaternion Euler(float x, float y, float z) => new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));

		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = forward.normalized;
			// A zero vector gives the identity here without the message Unity logs.
			return Euler(-MathF.Asin(f.y) / Degree, MathF.Atan2(f.x, f.z) / Degree, 0);
		}

		static float Angle(Quaternion a, Quaternion b) => MathF.Acos(MathF.Min(MathF.Abs(Numerics.Quaternion.Dot(a.q, b.q)), 1)) * 2 / Degree;

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = Angle(from, to);
			return angle == 0 ? to : new Quaternion(Numerics.Quaternion.Slerp(from.q, to.q, MathF.Min(1, maxDegreesDelta / angle)));
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			var a = fromDirection.normalized.N;
			var b = toDirection.normalized.N;
			float dot = Numerics.Vector3.Dot(a, b);
			if (dot < -0.999999f)
			{
				var axis = Numerics.Vector3.Cross(a, MathF.Abs(a.X) < 0.9f ? Numerics.Vector3.UnitX : Numerics.Vector3.UnitY);
				return new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(Numerics.Vector3.Normalize(axis), MathF.PI));
			}
			var cross = Numerics.Vector3.Cross(a, b);
			return new Quaternion(Numerics.Quaternion.Normalize(new Numerics.Quaternion(cross, 1 + dot)));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => Vector3.From(Numerics.Vector3.Transform(point.N, rotation.q));
		public static bool operator ==(Quaternion a, Quaternion b) => Numerics.Quaternion.Dot(a.q, b.q) > 0.999999f;
		public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
		public override bool Equals(object other) => other is Quaternion o && q.Equals(o.q);
		public override int GetHashCode() => q.GetHashCode();

		// Each angle in [0, 360), read back from where the rotation takes the forward, right and up axes.
		public Vector3 eulerAngles
		{
			get
			{
				var forward = this * new Vector3(0, 0, 1);
				var right = this * new Vector3(1, 0, 0);
				var up = this * new Vector3(0, 1, 0);
				static float Wrap(float radians) => (radians / Degree % 360 + 360) % 360;
				return new Vector3(Wrap(MathF.Asin(Math.Clamp(-forward.y, -1, 1))), Wrap(MathF.Atan2(forward.x, forward.z)), Wrap(MathF.Atan2(right.y, up.y)));
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output, the same stream the host's answers go to, unlike Unity's log.
		/// </summary>
		public static void Log(object message) => Console.WriteLine(message);
	}
}
