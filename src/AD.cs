/*
 * Wraps the ad services: a Heyzap interstitial shown on demand and an AdMob banner at the bottom
 * of the screen, both held back once removeAD is set. Awake loads the saved ad-removal choice,
 * installs the Heyzap display listeners and creates the banner; after that the game-state scripts
 * call the static show and hide methods. bannerShowed is the shared flag that stops a banner from
 * being created or shown twice. The ExitGame preference links this class to the quit dialog, whose
 * ad makes the app quit once it closes or fails.
 */
using UnityEngine;


public class AD : MonoBehaviour 
{
    public static bool hideAdmob = false;	
    /// <summary>
    /// True once the player has bought ad removal; checked before any banner is created or shown
    /// and before any interstitial is shown.
    /// </summary>
    public static bool removeAD = false;

    public static Version adVersion;

    private static HZInterstitialAd.AdDisplayListener fullScreenAdDisplayListener;
    private static HZIncentivizedAd.AdDisplayListener incentVidAdDisplayListener;

    /// <summary>
    /// Tracks whether the banner is on screen; Create and Show act only while it is false, Hide
    /// only while it is true.
    /// </summary>
    public static bool bannerShowed = false;
    
    void Awake () 
    {
        PrepareHeyzapDelegate();
        // Read before the debug reset below, so in debug builds ad removal still applies for this
        // run and is cleared only from the next launch.
        removeAD = (PlayerPrefs.GetInt("RemoveAD", 0) == 0)? false : true;
        
        if (DataManager.isDebugging)
        {
            PlayerPrefs.SetInt("RemoveAD", 0);
        }
        
        CreateADBanner();
    }

    void PrepareHeyzapDelegate()
    {
        // Cleared at startup so a quit request left from an earlier run cannot make the first
        // closing ad end the game.
        PlayerPrefs.SetInt("ExitGame", 0);

        HZInterstitialAd.AdDisplayListener listener = delegate (string adState, string adTag)
        {
            if (adState.Equals("show"))
            {
            }

            // hide, click, failed and fetched_failed all quit when the exit flag is set, so the
            // game closes whether the player dismisses the ad, taps it or the ad never appears.
            if (adState.Equals("hide"))
            {
                if (PlayerPrefs.GetInt("ExitGame", 0) == 1)
                {
                    Application.Quit();
                }
            }

            if (adState.Equals("click"))
            {
                if (PlayerPrefs.GetInt("ExitGame", 0) == 1)
                {
                    Application.Quit();
                }
            }

            if (adState.Equals("failed"))
            {
                if (PlayerPrefs.GetInt("ExitGame", 0) == 1)
                {
                    Application.Quit();
                }
            }

            if (adState.Equals("available"))
            {
            }

            if (adState.Equals("fetched_failed"))
            {
                if (PlayerPrefs.GetInt("ExitGame", 0) == 1)
                {
                    Application.Quit();
                }
            }

            if (adState.Equals("audio_starting"))
            {
               
            }

            if (adState.Equals("audio_finished"))
            {
              
            }
        };
        HZInterstitialAd.setDisplayListener(listener);

        HZIncentivizedAd.AdDisplayListener listener2 = delegate (string adState, string adTag)
        {
            if (adState.Equals("show"))
            {

            }

            if (adState.Equals("hide"))
            {

            }

            if (adState.Equals("click"))
            {

            }

            if (adState.Equals("failed"))
            {

            }

            if (adState.Equals("available"))
            {
            }

            if (adState.Equals("fetched_failed"))
            {
             
            }

            if (adState.Equals("incentivized_result_complete"))
            {

            }

            if (adState.Equals("incentivized_result_incomplete"))
            {

            }
        };
        HZIncentivizedAd.setDisplayListener(listener2);
    }

    public static void ShowFullScreenAD()
    {
        if (!removeAD)
        {
            // The analytics event is recorded before the platform check, so it is also sent in the
            // editor and on platforms where no ad is shown.
            GA.API.Design.NewEvent("AD:FullScreen");

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                HZInterstitialAd.show("default");
                print("Show Full Screen AD");
            }
        }
    }

    public static void CreateADBanner()
    {
        if (!bannerShowed && !removeAD)
        {
            // QuataNex builds use their own banner unit; every other version uses the second one.
            if (adVersion == Version.QuataNex)
            {
                AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID_1", AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);
            }
            else
            {
                AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID_2", AdMobAndroidAd.phone320x50, AdMobAdPlacement.BottomCenter);                
            }
            bannerShowed = true;
        }
    }

    public static void ShowADBanner()
    {
        // Unhides the banner made by CreateADBanner; skipped while bannerShowed is already true,
        // so repeated state changes do not toggle it.
        if (!bannerShowed && !removeAD)
        {
            if (adVersion == Version.QuataNex)
            {
                AdMobAndroid.hideBanner(false);
            }
            else
            {
                AdMobAndroid.hideBanner(false);
            }

            bannerShowed = true;
        }
    }

    public static void HideADBanner()
    {
        // Only hides a banner that is marked shown, then clears the flag so ShowADBanner can bring
        // it back.
        if (bannerShowed)
        {
            if (adVersion == Version.QuataNex)
            {
                AdMobAndroid.hideBanner(true);
            }
            else
            {
                AdMobAndroid.hideBanner(true);
            }

            bannerShowed = false;
        }
    }

}
