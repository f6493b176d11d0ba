// Stand-in for the AdBuddiz ad plug-in: no ads are served here; what the game asks for is printed.
using System;

public static class AdBuddizBinding
{
	public static void SetAndroidPublisherKey(string key)
	{
		Console.WriteLine("[ads] AdBuddiz.SetAndroidPublisherKey " + key);
	}

	public static void CacheAds()
	{
		Console.WriteLine("[ads] AdBuddiz.CacheAds");
	}

	public static void ShowAd()
	{
		Console.WriteLine("[ads] AdBuddiz.ShowAd");
	}
}
