// Stand-in for the in-app purchase plug-in. There is no store here: every purchase answers
// unpaid, through purchaseFailedListeners.
using System;

public class MSShopTranResult
{
	public string productId;
	public int errorCode;
}

public static class MSShopManager
{
	/// <summary>The store the game initialised, and its products.</summary>
	public static string store { get; private set; }
	public static string[] products { get; private set; }

	public static event Action networkUnavailableListeners;
	public static event Action purchasesDisabledListeners;
	public static event Action<MSShopTranResult, string, string> purchaseSuccessListeners;
	public static event Action<MSShopTranResult> purchaseFailedListeners;
	public static event Action purchaseCanceledListeners;

	public static void InitializeIOS(string[] productIds) { Init("iOS", productIds); }
	public static void InitializeGoogle(string publicKey) { Init("Google", null); }
	public static void InitializeAmazon(string[] productIds) { Init("Amazon", productIds); }
	public static void InitializeWP8() { Init("WP8", null); }
	public static void InitializeWindows(string[] productIds) { Init("Windows", productIds); }

	static void Init(string name, string[] productIds)
	{
		store = name;
		products = productIds;
	}

	/// <summary>
	/// A store's answer that the purchase was paid. Only a test calls this: no start, setting or
	/// host command does.
	/// </summary>
	public static void CompletePurchase(string productId, string receipt, string signature)
	{
		if (purchaseSuccessListeners != null)
			purchaseSuccessListeners(new MSShopTranResult { productId = productId }, receipt, signature);
	}

	/// <summary>No payment can be made here: the purchase fails with error code 1 (not paid).</summary>
	public static void StartPurchase(string productId)
	{
		if (purchaseFailedListeners != null)
			purchaseFailedListeners(new MSShopTranResult { productId = productId, errorCode = 1 });
	}
}
