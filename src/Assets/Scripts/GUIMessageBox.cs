using UnityEngine;

// A message with an OK button, drawn from its own OnGUI until OK is pressed.
public class GUIMessageBox : MonoBehaviour
{
	public GUIStyle StyleMessage;

	public GUIStyle StyleOKButton;

	private bool m_Showing;

	private string m_Text;

	// A press begun while the box shows: the release that opened the box must not close it.
	private bool m_Pressed;

	public void showConfirmBox(string title, string message)
	{
		// An empty title shows the message alone. Otherwise the title sits on its own line above
		// the message.
		this.m_Text = title.Length > 0 ? title + "\n" + message : message;
		this.m_Showing = true;
		this.m_Pressed = false;
	}

	private void OnGUI()
	{
		if (!this.m_Showing)
		{
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			this.m_Pressed = true;
		}
		float width = DrawingSettings.WidthMultiplier;
		float height = DrawingSettings.HeightMultiplier;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), DrawingSettings.FadeTexture);
		GUI.Label(new Rect(70f * width, 330f * height, 500f * width, 200f * height), this.m_Text, this.StyleMessage);
		// The box closes only after a press that began while it was showing. The rects are in the
		// 640 x 960 art layout, scaled to the screen.
		if (GUI.Button(new Rect(220f * width, 560f * height, 200f * width, 100f * height), "OK", this.StyleOKButton) && this.m_Pressed)
		{
			this.m_Showing = false;
		}
	}
}
