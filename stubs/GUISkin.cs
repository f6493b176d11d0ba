// Stand-in for Unity's UnityEngine.GUISkin: the default styles of boxes, buttons and labels.
namespace UnityEngine
{
	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle { name = "box" };

		public GUIStyle button = new GUIStyle { name = "button" };

		public GUIStyle label = new GUIStyle { name = "label" };
	}
}
