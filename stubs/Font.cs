// Stand-in for Unity's UnityEngine.Font: a font of one size.
namespace UnityEngine
{
	public class Font : Object
	{
		public int fontSize;
	}
}
