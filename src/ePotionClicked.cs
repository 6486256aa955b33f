using UnityEngine;

public class ePotionClicked : MonoBehaviour
{
	/// <summary>
	/// The HUD's potion button opens the karma dialog.
	/// </summary>
	void OnClick()
	{
		cHudDialogs.ShowKarmaDialog();
	}
}
