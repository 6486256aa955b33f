public static class cSlot
{
	public static int betGoldFactorIndex = 0;

	public static int betBucksFactorIndex = 0;

	public static bool isSpinning = false;

	public static void UpdateBet()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void UpdateBetBucks()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void ShowPayTableDlg()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void HideDiamonddialog()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void HideMoreGoldBarDialog()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void HideMorePartyBucksDialog()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void OnClose()
	{
		throw new System.NotImplementedException("issue #8");
	}

	public static void PlayStarAnim()
	{
		throw new System.NotImplementedException("issue #8");
	}
}
