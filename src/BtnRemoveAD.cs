	/*
	 * A purchase button. Each click sends Buy:ClickRemoveAD, and on Google builds it then buys
	 * items[indexProduct] from the cached Unibiller inventory. QuataNex builds destroy the button
	 * at Start, and a missing inventory resource deactivates it.
	 */
	using UnityEngine;

public class BtnRemoveAD : MonoBehaviour {

	//IAP
	public int indexProduct;
	PurchasableItem[] items;
	
	void OnClick() {
		GA.API.Design.NewEvent ("Buy:ClickRemoveAD");
		
		if(AD.adVersion == Version.Google) {
			print ("Buy " + items[indexProduct].localizedTitle);
			Unibiller.initiatePurchase(items[indexProduct], string.Empty);
			GA.API.Design.NewEvent ("IAP:Click Button"+indexProduct);
		}
		
		if(AD.adVersion == Version.Amazon) {

		}
	}
	
	void Start () {
		if(AD.adVersion == Version.QuataNex){
			Destroy(gameObject);
		}
		
		if (Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		items = Unibiller.AllPurchasableItems;
	}
}
