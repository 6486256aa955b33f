/*
 * Each time the dialog is enabled, or the app resumes from pause, it shows exactly one of four
 * free-coin options: video, wheel, slot or buying coins. The choice depends on ad availability and
 * the player's balances in cMasterPrefs.
 */
using UnityEngine;

public class cNeedMoreCoinsDailog : MonoBehaviour {
	public GameObject video_dlg;
	public GameObject wheel_dlg;
	public GameObject slot_dlg;
	public GameObject buy_Coins_dlg;

	public UILabel timerText;

	void OnEnable ()
	{
		UnityEngine.Debug.LogWarning("Opening get more coin");
		ManageUI();
	}

	public void ManageUI()
	{
		// If any of the four references is unassigned, nothing is hidden or shown.
		if(video_dlg == null || wheel_dlg == null || slot_dlg == null || buy_Coins_dlg==null)
		{
			UnityEngine.Debug.LogWarning("I m returning due to null");
			return;
		}

		// Hiding all four first leaves only the chosen one active.
		DisableAllUIDlgForFreeCoins();

		// The checks run in priority order. For example, with no ad ready, 5 coins, 0 spin tokens
		// and 12 gold bars, the slot dialog is shown.
		if(cAdsManager.Instance.isVideoAdsAvailable() || cMasterPrefs.Instance.Coins == 0)
		{
			video_dlg.SetActive(true);
		}
		else if(cMasterPrefs.Instance.SpinTokens >= 1)
		{
			wheel_dlg.SetActive(true);
		}
		else if(cMasterPrefs.Instance.GoldBars >= 10 )
		{
			slot_dlg.SetActive(true);
		}
		else
		{
			buy_Coins_dlg.SetActive(true);
		}
	}

	void DisableAllUIDlgForFreeCoins()
	{
		video_dlg.SetActive(false);
		wheel_dlg.SetActive(false);
		slot_dlg.SetActive(false);
		buy_Coins_dlg.SetActive(false);
	}

	void OnApplicationPause(bool pauseStatus) {
		// check the pauseStatus to see if we are in the foreground
		// or background
		if (!pauseStatus) {
			//app resumed
			UnityEngine.Debug.LogWarning("Resume Application");
			ManageUI();
		}
	}

	// showing Timer label for free coins
	public void SetTimerText(string text)
	{
		timerText.text = text;
	}
}
