// Unity エンジンの代役 (stand-in for the Unity engine): 数学 (Vector2/Vector3/Quaternion/Mathf/Color/Random)
using System;

namespace UnityEngine {
  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 zero { get { return new Vector2(0f, 0f); } }

    public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
    public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
    public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
    public static Vector2 operator *(float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }
    public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
    // Unity と同じく近似比較
    public static bool operator ==(Vector2 a, Vector2 b) { float dx = a.x - b.x, dy = a.y - b.y; return dx * dx + dy * dy < 9.99999944E-11f; }
    public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
    public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
    public override bool Equals(object o) { return o is Vector2 v && x == v.x && y == v.y; }
    public override int GetHashCode() { return HashCode.Combine(x, y); }
    public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public Vector3(float x, float y) { this.x = x; this.y = y; z = 0f; }
    public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
    public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
    public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
    public override bool Equals(object o) { return o is Vector3 v && x == v.x && y == v.y && z == v.z; }
    public override int GetHashCode() { return HashCode.Combine(x, y, z); }
    public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
  }

  public struct Quaternion {
    public float x, y, z, w;
    internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

    // 度で受け取り、Unity と同じ Z→X→Y の順で回す
    public static Quaternion Euler(float x, float y, float z) {
      return Mul(Mul(Axis(0f, 1f, 0f, y), Axis(1f, 0f, 0f, x)), Axis(0f, 0f, 1f, z));
    }

    static Quaternion Axis(float ax, float ay, float az, float deg) {
      double h = deg * Math.PI / 360.0;
      float s = (float)Math.Sin(h);
      return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
    }

    internal static Quaternion Mul(Quaternion a, Quaternion b) {
      return new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }
  }

  public struct Mathf {
    public static float Abs(float f) { return Math.Abs(f); }
  }

  public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public Color(float r, float g, float b) : this(r, g, b, 1f) { }
  }

  public static class Random {
    static System.Random rnd = new System.Random();

    /// <summary>
    /// System.Random is reseeded here, so a seed gives a different sequence from the one the same
    /// seed gives in Unity, which uses its own generator.
    /// </summary>
    public static void InitState(int seed) { rnd = new System.Random(seed); }

    // int: max は含まない（min == max なら min）
    public static int Range(int min, int max) {
      if (min == max) return min;
      return min < max ? rnd.Next(min, max) : rnd.Next(max + 1, min + 1);
    }

    // float: 両端を含む
    public static float Range(float min, float max) {
      return min + (max - min) * (rnd.Next(0x1000001) / (float)0x1000000);
    }
  }
}
