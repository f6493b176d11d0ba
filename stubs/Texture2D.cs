// Stand-in for Unity's UnityEngine.Texture2D: an image; the art is missing, so every one is a blank placeholder.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
