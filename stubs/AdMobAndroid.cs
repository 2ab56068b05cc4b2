// Stand-in for the AdMob plugin for Android: it serves no ads, it keeps and prints whether a banner shows.
using System;

public enum AdMobAndroidAd { Banner }

public enum AdMobAdPlacement { Bottom }

public static class AdMobAndroid
{
	public static bool bannerShown;

	public static void init (string publisherId)
	{
	}

	public static void createBanner (AdMobAndroidAd ad, AdMobAdPlacement placement)
	{
		bannerShown = true;
		Console.WriteLine ("Ad: " + ad + " shown at the " + placement);
	}

	public static void destroyBanner ()
	{
		bannerShown = false;
		Console.WriteLine ("Ad: banner destroyed");
	}
}
