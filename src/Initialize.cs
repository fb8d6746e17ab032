/*
 * Starts the Heyzap SDK, prefetches the default interstitial and initialises HOTween when the
 * object wakes.
 */
using UnityEngine;
using Holoville.HOTween;

public class Initialize : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	void Awake()
	{
        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.fetch("default");
        print("Initialize Heyzap");

		// FirstRun set to 1 lets NotStartState show one full-screen ad on the first menu visit and
		// then clear the flag.
		PlayerPrefs.SetInt("FirstRun", 1);
        PlayerPrefs.SetInt("ExitGame", 0);
		HOTween.Init (true);
	}
}
