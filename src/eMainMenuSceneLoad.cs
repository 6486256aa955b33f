using UnityEngine;

public class eMainMenuSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the main menu's HUD in Awake, as the other screens' scene scripts do; the out-of-coins
	/// and potion screens are the main menu with the need-more-coins or karma dialog open.
	/// </summary>
	void Awake()
	{
		cHud.OnOpen();
		cLoadingView.Hide();
		if (cUI.activeId == cUI.UI.outOfCoins)
		{
			cHudDialogs.ShowDialog(mHudDialogs.DialogId.needMoreCoins);
		}
		else if (cUI.activeId == cUI.UI.potion)
		{
			cHudDialogs.ShowKarmaDialog();
		}
		cRateUs.Instance.CheckStatus();
	}
}
