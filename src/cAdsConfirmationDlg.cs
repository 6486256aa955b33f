/*
 * Each time the dialog is enabled, it picks a random fairy reward type, stores it in the shared
 * cAdsOnFairy.currentRewardType, and shows the matching reward text.
 */
using UnityEngine;

public class cAdsConfirmationDlg : MonoBehaviour {

	public UILabel RewardText;
	public UISprite IconLeft;
	public UISprite IconRight;

	void OnEnable() {
		// The type must be stored first, because SetRewardText reads the shared field.
		cAdsOnFairy.currentRewardType = cAdsOnFairy.GetRandomRewardType();
		SetRewardText();
	}

	/// <summary>
	/// For a value not listed, the label keeps its previous text.
	/// </summary>
	void SetRewardText(){
		if (cAdsOnFairy.currentRewardType == RewardType.Bucks) {
			RewardText.text = "the fairy bonus : 2 Party Bucks";
		} else if(cAdsOnFairy.currentRewardType == RewardType.Coins) {
			RewardText.text = "the fairy bonus : 20 Coins";
		} else if(cAdsOnFairy.currentRewardType == RewardType.GoldBars) {
			RewardText.text = "the fairy bonus : 15 Gold Bars";
		} else if(cAdsOnFairy.currentRewardType == RewardType.SpinTokens) {
			RewardText.text = "the fairy bonus : 1 Spin Token";
		} else if(cAdsOnFairy.currentRewardType == RewardType.Potions) {
			RewardText.text = "the fairy bonus : 1 Potion";
		}
	}
}
