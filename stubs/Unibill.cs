// Stand-in for the Unibill billing plug-in (Unibiller, PurchasableItem), a billing service that is
// not rebuilt: the items come from the inventory resource, and a purchase is asked but never paid.
using System;
using System.Text.Json;
using UnityEngine;

public class PurchasableItem
{
	public string Id;
	public string localizedTitle;
}

public static class Unibiller
{
	public static PurchasableItem[] AllPurchasableItems
	{
		get { return JsonSerializer.Deserialize<PurchasableItem[]>(((TextAsset)Resources.Load("unibillInventory.json")).text, new JsonSerializerOptions { IncludeFields = true }); }
	}

	public static void initiatePurchase(PurchasableItem item, string developerPayload)
	{
		Console.WriteLine("Unibill purchase asked " + item.Id + ": billing is not available, nothing is paid");
	}
}
