using UnityEngine;

/// <summary>
/// The prize the prize bar drops next, kept with the player's state.
/// </summary>
public static class cNextBarPrize
{
	public static mNextPrize GetNextPrize()
	{
		return cMasterPrefs.Instance.NextPrize;
	}

	/// <summary>
	/// The next prize becomes one that the current quest card still needs.
	/// </summary>
	public static void ChangeNextToNeeded()
	{
		mNextPrize needed = cPool.TakeNeededPrize();
		if (needed != null)
		{
			cMasterPrefs.Instance.NextPrize = needed;
		}
	}

	/// <summary>
	/// The next prize becomes a random one, as bought with bucks.
	/// </summary>
	public static void ChangeNextToRandomOnBuy()
	{
		mNextPrize prize = new mNextPrize();
		prize.prizeId = Random.Range(gConstants.kPrize1, gConstants.kPrize10 + 1);
		prize.prizeColor = Random.Range(gConstants.kColorA, gConstants.kColorC + 1);
		cMasterPrefs.Instance.NextPrize = prize;
	}
}
