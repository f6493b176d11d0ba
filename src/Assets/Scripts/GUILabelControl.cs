/*
 * A GUIControl that draws its text, in its style, as a label over the screen rect its base holds.
 */
using UnityEngine;

public class GUILabelControl : GUIControl
{
	public string DrawText;

	public GUIStyle Style;

	public GUILabelControl(string text, Rect rect, GUIStyle style, E_ScaleType scaleType) : base(rect, scaleType)
	{
		this.DrawText = text;
		this.Style = style;
	}

	protected override void Draw()
	{
		GUI.Label(this.m_ScreenRect, this.DrawText, this.Style);
	}
}
