/*
 * Checks whether to offer a rating prompt once the level reaches levelForRateUs or the session
 * count reaches 5, unless the stored answer is "reviewed" or "never". After a "later" answer it
 * waits five sessions past RateUsSessionNumber, so 7 allows it from session 12. It then asks the
 * HUD to show the prompt after three seconds.
 */
using UnityEngine;
using System.Collections;

public class cRateUs : Singleton<cRateUs>
{	
	public int levelForRateUs = 10;
	private const int NextRateUsSessionGap = 5;

	public const string AppReviewd = "reviewed";
	public const string NeverReview = "never";
	public const string ReviewLater = "later";

	private const int SessionNoForRateUs = 5;

	public void CheckStatus()
	{
		if(cMasterPrefs.Instance.Level >= levelForRateUs || cMasterPrefs.Instance.SessionNumber >= SessionNoForRateUs)
		{
			if(!(cMasterPrefs.Instance.AppReviewed.Equals(AppReviewd) || cMasterPrefs.Instance.AppReviewed.Equals(NeverReview)))
			{		
				if(cMasterPrefs.Instance.AppReviewed.Equals(ReviewLater))
				{
					if(cMasterPrefs.Instance.RateUsSessionNumber + NextRateUsSessionGap <= cMasterPrefs.Instance.SessionNumber)
						StartCoroutine(ShowRateUs());
				}
				else
					StartCoroutine(ShowRateUs());
			}
		}
	}

	private IEnumerator ShowRateUs()
	{
		yield return new WaitForSeconds( 3 );
		cHud.StartShowingRateUsFairy();
	}
}
