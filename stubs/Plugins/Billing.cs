// Stand-in for the Google Play billing plug-in: it answers unpaid; only a test's own call may mark a product paid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public string purchaseState = "Purchased";
}

public class GoogleSkuInfo
{
}

/// Receives the store's answers, as the plug-in's manager object does: each arrives at the next frame.
public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;

	static Queue<Action> answers = new Queue<Action>();

	static void Later(Action answer)
	{
		if (GameObject.Find("GoogleIABManager") == null)
			new GameObject("GoogleIABManager").AddComponent<GoogleIABManager>();
		answers.Enqueue(answer);
	}

	void Update()
	{
		while (answers.Count > 0)
			answers.Dequeue()();
	}

	internal static void BillingSupported() { Later(() => billingSupportedEvent?.Invoke()); }
	internal static void InventoryQueried(List<GooglePurchase> purchases) { Later(() => queryInventorySucceededEvent?.Invoke(purchases, new List<GoogleSkuInfo>())); }
	internal static void PurchaseSucceeded(GooglePurchase purchase) { Later(() => purchaseSucceededEvent?.Invoke(purchase)); }
	internal static void PurchaseFailed(string error) { Later(() => purchaseFailedEvent?.Invoke(error)); }
}

public static class GoogleIAB
{
	/// The products paid for. Nothing here pays: only a test's own call adds to it.
	public static HashSet<string> paidForTest = new HashSet<string>();

	public static void init(string publicKey)
	{
		Debug.Log("Billing init");
		GoogleIABManager.BillingSupported();
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("Billing inventory query: " + string.Join(", ", skus));
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		foreach (string sku in skus)
			if (paidForTest.Contains(sku))
				purchases.Add(new GooglePurchase { productId = sku });
		GoogleIABManager.InventoryQueried(purchases);
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("Billing purchase asked: " + sku);
		if (paidForTest.Contains(sku))
			GoogleIABManager.PurchaseSucceeded(new GooglePurchase { productId = sku });
		else
			GoogleIABManager.PurchaseFailed("unpaid: " + sku);
	}
}
