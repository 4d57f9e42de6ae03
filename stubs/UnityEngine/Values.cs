// Stand-in for Unity: the value types and maths that the scripts in src/ call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Any index other than 0 or 1 reads z here, while Unity's Vector3 indexer throws
		/// IndexOutOfRangeException.
		/// </summary>
		internal float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		/// <summary>
		/// A zero vector gives NaN components here, while Unity's normalized gives the zero vector.
		/// </summary>
		internal Vector3 Normalized() => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
	}

	/// <summary>
	/// Only z and w are kept, a turn in the screen's plane; Unity's Quaternion also has x and y.
	/// </summary>
	public struct Quaternion
	{
		internal float z, w;
		public static Quaternion identity => new Quaternion { w = 1 };
	}

	/// <summary>GUI matrices only move, turn and scale in the screen's plane, so this keeps that 2D part.</summary>
	public struct Matrix4x4
	{
		float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1 };

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float turn = 2 * MathF.Atan2(q.z, q.w), cos = MathF.Cos(turn), sin = MathF.Sin(turn);
			return new Matrix4x4 { m00 = cos * s.x, m01 = -sin * s.y, m03 = pos.x, m10 = sin * s.x, m11 = cos * s.y, m13 = pos.y };
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4 {
			m00 = a.m00 * b.m00 + a.m01 * b.m10, m01 = a.m00 * b.m01 + a.m01 * b.m11, m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03,
			m10 = a.m10 * b.m00 + a.m11 * b.m10, m11 = a.m10 * b.m01 + a.m11 * b.m11, m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13 };

		/// <summary>The screen box that holds the rect once it is moved, turned and scaled.</summary>
		internal Rect Apply(Rect r)
		{
			float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
			foreach (var (x, y) in new[] { (r.x, r.y), (r.x + r.width, r.y), (r.x, r.y + r.height), (r.x + r.width, r.y + r.height) })
			{
				float sx = m00 * x + m01 * y + m03, sy = m10 * x + m11 * y + m13;
				left = Math.Min(left, sx); right = Math.Max(right, sx);
				top = Math.Min(top, sy); bottom = Math.Max(bottom, sy);
			}
			return new Rect(left, top, right - left, bottom - top);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		internal bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		internal Rect Clip(Rect by)
		{
			float left = Math.Max(x, by.x), top = Math.Max(y, by.y);
			return new Rect(left, top, Math.Max(0, Math.Min(x + width, by.x + by.width) - left), Math.Max(0, Math.Min(y + height, by.y + by.height) - top));
		}
	}

	/// <summary>Only set as the text cursor's colour, which nothing here draws.</summary>
	public struct Color
	{
		public static Color black => new Color();
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Round(float f) => MathF.Round(f);
	}
}
