/*
 * Hides the party bucks dialog and opens the shop on the bucks tab, set to return to the slot
 * machine.
 */
using UnityEngine;

public class eMorePartyBucksDialogOKClick : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMorePartyBucksDialog();
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
		cUI.redirectOnCloseUI = cUI.UI.slotMachine;
		cUI.sender = cUI.UI.slotMachine;
		cUI.SetUI(cUI.UI.shop);
	}
}
