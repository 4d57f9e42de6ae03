// Stand-in for Unity: the host side that a Unity player would be. It loads a scene's objects, runs
// frames (fixed step 0.02 s), feeds clicks, typing and scrolls, and tells what the last frame drew,
// which level was asked for and what was logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const float Step = 0.02f;

		/// <summary>The last repaint's draws, one a line, in screen pixels.</summary>
		public static readonly List<string> Drawn = new List<string>();
		/// <summary>The lines logged since the scene was loaded.</summary>
		public static readonly List<string> Logged = new List<string>();
		/// <summary>The level that a script asked for, or null.</summary>
		public static string Level { get; internal set; }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static bool live;	// the scene has had its first frame
		static readonly List<(IEnumerator body, float resume, int frame)> routines = new List<(IEnumerator, float, int)>();
		static int frames;
		static double clock;

		/// <summary>A GameObject with these scripts and engine parts; the first script starts enabled
		/// and later ones start unticked.</summary>
		public static GameObject Create(string name, params Type[] parts)
		{
			var created = new GameObject(name);
			bool first = true;
			foreach (var part in parts)
				if (created.AddComponent(part) is MonoBehaviour behaviour)
				{
					behaviour.enabled = first;
					first = false;
				}
			return created;
		}

		/// <summary>Replaces the scene. Public Texture2D fields left null get a blank placeholder named
		/// after the field (array elements name[i]); public GUIStyle fields left null a new style.</summary>
		public static void Load(params GameObject[] objects)
		{
			scene.Clear();
			scene.AddRange(objects);
			behaviours.Clear();
			behaviours.AddRange(objects.SelectMany(o => o.components.OfType<MonoBehaviour>()));
			routines.Clear();
			Drawn.Clear();
			Logged.Clear();
			Level = null;
			live = false;
			GUI.focus = null;
			foreach (var behaviour in behaviours)
				foreach (var field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					var value = field.GetValue(behaviour);
					if (field.FieldType == typeof(GUIStyle) && value == null)
						field.SetValue(behaviour, new GUIStyle());
					else if (field.FieldType == typeof(Texture2D) && value == null)
						field.SetValue(behaviour, new Texture2D(field.Name));
					else if (value is Texture2D[] art)
						for (int i = 0; i < art.Length; i++)
							art[i] ??= new Texture2D(field.Name + "[" + i + "]");
				}
		}

		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		public static void Click(float x, float y)
		{
			GUI.focus = null;
			Frame(new InputEvent { kind = InputEvent.Kind.Click, at = new Vector2(x, y) });
		}

		public static void Type(string text) => Frame(new InputEvent { kind = InputEvent.Kind.Type, text = text });

		public static void Scroll(float x, float y, float dy) => Frame(new InputEvent { kind = InputEvent.Kind.Scroll, at = new Vector2(x, y), delta = dy });

		/// <summary>Runs frames for the time given, or until a level is asked for.</summary>
		public static void Wait(float seconds)
		{
			for (int n = (int)MathF.Round(seconds / Step); n > 0 && Level == null; n--)
				Frame();
		}

		public static void Frame() => Frame(null);

		static void Frame(InputEvent input)
		{
			live = true;
			Time.deltaTime = Step * Time.timeScale;
			foreach (var behaviour in behaviours)
				behaviour.Sync();
			foreach (var behaviour in behaviours)
				if (behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			Each("FixedUpdate");
			foreach (var body in scene.SelectMany(o => o.components.OfType<Rigidbody>()))
				body.Step(Time.deltaTime);
			Each("Update");
			foreach (var routine in routines.ToList())
				if (routine.frame < frames && Time.time >= routine.resume)
				{
					routines.Remove(routine);
					StartCoroutine(routine.body);
				}
			if (input != null)
				OnGUI(input);
			Drawn.Clear();
			OnGUI(null);
			frames++;
			clock += Time.deltaTime;
			Time.time = (float)clock;
		}

		static void OnGUI(InputEvent input)
		{
			foreach (var behaviour in behaviours)
				if (behaviour.enabled)
				{
					GUI.current = input;
					GUI.Begin(behaviour);
					behaviour.Call("OnGUI");
					GUI.End();
				}
			GUI.current = null;
		}

		static void Each(string message)
		{
			foreach (var behaviour in behaviours)
				if (behaviour.enabled)
					behaviour.Call(message);
		}

		/// <summary>Runs the coroutine to its next yield; it resumes in a later frame, after its wait.</summary>
		internal static void StartCoroutine(IEnumerator body)
		{
			try
			{
				if (!body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			float wait = body.Current is WaitForSeconds w ? w.seconds : 0;
			routines.Add((body, Time.time + wait, frames));
		}

		internal static void Report(Exception e) => Write(e.GetType().Name + ": " + e.Message);

		internal static void Write(string line)
		{
			Logged.Add(line);
			Console.WriteLine(line);
		}
	}
}
