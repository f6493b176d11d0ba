// Stand-in for the GameAnalytics plug-in: no analytics are sent from here; each business event is printed.
using System;

public static class GA
{
	public static class API
	{
		public static class Business
		{
			public static void NewEvent(string eventId, string currency, int amount)
			{
				Console.WriteLine("[analytics] " + eventId + " " + amount + " " + currency);
			}
		}
	}
}
