// Stand-in for Unity's UnityEngine.SkinnedMeshRenderer: draws a character with its materials; the host lists the active ones.
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Component
	{
		public Material[] materials = new Material[] { new Material() };

		public Material material
		{
			get
			{
				return this.materials[0];
			}
		}
	}
}
