// Stand-in for Unity: the engine services that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Records the level for the host (Engine.Level); this stand-in has no scenes of its own.</summary>
		public static void LoadLevel(string name) => Engine.Level = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Write(message?.ToString());
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	/// <summary>Kept in memory for the run; missing keys read "" and 0.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
		public static string GetString(string key) => saved.TryGetValue(key, out var value) && value is string text ? text : "";
		public static int GetInt(string key) => saved.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static void SetString(string key, string value) => saved[key] = value;
		public static void SetInt(string key, int value) => saved[key] = value;
	}

	public static class Physics
	{
		/// <summary>Whether the ray meets a collider's box (its position plus or minus half its scale)
		/// within maxDistance. A ray that starts inside a box does not meet that box.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			var dir = direction.Normalized();
			foreach (var collider in Engine.scene.SelectMany(o => o.components.OfType<Collider>()))
			{
				var centre = collider.transform.position;
				var half = collider.transform.localScale * 0.5f;
				float enter = float.MinValue, exit = float.MaxValue;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = centre[axis] - Math.Abs(half[axis]), high = centre[axis] + Math.Abs(half[axis]);
					if (dir[axis] == 0)
					{
						if (origin[axis] < low || origin[axis] > high) enter = float.MaxValue;
						continue;
					}
					float a = (low - origin[axis]) / dir[axis], b = (high - origin[axis]) / dir[axis];
					enter = Math.Max(enter, Math.Min(a, b));
					exit = Math.Min(exit, Math.Max(a, b));
				}
				if (enter >= 0 && enter <= exit && enter <= maxDistance) return true;
			}
			return false;
		}
	}
}
