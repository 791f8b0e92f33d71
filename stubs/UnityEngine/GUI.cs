// Stand-in for the Unity engine (not Unity itself): immediate-mode GUI (IMGUI) with Unity's names.
// Nothing is drawn: the Repaint pass records each control as text, and a click is hit-tested
// through GUI.matrix.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name { get; set; } = string.Empty;
	}

	public enum EventType { MouseDown, Repaint, Layout }

	public class Event
	{
		public EventType type { get; internal set; }
		public static Event current { get; } = new Event();
		internal Vector2 mousePosition;
		internal bool used;
	}

	/// <summary>A control drawn in a Repaint pass: kind, screen rect, text, style or skin name, colour.</summary>
	public class GUIControl
	{
		public string kind, text, style;
		public Rect rect;
		public Color color;

		public override string ToString() =>
			$"{kind} {rect} \"{text}\"" + (style != "" ? " " + style : "") + (color != Color.white ? " " + color : "");
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;

		internal static readonly List<GUIControl> drawn = new List<GUIControl>();
		internal static readonly Stack<Vector2> areas = new Stack<Vector2>();

		internal static void Reset()
		{
			skin = null;
			matrix = Matrix4x4.identity;
			color = contentColor = Color.white;
			areas.Clear();
			GUILayout.Reset();
		}

		public static void Label(Rect position, string text) => Control("Label", position, text, null);
		public static void Label(Rect position, string text, GUIStyle style) => Control("Label", position, text, style);
		public static bool Button(Rect position, string text) => Control("Button", position, text, null);
		public static bool Button(Rect position, string text, GUIStyle style) => Control("Button", position, text, style);
		public static void DrawTexture(Rect position, Texture image) => Control("Texture", position, image?.name, null);

		static bool Control(string kind, Rect position, string text, GUIStyle style)
		{
			Vector2 area = areas.Count > 0 ? areas.Peek() : new Vector2(0, 0);
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(area.x + position.x, area.y + position.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(area.x + position.x + position.width, area.y + position.y + position.height, 0));
			var screen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
			Event e = Event.current;
			if (e.type == EventType.Repaint)
			{
				drawn.Add(new GUIControl
				{
					kind = kind, rect = screen, text = text ?? string.Empty, style = style?.name ?? skin?.name ?? string.Empty,
					color = kind == "Texture" ? color : color * contentColor
				});
			}
			// A button fires in the MouseDown pass in this stub, whereas Unity's GUI.Button
			// returns true when the mouse is released over the button it was pressed on.
			if (kind != "Button" || e.type != EventType.MouseDown || e.used || !screen.Contains(e.mousePosition)) return false;
			e.used = true;
			return true;
		}
	}

	/// <summary>Automatic layout: controls stand at a fixed size, side by side in a horizontal group.</summary>
	public static class GUILayout
	{
		/// <summary>
		/// Every layout control is 100 by 30 in this stub, whereas Unity sizes layout controls from
		/// their content and style.
		/// </summary>
		const float width = 100f, height = 30f;
		static float x, y;
		static bool horizontal;

		internal static void Reset()
		{
			x = y = 0;
			horizontal = false;
		}

		public static void BeginArea(Rect screenRect)
		{
			Vector2 outer = GUI.areas.Count > 0 ? GUI.areas.Peek() : new Vector2(0, 0);
			GUI.areas.Push(new Vector2(outer.x + screenRect.x, outer.y + screenRect.y));
			Reset();
		}

		public static void EndArea()
		{
			GUI.areas.Pop();
			Reset();
		}

		public static void BeginHorizontal() => horizontal = true;

		public static void EndHorizontal()
		{
			horizontal = false;
			x = 0;
			y += height;
		}

		public static void Space(float pixels)
		{
			if (horizontal) x += pixels;
			else y += pixels;
		}

		public static void Label(string text) => GUI.Label(Next(), text);
		public static bool Button(string text) => GUI.Button(Next(), text);

		static Rect Next()
		{
			var r = new Rect(x, y, width, height);
			if (horizontal) x += width;
			else y += height;
			return r;
		}
	}
}
