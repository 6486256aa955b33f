/// <summary>
/// The prizes the player holds, counted per table (0 ocean, 1 jungle), prize id (1 to 10) and
/// colour (0 to 2).
/// </summary>
public static class cPrizeData
{
	public static void AddPrize(int tableId, int prizeId, int color)
	{
		string key = GetKey(tableId, prizeId, color);
		if (key != null)
		{
			cMasterPrefs.Instance.Prizes[key] = GetCountForPrizeWithColor(tableId, prizeId, color) + 1;
		}
	}

	public static int GetCountForPrizeWithColor(int tableId, int prizeId, int color)
	{
		int count;
		string key = GetKey(tableId, prizeId, color);
		return key != null && cMasterPrefs.Instance.Prizes.TryGetValue(key, out count) ? count : 0;
	}

	public static bool HasEnoughPrize(int tableId, int prizeId, int color, int amount)
	{
		return GetCountForPrizeWithColor(tableId, prizeId, color) >= amount;
	}

	/// <summary>
	/// Takes the amount; more than is held is reported and leaves none.
	/// </summary>
	public static void ConsumePrizeWithAmount(int tableId, int prizeId, int color, int amount)
	{
		string key = GetKey(tableId, prizeId, color);
		if (key == null)
		{
			return;
		}
		int count = GetCountForPrizeWithColor(tableId, prizeId, color) - amount;
		if (count < 0)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeNegativeComsume, key + ":" + count);
			count = 0;
		}
		cMasterPrefs.Instance.Prizes[key] = count;
	}

	/// <summary>
	/// Takes a recipe's prizes: prize1 in colour 0, prize2 in colour 1 and prize3 in colour 2.
	/// </summary>
	public static void ConsumePrizeWithRecipe(int tableId, mRecipe recipe)
	{
		if (recipe == null)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull, "recipe");
			return;
		}
		ConsumePrizeWithAmount(tableId, recipe.prize1, gConstants.kColorA, recipe.prize1Count);
		ConsumePrizeWithAmount(tableId, recipe.prize2, gConstants.kColorB, recipe.prize2Count);
		ConsumePrizeWithAmount(tableId, recipe.prize3, gConstants.kColorC, recipe.prize3Count);
	}

	/// <summary>
	/// True when a locked cell of the current quest card still asks for this prize.
	/// </summary>
	public static bool IsImportantPrize(int tableId, int prizeId, int color)
	{
		int questId = cMasterPrefs.Instance.CurrentQuestCard;
		mQuestCard card;
		if (!gEconomy.questCardsList.TryGetValue(questId, out card))
		{
			return false;
		}
		for (int i = 0; i < card.questCells; i++)
		{
			mQuestCell cell = card.cellsList[i];
			if (cell.type == gConstants.kPrizeCell && cell.prizeId == prizeId && cell.prizeColor == color
				&& cQuestData.IsQuestCellLocked(questId, i))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The count's key; an invalid table or prize is reported and has none.
	/// </summary>
	private static string GetKey(int tableId, int prizeId, int color)
	{
		if (tableId < 0 || tableId >= gConstants.numberOfTables)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeInvalidTableId, tableId.ToString());
			return null;
		}
		if (prizeId < gConstants.kPrize1 || prizeId > gConstants.kPrize10 || color < gConstants.kColorA || color > gConstants.kColorC)
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorPrizeInvalidIdOrNull, prizeId + "_" + color);
			return null;
		}
		return tableId + "_" + prizeId + "_" + color;
	}
}
