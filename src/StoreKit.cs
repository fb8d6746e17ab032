/*
 * Handles Google Play in-app purchases. In the Google build it subscribes to the billing events. A
 * successful purchase is matched against the product list to grant the back button, an extra max
 * life or ad removal, log revenue and confirm with an alert. Failed purchases show an alert, and
 * the billing service is unbound when the app quits.
 */
using UnityEngine;

public class StoreKit : MonoBehaviour 
{
    /// <summary>
    /// Order matters: the success handler identifies products by index, with 0 the back button, 1
    /// max life and 2 ad removal; index 3 has no branch there.
    /// </summary>
    private string[] productIDs = 
                { 
                  "com.garrarix.supergolf.backfunction",
                  "com.garrarix.supergolf.addonemaxlife",
                  "com.garrarix.supergolf.removead",
                  "com.garrarix.supergolf.addonelife"
                };
	// Use this for initialization
	void Start ()
    {
        if(AD.adVersion == Version.Amazon && AD.adVersion == Version.Google)
        {
            GoogleIAB.queryInventory(productIDs);
   
        }
    }
    
    void OnEnable()
    {
        // Subscriptions are made only for the Google build and are mirrored in OnDisable so no
        // handlers stay attached.
        if (AD.adVersion == Version.Google)
        {
            GoogleIABManager.purchaseFailedEvent += HandleIABAndroidManagerpurchaseFailedEvent1;
            GoogleIABManager.purchaseSucceededEvent += HandleIABAndroidManagerpurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent += HandleGoogleIABManagerconsumePurchaseFailedEvent;
        }

        if(AD.adVersion == Version.Amazon)
        {
         
        }
	}

   

    void OnDisable() 
    {
        if (AD.adVersion == Version.Google)
        {
            GoogleIABManager.purchaseFailedEvent -= HandleIABAndroidManagerpurchaseFailedEvent1;
            GoogleIABManager.purchaseSucceededEvent -= HandleIABAndroidManagerpurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent -= HandleGoogleIABManagerconsumePurchaseFailedEvent;
        }

        if (AD.adVersion == Version.Amazon)
        {

        }
	}
	
	 void HandleIABAndroidManagerpurchaseSucceededEvent (GooglePurchase purchase)
	{
	    string id = purchase.productId;
        string payLoad = purchase.developerPayload;
        
		print (id+"have bought ,__________________");
        print(payLoad);
        print("*******************");
        
        if (id == productIDs[0])
        {
            DataManager.SetBackButtonEnable();
            GA.API.Business.NewEvent("Buy:BuyBackFunction", "USD", 70);
            EtceteraAndroid.showAlert("Purchasing Successful!", "You can use Back button now!", "OK");
		}

        if (id == productIDs[1])
        {
            DataManager.IncreaseMaxLife();

            GA.API.Business.NewEvent("Buy:BuyExtraLife", "USD", 70);
            EtceteraAndroid.showAlert("Purchasing Successful!", "+1 for your max lives!", "OK");          
		}
        
        if (id == productIDs[2])
        {
        
            // Saved so AD.Awake restores it on the next launch, while setting the static flag and
            // hiding the banner apply it now.
            PlayerPrefs.SetInt("RemoveAD", 1);
            AD.removeAD = true;
            AD.HideADBanner();

            GA.API.Business.NewEvent("Buy:BuyRemoveAD", "USD", 140);
            EtceteraAndroid.showAlert("Purchasing Successful!", "You have removed the AD in game!", "OK"); 
		}
        
        // Plays for every successful purchase, including a product that matched no branch.
        AudioController.Play("Buy_Coins");
	}

    void HandleIABAndroidManagerpurchaseFailedEvent1(string arg1) 
	{
		EtceteraAndroid.showAlert("Purchasing Failed!", "Purchasing failed!", "OK"); 
	}
	
	void HandleGoogleIABManagerconsumePurchaseFailedEvent (string obj)
	{

	}

	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "billingNotSupportedEvent: " + error );
	}	
	
	void OnApplicationQuit()
	{
		// Releases the billing service binding when the app exits.
		GoogleIAB.unbindService();
	}
}
