// Stand-in for the Etcetera Android plug-in (EtceteraAndroid, EtceteraAndroidManager), the device's
// alerts, review prompt and notifications: each request is printed, and the host answers an alert.
using System;

public static class EtceteraAndroid
{
	public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isAmazonAppStore)
	{
		Console.WriteLine("Etcetera review prompt after " + launchesUntilPrompt + " launches" + (isAmazonAppStore ? " (Amazon)" : ""));
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton = null)
	{
		Console.WriteLine("Etcetera alert " + title + ": " + message + " [" + positiveButton + (negativeButton == null ? "" : "|" + negativeButton) + "]");
	}

	public static void cancelAllNotifications() { Console.WriteLine("Etcetera notifications cancelled"); }

	public static void scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData)
	{
		Console.WriteLine("Etcetera notification in " + secondsFromNow + " s: " + title);
	}
}

public static class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	/// <summary>The device's answer to an alert.</summary>
	public static void alertButtonClicked(string button) { alertButtonClickedEvent?.Invoke(button); }
}
