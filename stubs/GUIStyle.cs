// Stand-in for Unity's UnityEngine.GUIStyle: how a button or label looks; text is measured from its length and the font size.
using System;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = string.Empty;

		public Font font;

		public int fontSize;

		public TextAnchor alignment;

		public GUIStyleState normal = new GUIStyleState();

		public Vector2 contentOffset;

		private int Size
		{
			get
			{
				if (this.fontSize > 0)
				{
					return this.fontSize;
				}
				return this.font == null ? 16 : this.font.fontSize;
			}
		}

		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = content.text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = Math.Max(longest, line.Length);
			}
			// Unity measures the font's glyphs; this stub allows half the size per character, so
			// 10 characters at size 16 give 80 by 19.2.
			return new Vector2(longest * this.Size * 0.5f, lines.Length * this.Size * 1.2f);
		}

		public float CalcHeight(GUIContent content, float width)
		{
			int rows = 0;
			foreach (string line in content.text.Split('\n'))
			{
				float lineWidth = line.Length * this.Size * 0.5f;
				rows += Math.Max(1, (int)Math.Ceiling(lineWidth / Math.Max(1f, width)));
			}
			return rows * this.Size * 1.2f;
		}
	}
}
