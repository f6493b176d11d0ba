using UnityEngine;

// A view onto taller content: the children are laid out in the content, a drag inside the view scrolls it, and only what is in view is drawn.
public class GUIScrollViewControl : GUIControl
{
	public Rect ContentRect;

	// How far the content is scrolled up, in screen pixels.
	public float ScrollPosition;

	private bool m_Dragging;

	// Whether the press held, or last released, has moved the content: its release is no click on a row.
	private bool m_Dragged;

	private float m_LastMouseY;

	public GUIScrollViewControl(Rect view, Rect content, E_ScaleType scaleType) : base(view, scaleType)
	{
		this.ContentRect = content;
	}

	private float MaxScroll
	{
		get
		{
			// Content height in screen pixels less the view height, never below 0. Example: a
			// 730-high view drawn 1460 px tall has scale 2, so 3410 of content becomes 6820 and
			// the limit is 5360.
			return Mathf.Max(0f, this.ContentRect.height * this.m_ScreenRect.height / this.ControlRect.height - this.m_ScreenRect.height);
		}
	}

	public bool IsScrollAtTop()
	{
		return this.ScrollPosition <= 0f;
	}

	public bool IsScrollAtBottom()
	{
		return this.ScrollPosition >= this.MaxScroll;
	}

	public override void OnUpdate(Rect parent)
	{
		this.m_ScreenRect = this.Layout(parent);
		// The view's own drag runs whatever the outer block says. Only its children are gated.
		if (this.Active)
		{
			this.HandleInput();
		}
		float scale = this.m_ScreenRect.height / this.ControlRect.height;
		// The outer flag is saved and put back, so nested views and later siblings keep their own
		// state.
		bool inputBlocked = GUIControl.m_InputBlocked;
		// Children lose input while a drag has moved the content, or while the pointer is outside
		// the view.
		GUIControl.m_InputBlocked = inputBlocked || this.m_Dragged || !this.m_ScreenRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		// Content is shifted up by ScrollPosition in screen pixels, and both axes use the height
		// scale.
		this.UpdateChildren(new Rect(this.m_ScreenRect.x + this.ContentRect.x * scale, this.m_ScreenRect.y + this.ContentRect.y * scale - this.ScrollPosition, this.ContentRect.width * scale, this.ContentRect.height * scale));
		GUIControl.m_InputBlocked = inputBlocked;
	}

	protected override void HandleInput()
	{
		float mouseY = Screen.height - Input.mousePosition.y;
		if (Input.GetMouseButtonDown(0))
		{
			// A drag starts only from a press inside the view.
			this.m_Dragging = this.m_ScreenRect.Contains(new Vector2(Input.mousePosition.x, mouseY));
			this.m_Dragged = false;
		}
		else if (this.m_Dragging && Input.GetMouseButton(0))
		{
			this.m_Dragged = this.m_Dragged || mouseY != this.m_LastMouseY;
			// Moving the pointer down scrolls toward the top. A 10 px move down lowers
			// ScrollPosition by 10, clamped to 0..MaxScroll.
			this.ScrollPosition = Mathf.Clamp(this.ScrollPosition - (mouseY - this.m_LastMouseY), 0f, this.MaxScroll);
		}
		else
		{
			this.m_Dragging = false;
		}
		// Stored every frame, so the first drag frame measures from where the press was.
		this.m_LastMouseY = mouseY;
	}

	public override void OnDraw(Rect parent)
	{
		// The view draws nothing of its own, and each child is drawn only while its top is in
		// view.
		foreach (GUIControl child in this.Children)
		{
			child.OnDrawInView(this.m_ScreenRect);
		}
	}
}
