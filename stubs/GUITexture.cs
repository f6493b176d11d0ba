// Stand-in for Unity's UnityEngine.GUITexture: a texture drawn on screen while its object is active; the host lists it.
namespace UnityEngine
{
	public class GUITexture : Component
	{
		public Texture texture;

		public Rect pixelInset;
	}
}
