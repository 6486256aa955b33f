using UnityEngine;

public class eMainMenuSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the main menu's HUD in Awake, as the other screens' scene scripts do; the out-of-coins
	/// screen is the main menu with its need-more-coins dialog open.
	/// </summary>
	void Awake()
	{
		cHud.OnOpen();
		cLoadingView.Hide();
		if (cUI.activeId == cUI.UI.outOfCoins)
		{
			cHudDialogs.ShowDialog(mHudDialogs.DialogId.needMoreCoins);
		}
		cRateUs.Instance.CheckStatus();
	}
}
