using UnityEngine;

public class eWatchVideoClick : MonoBehaviour
{
	public RewardType rewardType;
	public AdPlacement placement;

	/// <summary>
	/// Both potion placements go through the rate limit. Every other reward is shown at once.
	/// </summary>
	void OnClick()
	{
		if( placement == AdPlacement.Shop && rewardType == RewardType.Potions )
		{
			DisplayAdForPotion();
		}
		else if( placement == AdPlacement.GetMore && rewardType == RewardType.Potions )
		{
			// Display ad for potion.
			DisplayAdForPotion();
		}
		else
		{
			cAdsManager.Instance.ShowAds(placement, rewardType);
		}
	}

	void DisplayAdForPotion()
	{
		double time = cUtils.ConvertFromTimeToUnix(System.DateTime.Now);
		// A potion video can be watched at most once every two days.
		if( time - cMasterPrefs.Instance.VideoForPotionTimeStamp < gConstants.kSecsInTwoDays )
		{
			//show default dialog for video not available.
			cFreeShop.NoVideoAvailable();
		}
		else
		{
			//Show Potion video ad.
			cAdsManager.Instance.ShowAds(placement, rewardType);
		}
	}
}
