// Plain stand-in for the Unity engine: only what src/ and the Reptile stand-in use; the vector math is real.
using System;

namespace UnityEngine
{
    public class Object { public static implicit operator bool(Object o) => o is object; }
    public class MonoBehaviour : Object { }
    public class Transform { public Vector3 position; }
    public class AudioSource { }
    public class Animator { public void SetFloat(int id, float value) { } }

    public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }

    public struct Vector2 { public static Vector2 zero => new Vector2(); }

    public struct Vector3
    {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3();
	public static Vector3 up => new Vector3(0f, 1f, 0f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1f;
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public float magnitude => (float)Math.Sqrt(Dot(this, this));
	public Vector3 normalized => magnitude > 0f ? this * (1f / magnitude) : zero;
	public static Vector3 ProjectOnPlane(Vector3 v, Vector3 n) => v - n * (Dot(v, n) / Dot(n, n));
    }

    // A rotation kept as the look direction and up it was made from.
    public struct Quaternion
    {
	public Vector3 forward, up;
	public static Quaternion LookRotation(Vector3 forward, Vector3 up) => new Quaternion { forward = forward, up = up };
    }
}
