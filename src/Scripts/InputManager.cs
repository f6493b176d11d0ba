/*
 * Instance is set in Awake, so subscribers such as csTempleRun must reach it after that, as in
 * Start. At most one swipe is raised for each press, since tracking then stops until the next
 * press.
 */
using UnityEngine;

// Turns mouse drags into swipes: once a press has moved further than the threshold, TouchSwipe is raised with its direction.
public class InputManager : MonoBehaviour
{
	public enum Swipe
	{
		Left,
		Right,
		Up,
		Down
	}

	public static InputManager Instance;

	public float SwipeThreshold = 50f;

	public event TouchSwipeEventHandler TouchSwipe;

	private Vector2 m_PressPoint;

	private bool m_Tracking;

	private void Awake()
	{
		InputManager.Instance = this;
	}

	private void Update()
	{
		// y is flipped because Unity's mouse y grows upward; with it growing downward, a drag
		// toward the bottom of the screen gives dy > 0 and becomes Down.
		Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0))
		{
			this.m_PressPoint = point;
			this.m_Tracking = true;
		}
		if (!this.m_Tracking || !(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)))
		{
			return;
		}
		float dx = point.x - this.m_PressPoint.x;
		float dy = point.y - this.m_PressPoint.y;
		if (Mathf.Abs(dx) < this.SwipeThreshold && Mathf.Abs(dy) < this.SwipeThreshold)
		{
			return;
		}
		this.m_Tracking = false;
		// The larger axis wins and a tie goes vertical: dx 60, dy -60 gives Up.
		Swipe swipe = Mathf.Abs(dx) > Mathf.Abs(dy) ? (dx > 0f ? Swipe.Right : Swipe.Left) : (dy > 0f ? Swipe.Down : Swipe.Up);
		if (this.TouchSwipe != null)
		{
			this.TouchSwipe(this, swipe);
		}
	}
}
