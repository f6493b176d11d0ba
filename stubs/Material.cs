// Stand-in for Unity's UnityEngine.Material: a surface's colour.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
	}
}
