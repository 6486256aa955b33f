/*
 * Closes the open HUD dialog and then starts the starter bundle purchase.
 */
using UnityEngine;

public class eBuySBundle : MonoBehaviour
{
	void OnClick()
	{
		cHudDialogs.CloseDialog();
		cShop.BuyStarterBundle();
	}
}
