using UnityEngine.Advertisements;

/// <summary>
/// Rewarded video through the ad network; a video watched to the end credits its reward.
/// </summary>
public class cAdsManager
{
	private const string kRewardedPlacement = "rewardedVideo";

	private static cAdsManager instance;

	public static cAdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new cAdsManager();
				Advertisement.Initialize(gConstants.kUnityGameKey);
			}
			return instance;
		}
	}

	public bool isVideoAdsAvailable()
	{
		return Advertisement.IsReady(kRewardedPlacement);
	}

	public void ShowAds(AdPlacement placement, RewardType rewardType)
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = result =>
		{
			if (result == ShowResult.Finished)
			{
				CreditReward(rewardType);
			}
		};
		Advertisement.Show(kRewardedPlacement, options);
	}

	/// <summary>
	/// The rewards cAdsConfirmationDlg states; a potion also starts the 48 hours without potion
	/// videos.
	/// </summary>
	private static void CreditReward(RewardType rewardType)
	{
		switch (rewardType)
		{
			case RewardType.Coins:
				cData.AddCoins(20);
				break;
			case RewardType.Bucks:
				cData.AddDollars(2);
				break;
			case RewardType.GoldBars:
				cData.AddGoldbars(15);
				break;
			case RewardType.SpinTokens:
				cData.AddSpinTokens(1);
				break;
			case RewardType.Potions:
				cData.AddPotions(1);
				cMasterPrefs.Instance.VideoForPotionTimeStamp = cUtils.ConvertFromTimeToUnix(System.DateTime.Now);
				break;
		}
		cShop.RefreshLabels();
		cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		cHud.UpdatePotionCount();
	}
}
