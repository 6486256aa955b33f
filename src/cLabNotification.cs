public static class cLabNotification
{
	public static void ShowNotification(UpgradeType type, int upgradeId, int level, bool isStarted = false, bool isBought = false)
	{
		throw new System.NotImplementedException("issue #6");
	}

	public static void UpdateTutorialUpgradeTimer(int secondsLeft)
	{
		throw new System.NotImplementedException("issue #6");
	}
}
