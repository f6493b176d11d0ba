using UnityEngine;

/// <summary>
/// Scale factors from the 640 x 960 art layout to the screen, both 1 until DetectDimensions runs.
/// </summary>
public static class DrawingSettings
{
	public static float WidthMultiplier = 1f;

	public static float HeightMultiplier = 1f;

	private static Texture2D m_FadeTexture;

	// The dark, half-transparent overlay drawn behind the menus.
	public static Texture2D FadeTexture
	{
		get
		{
			// Built on first use and kept: one 1 x 1 pixel, which GUI.DrawTexture stretches over
			// any rect.
			if (DrawingSettings.m_FadeTexture == null)
			{
				DrawingSettings.m_FadeTexture = new Texture2D(1, 1);
				DrawingSettings.m_FadeTexture.name = "FadeTexture";
				DrawingSettings.m_FadeTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0.5f));
				DrawingSettings.m_FadeTexture.Apply();
			}
			return DrawingSettings.m_FadeTexture;
		}
	}

	// The art is laid out for 640 x 960: these scale it to the screen.
	public static void DetectDimensions()
	{
		// On a 1280 x 1920 screen both come to 2; on 768 x 1024, 1.2 and about 1.07.
		DrawingSettings.WidthMultiplier = Screen.width / 640f;
		DrawingSettings.HeightMultiplier = Screen.height / 960f;
	}
}
