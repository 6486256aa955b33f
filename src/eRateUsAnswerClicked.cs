using UnityEngine;

public class eRateUsAnswerClicked : MonoBehaviour
{
	/// <summary>
	/// One of cRateUs' answers: reviewed, never or later.
	/// </summary>
	public string answer;
	public GameObject rateUsFairy;

	/// <summary>
	/// Stores the player's answer, and for "later" the session it was given in, then hides the
	/// fairy.
	/// </summary>
	void OnClick()
	{
		cMasterPrefs.Instance.AppReviewed = answer;
		if (answer == cRateUs.ReviewLater)
		{
			cMasterPrefs.Instance.RateUsSessionNumber = cMasterPrefs.Instance.SessionNumber;
		}
		NGUITools.SetActive(rateUsFairy, false);
	}
}
