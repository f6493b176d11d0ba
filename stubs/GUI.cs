// Stand-in for Unity's UnityEngine.GUI: immediate-mode buttons, labels and textures; each call is kept in Drawn for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;

		public static Color color = Color.white;

		public static readonly List<GUIDrawCall> Drawn = new List<GUIDrawCall>();

		private static void Record(string kind, string name, string text, Rect position)
		{
			GUI.Drawn.Add(new GUIDrawCall { Kind = kind, Name = string.IsNullOrEmpty(name) ? "(none)" : name, Text = text, Position = position, Alpha = GUI.color.a });
		}

		public static bool Button(Rect position, string text)
		{
			return GUI.Button(position, text, GUI.skin == null ? null : GUI.skin.button);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			GUI.Record("button", style == null ? null : style.name, text == string.Empty ? null : text, position);
			Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			// This stub reports a click on any frame the mouse is released inside the rect, even
			// if the press began elsewhere; Unity also needs the press to start on the button.
			return Input.GetMouseButtonUp(0) && position.Contains(point);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			GUI.Record("label", style == null ? null : style.name, text, position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			GUI.Record("texture", image == null ? null : image.name, null, position);
		}
	}
}
