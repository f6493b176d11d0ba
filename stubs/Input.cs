// Stand-in for Unity's UnityEngine.Input: the mouse and keys of this frame, set by the host before each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;

		private static bool s_Held;

		private static bool s_Down;

		private static bool s_Up;

		private static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();

		// The host's call: the mouse at a point in GUI pixels (y from the top), held or not, for the next frame.
		public static void SetMouse(float x, float y, bool held)
		{
			Input.mousePosition = new Vector3(x, Screen.height - y, 0f);
			Input.s_Down = held && !Input.s_Held;
			Input.s_Up = !held && Input.s_Held;
			Input.s_Held = held;
		}

		// The host's call: a key down for the next frame.
		public static void PressKey(KeyCode key)
		{
			Input.s_Keys.Add(key);
		}

		internal static void EndFrame()
		{
			Input.s_Down = false;
			Input.s_Up = false;
			Input.s_Keys.Clear();
		}

		internal static void Reset()
		{
			Input.EndFrame();
			Input.s_Held = false;
			Input.mousePosition = new Vector3(0f, 0f, 0f);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Input.s_Held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Input.s_Down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Input.s_Up;
		}

		public static bool GetKey(KeyCode key)
		{
			return Input.s_Keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.s_Keys.Contains(key);
		}
	}
}
