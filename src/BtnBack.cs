/*
 * A back button whose role depends on the saved EnableBackFunction preference. While that value is
 * 0, a click starts the purchase of items[indexProduct] on Google builds. Once it is non-zero, a
 * click calls Back on the Ball-tagged object, and enabling the button destroys the price object.
 * Show and Hide fade the sprite and the optional price label in and out. The collider is switched
 * so that it takes clicks only after a fade-in has finished and stops at the start of a fade-out.
 */
using UnityEngine;
using Holoville.HOTween;

public class BtnBack : MonoBehaviour
{
	public GameObject price;
	public UISprite btnBack;
	public UILabel backPrice;
	
	//IAP
	public int indexProduct;
	PurchasableItem[] items;

	Ball myBall;

	void Start () {
		if(AD.adVersion == Version.QuataNex){
			Destroy (gameObject);
		}
		myBall = GameObject.FindGameObjectWithTag ("Ball").GetComponent <Ball>();

		if (Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		items = Unibiller.AllPurchasableItems;
	}

	void OnClick(){
		if(PlayerPrefs.GetInt("EnableBackFunction", 0) == 0){

			GA.API.Design.NewEvent ("Buy:ClickBackFunction");

			if(AD.adVersion == Version.Google) {
				print ("Buy " + items[indexProduct].localizedTitle);
				Unibiller.initiatePurchase(items[indexProduct], string.Empty);
				GA.API.Design.NewEvent ("IAP:Click Button"+indexProduct);
			}
			
			if(AD.adVersion == Version.Amazon) {

			}

		}else{
			myBall.Back ();
		}
	}

	void OnEnable(){
		if(PlayerPrefs.GetInt("EnableBackFunction", 0) != 0){
			Destroy(price);
		}
	}

	public void Show () {
		FadeIn();
	}
	
	public void Hide () {
		FadeOut();
	}
	
	void FadeIn () {
		// Killing any running tween on the same target first stops a half-finished fade from
		// fighting the new one.
		HOTween.Kill(btnBack);
		HOTween.To (btnBack, 0.5f, new TweenParms().Prop("alpha", 1f).OnComplete(EnableBtn));
		if (backPrice) {
			HOTween.Kill(backPrice);
			HOTween.To (backPrice, 0.5f, new TweenParms().Prop("alpha", 1f).OnComplete(EnableBtn));
		}
	}
	
	void FadeOut () {
		HOTween.Kill(btnBack);
		HOTween.To (btnBack, 0.3f, new TweenParms().Prop("alpha", 0f).OnStart(DisableBtn));
		if (backPrice) {
			HOTween.Kill(backPrice);
			HOTween.To (backPrice, 0.3f, new TweenParms().Prop("alpha", 0f).OnStart(DisableBtn));
		}
	}
	
	void EnableBtn () {
		collider.enabled = true;
	}
	
	void DisableBtn () {
		collider.enabled = false;
	}
}
