using System.Collections.Generic;

/// <summary>
/// The pool of prizes the locked prize cells of the current quest card still need.
/// </summary>
public static class cPool
{
	private static readonly List<mNextPrize> neededPool = new List<mNextPrize>();
	private static bool initialized = false;

	/// <summary>
	/// Fills the pool with count of each prize a locked cell still needs.
	/// </summary>
	public static void InitializeNeededPool(int count)
	{
		initialized = true;
		neededPool.Clear();
		int questId = cMasterPrefs.Instance.CurrentQuestCard;
		mQuestCard card;
		if (!gEconomy.questCardsList.TryGetValue(questId, out card))
		{
			return;
		}
		for (int i = 0; i < card.questCells; i++)
		{
			mQuestCell cell = card.cellsList[i];
			if (cell.type == gConstants.kPrizeCell && cQuestData.IsQuestCellLocked(questId, i)
				&& !cPrizeData.HasEnoughPrize(gConstants.TableIdJungle, cell.prizeId, cell.prizeColor, cell.quantity))
			{
				for (int n = 0; n < count; n++)
				{
					mNextPrize prize = new mNextPrize();
					prize.prizeId = cell.prizeId;
					prize.prizeColor = cell.prizeColor;
					neededPool.Add(prize);
				}
			}
		}
	}

	/// <summary>
	/// The pool is first filled, one of each, when it is first asked for.
	/// </summary>
	public static bool IsNeededPrizeAvailable()
	{
		if (!initialized)
		{
			InitializeNeededPool(1);
		}
		return neededPool.Count > 0;
	}

	/// <summary>
	/// Takes one needed prize out of the pool at random; null when none is left.
	/// </summary>
	public static mNextPrize TakeNeededPrize()
	{
		if (!IsNeededPrizeAvailable())
		{
			return null;
		}
		int index = UnityEngine.Random.Range(0, neededPool.Count);
		mNextPrize prize = neededPool[index];
		neededPool.RemoveAt(index);
		return prize;
	}
}
