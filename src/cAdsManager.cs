/// <summary>
/// Rewarded video through the ad network.
/// </summary>
public class cAdsManager
{
	private static cAdsManager instance;

	public static cAdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new cAdsManager();
			}
			return instance;
		}
	}

	public bool isVideoAdsAvailable()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public void ShowAds(AdPlacement placement, RewardType rewardType)
	{
		throw new System.NotImplementedException("issue #4");
	}
}
