// Stand-in for Unity's UnityEngine.Vector2: a 2D point or size.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + this.x + ", " + this.y + ")";
		}
	}
}
