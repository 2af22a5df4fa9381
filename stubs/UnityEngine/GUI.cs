// Stand-in for the Unity engine: the screen and the immediate-mode GUI. Nothing is drawn; each
// control is recorded for the host to print, and a press in the frame goes to the first button or
// slider drawn under it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle
	{
		Normal,
		Bold,
		BoldAndItalic
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	/// <summary>
	/// A blank placeholder: the game's art is not here.
	/// </summary>
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public float fixedWidth;
		public float fixedHeight;
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public static class Screen
	{
		public static int sleepTimeout;

		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public static class GUI
	{
		/// <summary>
		/// A control drawn in the last frame: its kind, text, place, the name of a button's
		/// background and a slider's value.
		/// </summary>
		public class Control
		{
			public string kind;
			public string text;
			public Rect rect;
			public string background;
			public float value;

			public override string ToString()
			{
				string line = kind + " " + rect + (text == null ? "" : " \"" + text.Replace("\n", "\\n") + "\"") + (background == null ? "" : " [" + background + "]");
				return kind == "HorizontalSlider" ? line + " value " + Mathf.Text(value) : line;
			}
		}

		public static readonly List<Control> drawn = new List<Control>();
		static bool pressed;

		public static int depth;
		public static GUISkin skin;

		internal static void Reset()
		{
			drawn.Clear();
			pressed = Input.GetMouseButtonDown(0);
		}

		static Control Draw(string kind, Rect rect, string text)
		{
			Control control = new Control { kind = kind, rect = rect, text = text };
			drawn.Add(control);
			return control;
		}

		/// <summary>
		/// The press of this frame, if it fell inside the rect and no control took it before.
		/// </summary>
		static bool Take(Rect rect, out Vector2 point)
		{
			point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (!pressed || !rect.Contains(point))
				return false;
			pressed = false;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, text);
		}

		public static bool Button(Rect position, string text)
		{
			Texture2D background = skin == null ? null : skin.button.normal.background;
			Draw("Button", position, text).background = background ? background.name : null;
			Vector2 point;
			return Take(position, out point);
		}

		/// <summary>
		/// A press inside sets the value from its x, from leftValue at the left edge to rightValue at
		/// the right one; otherwise the value comes back clamped to the range.
		/// </summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Vector2 point;
			if (Take(position, out point))
				value = leftValue + (rightValue - leftValue) * (point.x - position.x) / position.width;
			float low = System.Math.Min(leftValue, rightValue), high = System.Math.Max(leftValue, rightValue);
			value = value < low ? low : value > high ? high : value;
			Draw("HorizontalSlider", position, null).value = value;
			return value;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", position, null);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			DrawTexture(position, image);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			DrawTexture(position, image);
		}
	}
}
