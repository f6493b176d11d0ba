using UnityEngine;

// A plain rect that draws nothing of its own, only its children.
public class GUIRectangleControl : GUIControl
{
	public GUIRectangleControl(Rect rect, E_ScaleType scaleType) : base(rect, scaleType)
	{
	}
}
