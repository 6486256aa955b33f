public static class cLeaderboards
{
	public static void ValidateQuestCardsAchievement()
	{
		throw new System.NotImplementedException("issue #5");
	}

	public static void ValidateQuestCellsAchievement()
	{
		throw new System.NotImplementedException("issue #5");
	}

	public static void ValidateUpgradeChipsAchievement()
	{
		throw new System.NotImplementedException("issue #5");
	}
}
