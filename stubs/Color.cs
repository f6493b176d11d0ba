// Stand-in for Unity's UnityEngine.Color: red, green, blue and alpha from 0 to 1.
namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get
			{
				return new Color(1f, 1f, 1f, 1f);
			}
		}

		public override string ToString()
		{
			return "rgba(" + this.r.ToString("0.##") + ", " + this.g.ToString("0.##") + ", " + this.b.ToString("0.##") + ", " + this.a.ToString("0.##") + ")";
		}
	}
}
