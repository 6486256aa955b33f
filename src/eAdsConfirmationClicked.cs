using UnityEngine;

public class eAdsConfirmationClicked : MonoBehaviour
{
	public GameObject adsConfirmationDialog;
	public bool watchVideo;

	/// <summary>
	/// The fairy dialog's buttons: watch plays the video for the bonus the dialog stated, and both
	/// close the dialog.
	/// </summary>
	void OnClick()
	{
		if (watchVideo)
		{
			cAdsManager.Instance.ShowAds(AdPlacement.GetMore, cAdsOnFairy.currentRewardType);
		}
		NGUITools.SetActive(adsConfirmationDialog, false);
	}
}
