// Stand-in for Unity's UnityEngine.KeyCode: the keys the game reads.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		LeftArrow,
		RightArrow,
		P,
		Space
	}
}
