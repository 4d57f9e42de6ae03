// Stand-in for Unity: immediate-mode GUI as the scripts in src/ call it. Each OnGUI runs once with
// the frame's input (a click, typed text or a scroll) and once to repaint; the repaint's draws are
// what the host shows (Engine.Drawn), in screen pixels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleToFit }
	public enum TextAnchor { UpperLeft, MiddleLeft, MiddleCenter }

	public class GUIStyle
	{
		public TextAnchor alignment;
		public static GUIStyle none => new GUIStyle();
	}

	public class GUIContent
	{
		public static readonly GUIContent none = new GUIContent();
	}

	public class GUISettings
	{
		public Color cursorColor;
	}

	public class GUISkin
	{
		public readonly GUISettings settings = new GUISettings();
	}

	/// <summary>One input event: a click or a scroll at a point, or typed text.</summary>
	internal class InputEvent
	{
		internal enum Kind { Click, Type, Scroll }
		internal Kind kind;
		internal Vector2 at;
		internal string text;
		internal float delta;
		internal bool used;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static readonly GUISkin skin = new GUISkin();

		internal static InputEvent current;		// null while repainting
		internal static (MonoBehaviour, int)? focus;	// the text field that takes typing
		static MonoBehaviour owner;
		static int fields;
		// Open groups and scroll views: where their content's origin lies and what they show.
		static readonly List<(Vector2 origin, Rect clip)> clips = new List<(Vector2, Rect)>();
		static readonly (Vector2, Rect) whole = (Vector2.zero, new Rect(-1e6f, -1e6f, 2e6f, 2e6f));

		internal static void Begin(MonoBehaviour behaviour)
		{
			owner = behaviour;
			fields = 0;
			matrix = Matrix4x4.identity;
			clips.Clear();
			clips.Add(whole);
		}

		internal static void End()
		{
			if (clips.Count > 1)
				Debug.Log("GUI Error: You are pushing more GUIClips than you are popping. Make sure they are balanced.");
			clips.Clear();
		}

		/// <summary>The rect moved by the innermost open group or scroll view, before clipping.</summary>
		static Rect Placed(Rect r)
		{
			var origin = clips[clips.Count - 1].origin;
			return new Rect(r.x + origin.x, r.y + origin.y, r.width, r.height);
		}

		/// <summary>The rect as it lies on the screen, cut to the groups and scroll views open round it.</summary>
		static Rect Visible(Rect r) => matrix.Apply(Placed(r).Clip(clips[clips.Count - 1].clip));

		static bool Takes(InputEvent.Kind kind, Rect shown)
		{
			if (current == null || current.used || current.kind != kind || !shown.Contains(current.at)) return false;
			return current.used = true;
		}

		static void Draw(string what, Rect shown, string after = "")
		{
			if (current == null && shown.width > 0 && shown.height > 0)
				Engine.Drawn.Add($"{what} {MathF.Round(shown.x)},{MathF.Round(shown.y)} {MathF.Round(shown.width)}x{MathF.Round(shown.height)}{after}");
		}

		static bool Press(Rect position, string content)
		{
			var shown = Visible(position);
			Draw(content == null ? "button" : "button " + content, shown);
			return Takes(InputEvent.Kind.Click, shown);
		}

		public static bool Button(Rect position, string text, GUIStyle style) => Press(position, "\"" + text + "\"");
		public static bool Button(Rect position, GUIContent content, GUIStyle style) => Press(position, null);
		public static bool Button(Rect position, Texture2D image, GUIStyle style) => Press(position, image == null ? null : "[" + image.name + "]");

		public static void Label(Rect position, string text, GUIStyle style) => Draw("label \"" + text + "\"", Visible(position));

		public static void DrawTexture(Rect position, Texture2D image) => Draw("texture " + image.name, Visible(position));
		public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode) => DrawTexture(position, image);

		public static string TextField(Rect position, string text, GUIStyle style) => TextField(position, text, -1, style);

		/// <summary>A click gives the field focus; typed text goes to the focused field, '\b' deleting.</summary>
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			var id = (owner, fields++);
			var shown = Visible(position);
			if (Takes(InputEvent.Kind.Click, shown))
				focus = id;
			if (focus == id && current is { kind: InputEvent.Kind.Type, used: false })
			{
				current.used = true;
				foreach (char c in current.text)
					text = c != '\b' ? text + c : text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
				if (maxLength >= 0 && text.Length > maxLength)
					text = text.Substring(0, maxLength);
			}
			Draw("field \"" + text + "\"", shown, focus == id ? " *" : "");
			return text;
		}

		public static void BeginGroup(Rect position, GUIStyle style)
		{
			var box = Placed(position);
			clips.Add((new Vector2(box.x, box.y), box.Clip(clips[clips.Count - 1].clip)));
		}

		public static void EndGroup() => clips.RemoveAt(clips.Count - 1);

		/// <summary>A scroll over the view moves it, within its content.</summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			var placed = Placed(position);
			var box = placed.Clip(clips[clips.Count - 1].clip);
			if (Takes(InputEvent.Kind.Scroll, matrix.Apply(box)))
				scrollPosition.y = Mathf.Clamp(scrollPosition.y + current.delta, 0, Math.Max(0, viewRect.height - position.height));
			clips.Add((new Vector2(placed.x - scrollPosition.x - viewRect.x, placed.y - scrollPosition.y - viewRect.y), box));
			return scrollPosition;
		}

		public static void EndScrollView() => EndGroup();
	}

	public static class GUIUtility
	{
		/// <summary>Turns what is drawn next by angle degrees about the pivot.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float half = angle * MathF.PI / 360;
			var turn = new Quaternion { z = MathF.Sin(half), w = MathF.Cos(half) };
			GUI.matrix = Matrix4x4.TRS(new Vector3(pivotPoint.x, pivotPoint.y, 0), turn, new Vector3(1, 1, 1))
				* Matrix4x4.TRS(new Vector3(-pivotPoint.x, -pivotPoint.y, 0), Quaternion.identity, new Vector3(1, 1, 1)) * GUI.matrix;
		}
	}
}
