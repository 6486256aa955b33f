/// <summary>
/// Reports the quest and upgrade achievements to the platform, each once when it is reached.
/// </summary>
public static class cLeaderboards
{
	/// <summary>
	/// Unlocker: a quest card revealed; Master Quester: every quest card revealed.
	/// </summary>
	public static void ValidateQuestCardsAchievement()
	{
		int revealed = 0;
		foreach (int questId in gEconomy.questCardsList.Keys)
		{
			if (cQuestData.IsQuestCardRevealed(questId))
			{
				revealed++;
			}
		}
		Report(gConstants.kUnlocker, revealed >= 1);
		Report(gConstants.kMasterQuester, revealed == gEconomy.questCardsList.Count);
	}

	/// <summary>
	/// First Step: a quest cell unlocked.
	/// </summary>
	public static void ValidateQuestCellsAchievement()
	{
		bool anyUnlocked = false;
		foreach (int questId in gEconomy.questCardsList.Keys)
		{
			anyUnlocked |= cQuestData.GetUnlockedQuestCellsCount(questId) > 0;
		}
		Report(gConstants.kFirstStep, anyUnlocked);
	}

	/// <summary>
	/// Tinkerer: a chip upgraded; Maxed Out: a chip at the top level.
	/// </summary>
	public static void ValidateUpgradeChipsAchievement()
	{
		int topLevel = 0;
		for (int chipId = 1; chipId <= gConstants.kSizeCoinUpgrades; chipId++)
		{
			topLevel = System.Math.Max(topLevel, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, chipId));
		}
		Report(gConstants.kTinkerer, topLevel >= 1);
		Report(gConstants.kMaxedOut, topLevel >= gConstants.UPGRADE_MAX_LEVEL);
	}

	private static void Report(int achievement, bool reached)
	{
		if (reached && !cMasterPrefs.Instance.ReportedAchievements.Contains(achievement))
		{
			cMasterPrefs.Instance.ReportedAchievements.Add(achievement);
			UnityEngine.Social.ReportProgress(gConstants.achievementIds[achievement], 100.0, null);
		}
	}
}
