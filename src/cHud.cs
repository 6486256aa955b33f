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
		UpdatePrizeDropperBar();
		ShowNextPrizeOnFillBar2D();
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

	/// <summary>
	/// Shows the prize the bar drops next at the bar's end.
	/// </summary>
	public static void ShowNextPrizeOnFillBar2D()
	{
		mNextPrize next = cNextBarPrize.GetNextPrize();
		refs.nextPrizeSprite.spriteName = cQuestCard.GetPrizeSpriteName(cMasterPrefs.Instance.TableId, next.prizeId, next.prizeColor);
	}

	public static void ShowGlowOnPrizeChange()
	{
		NGUITools.SetActive(refs.prizeGlow, true);
	}

	/// <summary>
	/// Fills the prize bar by the coins dropped toward the level's prize drop rate.
	/// </summary>
	public static void UpdatePrizeDropperBar()
	{
		int dropRate = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
		refs.prizeBar.fillAmount = Mathf.Clamp01((float)cMasterPrefs.Instance.PrizeDropperCoins / dropRate);
	}
}
