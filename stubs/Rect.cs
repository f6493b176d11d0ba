// Stand-in for Unity's UnityEngine.Rect: a rectangle in GUI pixels, y from the top.
namespace UnityEngine
{
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
		}

		public override string ToString()
		{
			return "(" + this.x.ToString("0") + "," + this.y.ToString("0") + " " + this.width.ToString("0") + "x" + this.height.ToString("0") + ")";
		}
	}
}
