// Stand-in for the Android billing plug-in (GoogleIAB, GoogleIABManager and Prime31.Utils); there
// is no store here. It answers UNPAID: a purchase fails, unless a test's own call sets
// paidForTests, and then the product is owned until it is consumed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
	public override string ToString() { return "purchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId, price;
	public override string ToString() { return "product " + productId + " at " + price; }
}

/// <summary>The plug-in's events; GoogleIAB raises them.</summary>
public static class GoogleIABManager
{
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<GooglePurchase> purchaseSucceededEvent;
	public static Action<string, int> purchaseFailedEvent;
	public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}

public static class GoogleIAB
{
	/// <summary>Only a test may set this; nothing in the program does.</summary>
	public static bool paidForTests;
	static readonly List<string> owned = new List<string>();

	/// <summary>Drops what is owned and every subscriber, for a fresh run.</summary>
	public static void reset()
	{
		paidForTests = false;
		owned.Clear();
		GoogleIABManager.billingSupportedEvent = null;
		GoogleIABManager.billingNotSupportedEvent = null;
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
		GoogleIABManager.consumePurchaseSucceededEvent = null;
		GoogleIABManager.consumePurchaseFailedEvent = null;
	}

	public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

	public static void purchaseProduct(string sku, string developerPayload = "")
	{
		Debug.Log("GoogleIAB.purchaseProduct " + sku);
		if (!paidForTests)
		{
			GoogleIABManager.purchaseFailedEvent?.Invoke("not paid for " + sku, 1);
			return;
		}
		owned.Add(sku);
		GoogleIABManager.purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
	}

	public static void consumeProduct(string sku)
	{
		Debug.Log("GoogleIAB.consumeProduct " + sku);
		if (owned.Remove(sku))
			GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else
			GoogleIABManager.consumePurchaseFailedEvent?.Invoke(sku + " is not owned");
	}

	/// <summary>Answers with the products asked about, at no known price, and what is owned.</summary>
	public static void queryInventory(string[] skus)
	{
		GoogleIABManager.queryInventorySucceededEvent?.Invoke(
			owned.Select(sku => new GooglePurchase { productId = sku }).ToList(),
			skus.Select(sku => new GoogleSkuInfo { productId = sku, price = "unknown" }).ToList());
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			foreach (var item in obj as IEnumerable ?? new[] { obj })
				Debug.Log(item);
		}
	}
}
