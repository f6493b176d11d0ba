using UnityEngine;

// A button drawn with its style; a mouse release inside it while it is Active calls its function.
public class GUIButtonControl : GUIControl
{
	public GUIStyle Style;

	public string Text;

	public GUIButtonFunction Function;

	public GUIButtonControl(GUIStyle style, string text, Rect rect, GUIButtonFunction function, E_ScaleType scaleType) : base(rect, scaleType)
	{
		this.Style = style;
		this.Text = text;
		this.Function = function;
	}

	public GUIButtonControl(GUIStyle style, string text, Rect rect, GUIButtonFunction function, E_ScaleType scaleType, Vector2 anchor) : this(style, text, rect, function, scaleType)
	{
		this.Anchor = anchor;
	}

	protected override void HandleInput()
	{
		// Input.mousePosition counts y up from the bottom and GUI rects count down from the top,
		// hence the flip. The function runs on release only.
		if (Input.GetMouseButtonUp(0) && this.m_ScreenRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
		{
			this.Function();
		}
	}

	protected override void Draw()
	{
		// GUI.Button's own result is ignored. Clicks come only through HandleInput, which OnUpdate
		// skips while the control is inactive or input is blocked.
		GUI.Button(this.m_ScreenRect, this.Text, this.Style);
	}
}
