using System.Collections.Generic;

/// <summary>
/// Which cells of each quest card the player has unlocked.
/// </summary>
public static class cQuestData
{
	public static bool IsQuestCellLocked(int questId, int cellIndex)
	{
		return !GetUnlockedCells(questId).Contains(cellIndex);
	}

	public static void UnlockQuestCell(int questId, int cellIndex)
	{
		if (!gEconomy.questCardsList.ContainsKey(questId))
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorQuestCardInvalideState, questId + "_" + cellIndex);
			return;
		}
		List<int> cells = GetUnlockedCells(questId);
		if (!cells.Contains(cellIndex))
		{
			cells.Add(cellIndex);
			if (questId == cMasterPrefs.Instance.CurrentQuestCard && IsQuestCardRevealed(questId))
			{
				CompleteCurrentQuestCard(gEconomy.questCardsList[questId]);
			}
		}
	}

	/// <summary>
	/// Pays the card's reward and moves the player on to the next card; closing the card then plays
	/// the map's unlock and completion refreshes.
	/// </summary>
	private static void CompleteCurrentQuestCard(mQuestCard card)
	{
		if (card.rewardType == QuestRewardTypes.Coins)
		{
			cData.AddCoins(card.rewardQuantity);
		}
		else if (card.rewardType == QuestRewardTypes.Potion)
		{
			cData.AddPotions(card.rewardQuantity);
		}
		else if (card.rewardType == QuestRewardTypes.Token)
		{
			cData.AddSpinTokens(card.rewardQuantity);
		}
		cMasterPrefs.Instance.CurrentQuestCard = card.id + 1;
		cQuest.SetQuestCardLocked(card.id);
		cQuest.RefresCellUnLockedLabel(card.id);
	}

	public static int GetUnlockedQuestCellsCount(int questId)
	{
		return GetUnlockedCells(questId).Count;
	}

	/// <summary>
	/// A card is revealed once every cell of it is unlocked; a card the economy lacks never is.
	/// </summary>
	public static bool IsQuestCardRevealed(int questId)
	{
		mQuestCard card;
		return gEconomy.questCardsList.TryGetValue(questId, out card) && GetUnlockedQuestCellsCount(questId) >= card.questCells;
	}

	/// <summary>
	/// The current card, until it is revealed.
	/// </summary>
	public static bool IsQuestCardInProgress(int questId)
	{
		return questId == cMasterPrefs.Instance.CurrentQuestCard && !IsQuestCardRevealed(questId);
	}

	/// <summary>
	/// The card the player is on; ALL_CARDS_REVEALED once past the last one.
	/// </summary>
	public static int GetCurrentQuestCardInProgressId(int tableId)
	{
		int questId = cMasterPrefs.Instance.CurrentQuestCard;
		return gEconomy.questCardsList.ContainsKey(questId) ? questId : gConstants.ALL_CARDS_REVEALED;
	}

	/// <summary>
	/// Locked cells of the current card whose need the player meets, by eQuestCellClick's rules.
	/// </summary>
	public static int GetReadyToUnlockQuestCellsOfCurrentQuest()
	{
		int questId = cMasterPrefs.Instance.CurrentQuestCard;
		mQuestCard card;
		if (!gEconomy.questCardsList.TryGetValue(questId, out card))
		{
			return 0;
		}
		int ready = 0;
		for (int i = 0; i < card.questCells; i++)
		{
			if (IsQuestCellLocked(questId, i) && IsCellNeedMet(card.cellsList[i]))
			{
				ready++;
			}
		}
		return ready;
	}

	private static bool IsCellNeedMet(mQuestCell cell)
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		switch (cell.type)
		{
			case gConstants.kBonusCoinCell:
				return cData.HasEnoughBonusCoins(cell.quantity);
			case gConstants.kBucksCell:
				return cData.HasEnoughPartyBucks(cell.quantity);
			case gConstants.kPrizeCell:
				return cPrizeData.HasEnoughPrize(gConstants.TableIdJungle, cell.prizeId, cell.prizeColor, cell.quantity);
			case gConstants.kCoinUpgrade:
				return cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cell.prizeId) >= cell.quantity;
			case gConstants.kKarmaUpgrade:
				return cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cell.prizeId) >= cell.quantity;
			case gConstants.kSpecialUpgrade:
				return cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cell.prizeId) >= cell.quantity;
			case gConstants.kCoinCell:
				return prefs.CoinScore >= cell.quantity;
			case gConstants.kDimondCell:
				return prefs.Diamonds >= cell.quantity;
			case gConstants.kWinSlot:
				return prefs.SlotWinUsedCount >= cell.quantity;
			case gConstants.kSpinWheel:
				return prefs.SpinWheelUsedCount >= cell.quantity;
			case gConstants.kBottle:
				return prefs.InstantKarmaUsedCount >= cell.quantity;
			default:
				return false;
		}
	}

	private static List<int> GetUnlockedCells(int questId)
	{
		List<int> cells;
		if (!cMasterPrefs.Instance.UnlockedQuestCells.TryGetValue(questId, out cells))
		{
			cells = new List<int>();
			cMasterPrefs.Instance.UnlockedQuestCells[questId] = cells;
		}
		return cells;
	}
}
