// Part of the Unity stand-in, with no Unity counterpart: one thing GUI drew this frame, kept for the host to print.
namespace UnityEngine
{
	public class GUIDrawCall
	{
		public string Kind;

		public string Name;

		public string Text;

		public Rect Position;

		public float Alpha;

		public override string ToString()
		{
			string text = this.Text == null ? string.Empty : " \"" + this.Text.Replace("\n", "\\n") + "\"";
			string alpha = this.Alpha < 1f ? " alpha " + this.Alpha.ToString("0.##") : string.Empty;
			return this.Kind + " " + this.Name + text + " " + this.Position + alpha;
		}
	}
}
