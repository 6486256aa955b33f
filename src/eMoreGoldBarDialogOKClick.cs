/*
 * Hides the gold bar dialog, then opens the shop on the gold bar tab with the slot machine as
 * sender and return target.
 */
using UnityEngine;

public class eMoreGoldBarDialogOKClick : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMoreGoldBarDialog();
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
		cUI.redirectOnCloseUI = cUI.UI.slotMachine;
		cUI.sender = cUI.UI.slotMachine;
		
		cUI.SetUI(cUI.UI.shop);
	}
}
