/*
 * A click shows the "default" interstitial ad and saves ExitGame as 1 in PlayerPrefs.
 */
using UnityEngine;

public class BtnBackEULA : MonoBehaviour {

	void OnClick () {
		HZInterstitialAd.show("default");
		PlayerPrefs.SetInt ("ExitGame", 1);
	}
}
