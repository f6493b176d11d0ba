// Stand-in for Unity's UnityEngine.Texture: a named image of a size.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;

		public int height;
	}
}
