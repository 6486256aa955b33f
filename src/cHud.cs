using UnityEngine;

/// <summary>
/// The main menu's HUD.
/// </summary>
public static class cHud
{
	private static pHudReferences refs;

	public static void OnOpen()
	{
		refs = GameObject.Find("HudReferences").GetComponent<pHudReferences>();
		SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		UpdatePotionCount();
	}

	public static void SetCoinText(string text)
	{
		if (refs != null)
		{
			refs.coinsLbl.text = text;
		}
	}

	public static void UpdatePotionCount()
	{
		if (refs != null)
		{
			refs.potionsLbl.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		}
	}

	/// <summary>
	/// True while a table power-up runs.
	/// </summary>
	public static bool isPowerUpActive()
	{
		return cTable.pigmyAmbush;
	}

	/// <summary>
	/// The fairy that asks the player to rate the game.
	/// </summary>
	public static void StartShowingRateUsFairy()
	{
		NGUITools.SetActive(refs.rateUsFairy, true);
	}

	public static void ShowNextPrizeOnFillBar2D()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void ShowGlowOnPrizeChange()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void UpdatePrizeDropperBar()
	{
		throw new System.NotImplementedException("issue #7");
	}
}
