// Stand-in for Unity's UnityEngine.Texture2D: an image; the art is missing, so every one is a blank placeholder.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private readonly Color[] m_Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			this.m_Pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			this.m_Pixels[y * this.width + x] = color;
		}

		// Unity sends the pixels set to the graphics card here; the stand-in draws nothing, so they stay where they were set.
		public void Apply()
		{
		}
	}
}
