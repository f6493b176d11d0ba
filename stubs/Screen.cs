// Stand-in for Unity's UnityEngine.Screen: the size of the screen, 640 x 960 as the art is laid out for.
namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Settable here, unlike Unity's Screen.width, which is a read-only property.
		/// </summary>
		public static int width = 640;

		public static int height = 960;
	}
}
