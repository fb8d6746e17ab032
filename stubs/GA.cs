// Stand-in for the GameAnalytics plug-in (GA), a service that is not rebuilt: each event is printed.
using System;

public class GA
{
	public static GA API = new GA();
	public Events Design = new Events("design");
	public Events Business = new Events("business");

	public class Events
	{
		string kind;

		public Events(string kind) { this.kind = kind; }

		public void NewEvent(string eventName) { Console.WriteLine("GA " + kind + " " + eventName); }
		public void NewEvent(string eventName, float value) { Console.WriteLine("GA " + kind + " " + eventName + " " + value); }
		public void NewEvent(string eventName, string currency, int amount) { Console.WriteLine("GA " + kind + " " + eventName + " " + amount + " " + currency); }
	}
}
