// Stand-in for Unity's UnityEngine.Time: the frame's scaled step and the time scale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime;

		internal static float ScaledTime;
	}
}
