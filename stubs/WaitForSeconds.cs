// Stand-in for Unity's UnityEngine.WaitForSeconds: a coroutine yielding it resumes after that much scaled time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		public readonly float Seconds;

		public WaitForSeconds(float seconds)
		{
			this.Seconds = seconds;
		}
	}
}
