public static class cHudDialogs
{
	public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;

	public static void EnableWaiter()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void DisableWaiter()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void ShowErrorDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void ShowNetworkDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void ShowEnableIOSPaymentsDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void ShowGoogleLoginError()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void ClosePurchaseDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void CloseDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void UpdateKarmaDlgBuyBtn()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void HideChangeUpcomingDialog()
	{
		throw new System.NotImplementedException("issue #4");
	}
}
