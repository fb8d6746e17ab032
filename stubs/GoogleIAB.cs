// Stand-in for the Google in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase), a
// billing service that is not rebuilt: nothing is paid here, so a purchase result is raised only by
// a test's own call.
using System;

public class GooglePurchase
{
	public string productId;
	public string developerPayload;
}

public static class GoogleIAB
{
	public static void queryInventory(string[] skus) { Console.WriteLine("GoogleIAB query inventory"); }

	public static void unbindService() { Console.WriteLine("GoogleIAB unbind"); }
}

public static class GoogleIABManager
{
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	public static void purchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }

	public static void purchaseFailed(string error) { purchaseFailedEvent?.Invoke(error); }
}
