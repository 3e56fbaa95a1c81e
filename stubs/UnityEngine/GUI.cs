// Stand-in for the Unity engine's immediate-mode GUI: OnGUI's labels and textures are recorded for
// the host to read, and a button returns true in the frame after the host clicked its text.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// Host: one thing OnGUI drew this frame: a label's text and colour, or a texture (text null).
		public struct Drawing
		{
			public string text;
			public Color color;
			public Rect rect;
		}

		static readonly List<Drawing> drawing = new List<Drawing>(), last = new List<Drawing>();
		static readonly HashSet<string> clicked = new HashSet<string>(), clicking = new HashSet<string>();

		public static Matrix4x4 matrix { get; set; }
		public static Color color { get; set; } = Color.white;

		// Host: what OnGUI drew in the last frame.
		public static IReadOnlyList<Drawing> drawn => last;

		// Host: clicks the button with this text; Button returns true in the next frame.
		public static void Click(string text) => clicked.Add(text);

		public static bool Button(Rect position, string text) => clicking.Contains(text);

		public static void Label(Rect position, GUIContent content, GUIStyle style) =>
			drawing.Add(new Drawing { text = content.text, color = style.normal.textColor, rect = position });

		public static void DrawTexture(Rect position, Texture image) =>
			drawing.Add(new Drawing { color = color, rect = position });

		internal static void BeginFrame()
		{
			drawing.Clear();
			clicking.Clear();
			clicking.UnionWith(clicked);
			clicked.Clear();
			color = Color.white;
		}

		internal static void EndFrame()
		{
			last.Clear();
			last.AddRange(drawing);
		}

		internal static void Reset()
		{
			drawing.Clear(); last.Clear(); clicked.Clear(); clicking.Clear();
		}
	}
}
