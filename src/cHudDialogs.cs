using UnityEngine;

/// <summary>
/// The HUD's dialogs: one open at a time over a blocker, and the purchase waiter.
/// </summary>
public static class cHudDialogs
{
	public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;

	public static void EnableWaiter()
	{
		NGUITools.SetActive(GetReferences().waiter, true);
	}

	public static void DisableWaiter()
	{
		NGUITools.SetActive(GetReferences().waiter, false);
	}

	public static void ShowErrorDialog()
	{
		ShowDialog(mHudDialogs.DialogId.error);
	}

	public static void ShowNetworkDialog()
	{
		ShowDialog(mHudDialogs.DialogId.network);
	}

	public static void ShowEnableIOSPaymentsDialog()
	{
		ShowDialog(mHudDialogs.DialogId.iosPayments);
	}

	public static void ShowGoogleLoginError()
	{
		ShowDialog(mHudDialogs.DialogId.googleLogin);
	}

	/// <summary>
	/// Opens the dialog over the blocker; the waiter gives way to it. While a table power-up runs,
	/// the dialog waits for it to end.
	/// </summary>
	public static void ShowDialog(mHudDialogs.DialogId id)
	{
		if (cTable.pigmyAmbush)
		{
			cTable.quedDialogs.Add(id);
			return;
		}
		pHudDialogsReferences refs = GetReferences();
		NGUITools.SetActive(GetDialog(refs, currentDialogId), false);
		NGUITools.SetActive(refs.waiter, false);
		NGUITools.SetActive(refs.blocker, true);
		NGUITools.SetActive(GetDialog(refs, id), true);
		currentDialogId = id;
	}

	public static void ClosePurchaseDialog()
	{
		CloseDialog();
	}

	public static void CloseDialog()
	{
		pHudDialogsReferences refs = GetReferences();
		NGUITools.SetActive(GetDialog(refs, currentDialogId), false);
		NGUITools.SetActive(refs.blocker, false);
		currentDialogId = mHudDialogs.DialogId.none;
		cTable.OpenQuedDlgs();
	}

	public static void ShowKarmaDialog()
	{
		ShowDialog(mHudDialogs.DialogId.karma);
		UpdateKarmaDlgBuyBtn();
	}

	/// <summary>
	/// The karma dialog offers to buy a potion when none is left, and to use one otherwise.
	/// </summary>
	public static void UpdateKarmaDlgBuyBtn()
	{
		pHudDialogsReferences refs = GetReferences();
		bool hasPotions = cMasterPrefs.Instance.InstantKarmaCount > 0;
		NGUITools.SetActive(refs.karmaBuyBtn, !hasPotions);
		NGUITools.SetActive(refs.karmaUseBtn, hasPotions);
	}

	/// <summary>
	/// Opens the upcoming-prize dialog with the prize the bar drops next.
	/// </summary>
	public static void ShowChangeUpcomingDialog()
	{
		ShowDialog(mHudDialogs.DialogId.upcomingPrize);
		GetReferences().upcomingPrizeDialog.GetComponent<cuUpcomingPrize>().Show();
	}

	public static void HideChangeUpcomingDialog()
	{
		if (currentDialogId == mHudDialogs.DialogId.upcomingPrize)
		{
			CloseDialog();
		}
	}

	private static GameObject GetDialog(pHudDialogsReferences refs, mHudDialogs.DialogId id)
	{
		switch (id)
		{
			case mHudDialogs.DialogId.error:
				return refs.errorDialog;
			case mHudDialogs.DialogId.network:
				return refs.networkDialog;
			case mHudDialogs.DialogId.iosPayments:
				return refs.iosPaymentsDialog;
			case mHudDialogs.DialogId.googleLogin:
				return refs.googleLoginDialog;
			case mHudDialogs.DialogId.needMoreCoins:
				return refs.needMoreCoinsDialog;
			case mHudDialogs.DialogId.karma:
				return refs.karmaDialog;
			case mHudDialogs.DialogId.upcomingPrize:
				return refs.upcomingPrizeDialog;
			default:
				return null;
		}
	}

	private static pHudDialogsReferences GetReferences()
	{
		return GameObject.Find("HudDialogs").GetComponent<pHudDialogsReferences>();
	}
}
