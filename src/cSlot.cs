using UnityEngine;

/// <summary>
/// The slot machine screen: its gold bar and bucks bets, and its dialogs.
/// </summary>
public static class cSlot
{
	private static readonly int[] betGoldFactors = { 1, 2, 5, 10 };
	private static readonly int[] betBucksFactors = { 1, 2, 3 };

	public static int betGoldFactorIndex = 0;
	public static int betBucksFactorIndex = 0;

	/// <summary>
	/// True while the reels spin.
	/// </summary>
	public static bool isSpinning = false;

	private static pSlotMachineReferences refs;

	public static void OnOpen(GameObject root)
	{
		refs = root.transform.Find("SlotMachineReferences").GetComponent<pSlotMachineReferences>();
		UpdateBet();
		UpdateBetBucks();
		cLoadingView.Hide();
	}

	public static void OnClose()
	{
		isSpinning = false;
		refs = null;
	}

	/// <summary>
	/// Shows the gold bar bet; past the last factor it goes back to the first.
	/// </summary>
	public static void UpdateBet()
	{
		betGoldFactorIndex %= betGoldFactors.Length;
		refs.betGoldLbl.text = betGoldFactors[betGoldFactorIndex].ToString();
	}

	public static void UpdateBetBucks()
	{
		betBucksFactorIndex %= betBucksFactors.Length;
		refs.betBucksLbl.text = betBucksFactors[betBucksFactorIndex].ToString();
	}

	public static void ShowPayTableDlg()
	{
		NGUITools.SetActive(refs.payTableDialog, true);
	}

	public static void HideDiamonddialog()
	{
		NGUITools.SetActive(refs.diamondDialog, false);
	}

	public static void HideMoreGoldBarDialog()
	{
		NGUITools.SetActive(refs.moreGoldBarDialog, false);
	}

	public static void HideMorePartyBucksDialog()
	{
		NGUITools.SetActive(refs.morePartyBucksDialog, false);
	}

	/// <summary>
	/// The stars of a win burst out from their small size.
	/// </summary>
	public static void PlayStarAnim()
	{
		NGUITools.SetActive(refs.winStars, true);
		TweenScale tween = refs.winStars.GetComponent<TweenScale>();
		tween.ResetToBeginning();
		tween.Play(true);
	}
}
