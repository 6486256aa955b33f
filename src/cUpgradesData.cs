public static class cUpgradesData
{
	public static mUpgradeState GetUpgrade(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetUpgradeLevel(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetUpgradeState(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void StartUpgradeResearch(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void IncrementUpgradeLevel(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool IsUpgradeReady(UpgradeType type, int upgradeId)
	{
		throw new System.NotImplementedException("issue #3");
	}
}
