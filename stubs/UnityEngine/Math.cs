// Stand-in for the Unity engine's math types (not Unity), worked through System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return (N.Vector3)a + (N.Vector3)b; }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return (N.Vector3)a - (N.Vector3)b; }
		public static Vector3 operator * (Vector3 a, float d) { return (N.Vector3)a * d; }

		public override string ToString () { return $"({x:F1}, {y:F1}, {z:F1})"; }
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Vector4 operator * (Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = N.Quaternion.Identity;

		public static implicit operator N.Quaternion (Quaternion q) { return new N.Quaternion(q.x, q.y, q.z, q.w); }
		public static implicit operator Quaternion (N.Quaternion q) { return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W }; }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return N.Vector3.Transform(v, q); }

		// The rotation that turns Vector3.forward along the given direction, with the world up kept up.
		public static Quaternion LookRotation (Vector3 forward) {
			// A zero direction gives NaN here; Unity returns identity instead.
			return N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, N.Vector3.UnitY));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static readonly Color green = new Color { g = 1, a = 1 };
	}

	public static class Mathf
	{
		public static float Repeat (float t, float length) {
			return System.Math.Clamp(t - (float)System.Math.Floor(t / length) * length, 0f, length);
		}
	}
}
