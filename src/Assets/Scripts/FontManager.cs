using UnityEngine;

public class FontManager : MonoBehaviour
{
	public static FontManager Manager;

	public Font[] Fonts;

	private void Awake()
	{
		// The last FontManager to wake owns the static, and every GetFont caller needs it set.
		FontManager.Manager = this;
	}

	// Of the fonts the scene gives, the one nearest the size the art asks for, scaled to the screen.
	public Font GetFont(string name, int size)
	{
		float wanted = size * DrawingSettings.HeightMultiplier;
		Font nearest = null;
		foreach (Font font in this.Fonts)
		{
			// An empty name accepts every font.
			if (name.Length > 0 && font.name != name)
			{
				continue;
			}
			// Ties keep the earlier font, and null comes back when no font matches. Example: size
			// 48 at multiplier 2 looks for 96.
			if (nearest == null || Mathf.Abs(font.fontSize - wanted) < Mathf.Abs(nearest.fontSize - wanted))
			{
				nearest = font;
			}
		}
		return nearest;
	}
}
