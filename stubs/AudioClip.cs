// Stand-in for Unity's UnityEngine.AudioClip: a named sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
