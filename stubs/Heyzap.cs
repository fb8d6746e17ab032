// Stand-in for the Heyzap ads plug-in (HeyzapAds, HZInterstitialAd, HZIncentivizedAd), a service that
// is not rebuilt: there is no ad network, so a shown ad answers "failed" on the next frame, as the
// native side would answer later.
using System;
using UnityEngine;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) { Console.WriteLine("Heyzap start"); }
}

public static class HZInterstitialAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	static AdDisplayListener listener;

	public static void setDisplayListener(AdDisplayListener l) { listener = l; }

	public static void fetch(string tag) { Console.WriteLine("Heyzap fetch interstitial " + tag); }

	public static void show(string tag)
	{
		Console.WriteLine("Heyzap show interstitial " + tag);
		Engine.later.Add(() => listener?.Invoke("failed", tag));
	}
}

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	public static void setDisplayListener(AdDisplayListener l) { }
}
