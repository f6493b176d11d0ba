using System.Collections.Generic;
using UnityEngine;

// A piece of the menus: a rect in the art's pixels, scaled to the screen and anchored in its parent, with children laid out in it.
public class GUIControl
{
	public static bool IsMouseOverLink;

	// Set while a scroll view lays out children that must not take the mouse: rows out of its view, or under a drag.
	protected static bool m_InputBlocked;

	public Rect ControlRect;

	public E_ScaleType ScaleType;

	public Vector2 Anchor;

	public List<GUIControl> Children = new List<GUIControl>();

	// Governs this control's own drawing and input; its children follow their own.
	public bool Active = true;

	/// <summary>
	/// Replaces the GUI color's alpha while this control draws. Children use their own Alpha.
	/// </summary>
	public float Alpha = 1f;

	/// <summary>
	/// Set by OnUpdate and read by drawing. A control drawn before its first update draws at an
	/// empty rect.
	/// </summary>
	protected Rect m_ScreenRect;

	public Rect ScreenRect
	{
		get
		{
			return this.m_ScreenRect;
		}
	}

	public GUIControl(Rect rect, E_ScaleType scaleType)
	{
		this.ControlRect = rect;
		this.ScaleType = scaleType;
	}

	public GUIControl AddChild(GUIControl control)
	{
		this.Children.Add(control);
		return control;
	}

	public void SetActiveRecursively(bool active)
	{
		this.Active = active;
		foreach (GUIControl child in this.Children)
		{
			child.SetActiveRecursively(active);
		}
	}

	// Where the control stands on screen: the parent's position, plus the room left in the parent times the anchor, plus its offset, scaled.
	protected Rect Layout(Rect parent)
	{
		float scaleX = 1f;
		float scaleY = 1f;
		// NoScale, or any other value, leaves both factors at 1. Width and Height use one factor
		// for both axes, so the aspect ratio is kept.
		switch (this.ScaleType)
		{
			case E_ScaleType.Width:
				scaleX = scaleY = DrawingSettings.WidthMultiplier;
				break;
			case E_ScaleType.Height:
				scaleX = scaleY = DrawingSettings.HeightMultiplier;
				break;
			case E_ScaleType.Both:
				scaleX = DrawingSettings.WidthMultiplier;
				scaleY = DrawingSettings.HeightMultiplier;
				break;
		}
		float width = this.ControlRect.width * scaleX;
		float height = this.ControlRect.height * scaleY;
		// Example: in a parent (0, 0, 640, 960), a 200 x 100 rect at (10, 20) with anchor (0.5, 1)
		// and scale 1 lands at (230, 880, 200, 100).
		return new Rect(parent.x + (parent.width - width) * this.Anchor.x + this.ControlRect.x * scaleX, parent.y + (parent.height - height) * this.Anchor.y + this.ControlRect.y * scaleY, width, height);
	}

	public void OnUpdate(Rect parent, Vector2 anchor)
	{
		// The anchor is kept from here on, not only for this call.
		this.Anchor = anchor;
		this.OnUpdate(parent);
	}

	public virtual void OnUpdate(Rect parent)
	{
		this.m_ScreenRect = this.Layout(parent);
		// Layout and children still run when input is skipped, so inactive or blocked controls
		// keep moving with their parent.
		if (this.Active && !GUIControl.m_InputBlocked)
		{
			this.HandleInput();
		}
		this.UpdateChildren(this.m_ScreenRect);
	}

	protected void UpdateChildren(Rect area)
	{
		// Iterates a copy, so a handler that adds or removes children of this control does not
		// break the loop.
		foreach (GUIControl child in this.Children.ToArray())
		{
			child.OnUpdate(area);
		}
	}

	// Draws the control where the last OnUpdate put it, then its children.
	public virtual void OnDraw(Rect parent)
	{
		// The parent rect is unused. The position comes from the last OnUpdate.
		this.DrawSelf();
		foreach (GUIControl child in this.Children)
		{
			child.OnDraw(this.m_ScreenRect);
		}
	}

	// Draws it and its descendants, each only while its top lies in the view: what a scroll view shows of its content.
	public void OnDrawInView(Rect view)
	{
		// Only the top edge is tested, so a row whose top has scrolled above the view is hidden
		// even when its lower part would show.
		if (this.m_ScreenRect.y >= view.y && this.m_ScreenRect.y < view.y + view.height)
		{
			this.DrawSelf();
		}
		foreach (GUIControl child in this.Children)
		{
			child.OnDrawInView(view);
		}
	}

	private void DrawSelf()
	{
		if (this.Active)
		{
			Color color = GUI.color;
			// Only the alpha is replaced, and the caller's color is restored afterwards so it does
			// not leak into later controls.
			GUI.color = new Color(color.r, color.g, color.b, this.Alpha);
			this.Draw();
			GUI.color = color;
		}
	}

	protected virtual void HandleInput()
	{
	}

	protected virtual void Draw()
	{
	}
}
