// Stand-in for Unity's UnityEngine.Vector3: a 3D point or scale.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + this.x.ToString("0.##") + ", " + this.y.ToString("0.##") + ", " + this.z.ToString("0.##") + ")";
		}
	}
}
