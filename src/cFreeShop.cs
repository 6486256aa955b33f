using UnityEngine;

/// <summary>
/// The free shop: rewarded videos when the ad network has one, its default banner when not.
/// </summary>
public static class cFreeShop
{
	public static void OnOpen()
	{
		bool videoReady = cAdsManager.Instance.isVideoAdsAvailable();
		NGUITools.SetActive(GetReferences().videoOffers, videoReady);
		cShop.SetFreeShopDefaultBanner(!videoReady);
	}

	/// <summary>
	/// Tells the player there is no video for now.
	/// </summary>
	public static void NoVideoAvailable()
	{
		pFreeShopReferences refs = GetReferences();
		NGUITools.SetActive(refs.blocker, true);
		NGUITools.SetActive(refs.noVideoDialog, true);
	}

	private static pFreeShopReferences GetReferences()
	{
		return GameObject.Find("FreeShopReferences").GetComponent<pFreeShopReferences>();
	}
}
