// Stand-in for the AdMob Android plug-in (AdMobAndroid), a service that is not rebuilt: the banner
// requests are printed.
using System;

public enum AdMobAndroidAd { phone320x50 }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement) { Console.WriteLine("AdMob banner created " + unitId); }

	public static void hideBanner(bool hide) { Console.WriteLine(hide ? "AdMob banner hidden" : "AdMob banner shown"); }
}
