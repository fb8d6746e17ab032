/*
 * A generic purchase button. Start caches Unibiller.AllPurchasableItems, or deactivates the object
 * when the inventory resource is missing. A click buys items[indexProduct] and sends an IAP design
 * event tagged with that index.
 */
using UnityEngine;

public class BtnIAP : MonoBehaviour {
	
	//IAP
	public int indexProduct;
	PurchasableItem[] items;

	// Use this for initialization
	void Start () {
		if (Resources.Load("unibillInventory.json") == null) {
			Debug.LogError("You must define your purchasable inventory within the inventory editor!");
			gameObject.SetActive(false);
			return;
		}
		items = Unibiller.AllPurchasableItems;
	}

	void OnClick(){
		print ("Buy " + items[indexProduct].localizedTitle);
		Unibiller.initiatePurchase(items[indexProduct], string.Empty);
		GA.API.Design.NewEvent ("IAP:Click Button"+indexProduct);
	}
}
