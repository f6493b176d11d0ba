using UnityEngine;

// A list of rows between the window's margins: a drag scrolls it, and a press and release without a drag clicks the row under it.
public class TouchScrollList : MonoBehaviour
{
	public Vector2 rowSize;

	public Vector2 windowMargin;

	public float rowSpacing;

	// How far the rows are scrolled up, in screen pixels.
	protected float m_ScrollOffset;

	private bool m_Pressed;

	private bool m_Dragged;

	private float m_PressY;

	private float m_LastY;

	// How far a press may move before it is a drag.
	private const float DragThreshold = 10f;

	protected virtual int RowCount
	{
		get
		{
			return 0;
		}
	}

	protected virtual void OnRowClicked(int row)
	{
	}

	protected Rect Window
	{
		get
		{
			return new Rect(this.windowMargin.x, this.windowMargin.y, Screen.width - this.windowMargin.x * 2f, Screen.height - this.windowMargin.y * 2f);
		}
	}

	protected Rect RowRect(int row)
	{
		return new Rect((Screen.width - this.rowSize.x) / 2f, this.Window.y + row * (this.rowSize.y + this.rowSpacing) - this.m_ScrollOffset, this.rowSize.x, this.rowSize.y);
	}

	private float MaxScroll
	{
		get
		{
			// The last row has no trailing spacing: 5 rows of 40 with spacing 10 give 240, so a
			// window 200 high scrolls 40.
			return Mathf.Max(0f, this.RowCount * (this.rowSize.y + this.rowSpacing) - this.rowSpacing - this.Window.height);
		}
	}

	protected bool IsRowVisible(int row)
	{
		Rect rect = this.RowRect(row);
		return rect.y < this.Window.y + this.Window.height && rect.y + rect.height > this.Window.y;
	}

	public void OnUpdate()
	{
		// Input.mousePosition counts y up from the bottom; flipping it matches the top-down Rect
		// coordinates used by Window and RowRect.
		Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0) && this.Window.Contains(point))
		{
			this.m_Pressed = true;
			this.m_Dragged = false;
			this.m_PressY = point.y;
		}
		else if (this.m_Pressed && Input.GetMouseButton(0))
		{
			// Once past the threshold, a press stays a drag until release, so it clicks no row.
			this.m_Dragged = this.m_Dragged || Mathf.Abs(point.y - this.m_PressY) > TouchScrollList.DragThreshold;
			if (this.m_Dragged)
			{
				// Moving the pointer down lowers the offset, scrolling back toward the top,
				// clamped to 0..MaxScroll.
				this.m_ScrollOffset = Mathf.Clamp(this.m_ScrollOffset - (point.y - this.m_LastY), 0f, this.MaxScroll);
			}
		}
		else if (this.m_Pressed && Input.GetMouseButtonUp(0))
		{
			this.m_Pressed = false;
			for (int i = 0; i < this.RowCount && !this.m_Dragged; i++)
			{
				if (this.IsRowVisible(i) && this.RowRect(i).Contains(point))
				{
					this.OnRowClicked(i);
				}
			}
		}
		// Updated every frame, so the first drag frame measures from the previous frame.
		this.m_LastY = point.y;
	}

	public bool CanShowUpArrow()
	{
		return this.m_ScrollOffset > 0f;
	}

	public bool CanShowDownArrow()
	{
		return this.m_ScrollOffset < this.MaxScroll;
	}
}
