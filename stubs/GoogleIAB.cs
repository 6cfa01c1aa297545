// Stand-in for the Google Play in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). No store is reached and nothing is paid for: a purchase fails,
// unless a test itself puts the product in GoogleIAB.paid. No start, setting or example fills it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GoogleIAB
{
	public static readonly List<string> paid = new List<string>();

	/// <summary>
	/// The public key is ignored in this stub, whereas the real plug-in hands it to the billing
	/// service it starts.
	/// </summary>
	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB: billing started");
	}

	/// <summary>
	/// This stub raises the success event synchronously inside this call and never raises the
	/// failure event, whereas the real plug-in answers later through its manager's events.
	/// </summary>
	public static void queryInventory(string[] skus)
	{
		GoogleIABManager.QueryDone(paid.Where(skus.Contains).Select(p => new GooglePurchase { productId = p }).ToList(),
			skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB: purchase " + sku);
		GoogleIABManager.PurchaseDone(sku, paid.Contains(sku));
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void QueryDone(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		queryInventorySucceededEvent?.Invoke(purchases, skus);
	}

	internal static void PurchaseDone(string sku, bool paid)
	{
		if (paid) purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
		else purchaseFailedEvent?.Invoke("not paid for", 1);
	}

	internal static void Reset()
	{
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
	}
}

public class GooglePurchase
{
	public string productId;
	public override string ToString() => productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString() => productId;
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj is IEnumerable list ? "[" + string.Join(", ", list.Cast<object>()) + "]" : obj);
		}
	}
}
