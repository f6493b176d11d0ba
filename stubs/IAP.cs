// Stand-in for the in-app billing plug-in: no store can be reached here and no one is charged. Every purchase answers
// unpaid (purchase failed) unless a test's own call set Pays (or Cancels); restore re-delivers only what a test marked Owned.
using System;
using System.Collections.Generic;

public static class IAP
{
	public static event Action<string> purchaseSuccessfulEvent;

	public static event Action<string> purchaseFailedEvent;

	public static event Action<string> purchaseCancelledEvent;

	public static bool Pays;

	public static bool Cancels;

	public static readonly List<string> Owned = new List<string>();

	public static void purchaseProduct(string productId)
	{
		Console.WriteLine("[billing] purchase " + productId);
		if (IAP.Cancels)
		{
			IAP.purchaseCancelledEvent?.Invoke("cancelled by the player");
		}
		else if (IAP.Pays)
		{
			IAP.purchaseSuccessfulEvent?.Invoke(productId);
		}
		else
		{
			IAP.purchaseFailedEvent?.Invoke("unpaid: no billing service here");
		}
	}

	public static void restoreCompletedTransactions()
	{
		Console.WriteLine("[billing] restore");
		foreach (string productId in IAP.Owned.ToArray())
		{
			IAP.purchaseSuccessfulEvent?.Invoke(productId);
		}
	}

	// Forgets the handlers and the test's settings, for a scene built anew.
	public static void Reset()
	{
		IAP.purchaseSuccessfulEvent = null;
		IAP.purchaseFailedEvent = null;
		IAP.purchaseCancelledEvent = null;
		IAP.Pays = false;
		IAP.Cancels = false;
		IAP.Owned.Clear();
	}
}
