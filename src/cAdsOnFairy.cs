using UnityEngine;

public enum RewardType
{
	Coins,
	Bucks,
	SpinTokens,
	GoldBars,
	Potions
}

public static class cAdsOnFairy 
{
	 public static RewardType currentRewardType;

	// This method returns one of the reward types at random
	public static RewardType GetRandomRewardType()
	{
		int minIndex = 1;
		int maxIndex = 6;

		double timeInSeconds = cUtils.ConvertFromTimeToUnix(System.DateTime.Now);

		//removing the potion for 2 days after user watches the ad 
		if((timeInSeconds - cMasterPrefs.Instance.VideoForPotionTimeStamp) < gConstants.kSecsInTwoDays)
		{
			maxIndex = 5;
		}

		// The int overload excludes maxIndex, giving 1–5 normally or 1–4 (no potion) inside the
		// window. The final else is never reached.
		int randomNo = Random.Range (minIndex, maxIndex);

		if(randomNo == 1)
		{
			return RewardType.Coins;
		}
		else if(randomNo == 2)
		{
			return RewardType.Bucks;
		}
		else if(randomNo == 3)
		{
			return RewardType.SpinTokens;
		}
		else if(randomNo == 4)
		{
			return RewardType.GoldBars;
		}
		else if(randomNo == 5)
		{
			return RewardType.Potions;
		}
		else
		{
			return RewardType.Coins;
		}
	}
}
