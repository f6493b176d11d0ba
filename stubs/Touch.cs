// Stand-in for Unity's UnityEngine.Touch: a finger on the screen; the game's touch delegates name it, and nothing reads it.
namespace UnityEngine
{
	public struct Touch
	{
	}
}
