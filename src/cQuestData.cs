public static class cQuestData
{
	public static bool IsQuestCellLocked(int questId, int cellIndex)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void UnlockQuestCell(int questId, int cellIndex)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetUnlockedQuestCellsCount(int questId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool IsQuestCardRevealed(int questId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool IsQuestCardInProgress(int questId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetCurrentQuestCardInProgressId(int tableId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetReadyToUnlockQuestCellsOfCurrentQuest()
	{
		throw new System.NotImplementedException("issue #3");
	}
}
