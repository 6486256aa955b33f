using UnityEngine;

public class eUpcomingPrizeClicked : MonoBehaviour
{
	/// <summary>
	/// Opens the upcoming-prize dialog from the HUD's prize bar.
	/// </summary>
	void OnClick()
	{
		cHudDialogs.ShowChangeUpcomingDialog();
	}
}
