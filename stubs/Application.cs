// Stand-in for Unity's UnityEngine.Application: URLs are printed, and Quit asks the host to stop.
using System;

namespace UnityEngine
{
	public static class Application
	{
		public static bool QuitRequested;

		public static void OpenURL(string url)
		{
			Console.WriteLine("[url] " + url);
		}

		public static void Quit()
		{
			Application.QuitRequested = true;
		}
	}
}
