using UnityEngine;

// A slider from 0 to 1: its rect's x is in screen pixels, its y and size in the art's; a point on it (or near it) moves the thumb there.
public class GUISlider
{
	public float sliderPos;

	private SmartTexture2D m_Bar;

	private SmartTexture2D m_Thumb;

	private Rect m_Rect;

	public GUISlider(SmartTexture2D bar, SmartTexture2D thumb, Rect rect)
	{
		this.m_Bar = bar;
		this.m_Thumb = thumb;
		this.m_Rect = rect;
	}

	private Rect BarRect
	{
		get
		{
			return new Rect(this.m_Rect.x, this.m_Rect.y * DrawingSettings.HeightMultiplier, this.m_Rect.width * DrawingSettings.WidthMultiplier, this.m_Rect.height * DrawingSettings.HeightMultiplier);
		}
	}

	public void OnGUI(float offset)
	{
		Rect bar = this.BarRect;
		bar.x += offset;
		GUI.DrawTexture(bar, this.m_Bar.Texture);
		GUI.DrawTexture(new Rect(bar.x + this.sliderPos * bar.width - bar.height / 2f, bar.y, bar.height, bar.height), this.m_Thumb.Texture);
	}

	public void UpdateSlider(Vector2 point)
	{
		Rect bar = this.BarRect;
		Rect reach = new Rect(bar.x - bar.height, bar.y - bar.height, bar.width + bar.height * 2f, bar.height * 3f);
		if (reach.Contains(point))
		{
			this.sliderPos = Mathf.Clamp01((point.x - bar.x) / bar.width);
		}
	}
}
