using System.Collections.Generic;
using UnityEngine;

// The store's list: one row a button, drawn from its own OnGUI while its object is active; a click on a row calls its function.
public class GUITouchScroll : TouchScrollList
{
	public List<GUITouchScrollButton> m_Buttons = new List<GUITouchScrollButton>();

	public GUIStyle StyleRowText;

	protected override int RowCount
	{
		get
		{
			return this.m_Buttons.Count;
		}
	}

	protected override void OnRowClicked(int row)
	{
		this.m_Buttons[row].Function();
	}

	private void OnGUI()
	{
		for (int i = 0; i < this.m_Buttons.Count; i++)
		{
			if (this.IsRowVisible(i))
			{
				this.m_Buttons[i].Draw(this.RowRect(i), this.StyleRowText);
			}
		}
	}
}
