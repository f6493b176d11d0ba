// Stand-in for the AppLovin ad plug-in: no ads are served here; what the game asks for is printed.
using System;

public static class AppLovin
{
	public static void InitializeSdk()
	{
		Console.WriteLine("[ads] AppLovin.InitializeSdk");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("[ads] AppLovin.ShowInterstitial");
	}
}
