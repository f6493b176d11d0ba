// Stand-in for Unity's UnityEngine.Resources: the art is missing, so a load gives a blank placeholder texture named after its path.
namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			return new Texture2D(64, 64) { name = path };
		}

		public static void UnloadAsset(Object asset)
		{
		}
	}
}
