/*
 * Handles the back key by asking whether to quit, through an Etcetera alert whose answer arrives
 * as an event.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	    EtceteraAndroidManager.alertButtonClickedEvent += GetButtonClick;    
	}
	void OnDestroy () 
    {
	    EtceteraAndroidManager.alertButtonClickedEvent -= GetButtonClick;    
	}
	

	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.Escape) )
        {
            EtceteraAndroid.showAlert("Quit Game", "Do you want to quit Game?", "Yes", "No");
        }
	}
    
    void GetButtonClick( string button )
    {
        // Accepts either of the two labels the Yes button may report.
        if(button == "Yes" ||  button == "是")
        {
            // When online, the exit flag is set and an interstitial is shown, and AD's listener
            // quits once that ad closes, is clicked or fails. Offline, the app quits at once.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                PlayerPrefs.SetInt("ExitGame", 1);

                HZInterstitialAd.show("default");
            }
            else
            {
                Application.Quit();
            }
        }
        else
        {
          
        }
    }
}
