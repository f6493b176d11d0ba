// Stand-in for Unity's UnityEngine.GUIStyleState: a style's look in one state.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}
}
