/*
 * While the slot is not spinning, a click closes the slot and opens the shop on the gold bar or
 * bucks tab, set to return to the slot machine.
 */
using UnityEngine;

public class eMoreGoldBarsOk : MonoBehaviour
{
	public int type; //goldbars = 0; // party bucks = 1;
	void OnClick()
	{
		// A type value other than 0 or 1 makes the click do nothing.
		if(cSlot.isSpinning == false)
		{
			if(type == 0)//gold bar
			{
				cSlot.OnClose();
				cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
				cUI.redirectOnCloseUI = cUI.UI.slotMachine;
				cUI.sender = cUI.UI.slotMachine;
				cUI.SetUI(cUI.UI.shop);
			}
			else if(type == 1)
			{
				cSlot.OnClose();
				cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
				cUI.redirectOnCloseUI = cUI.UI.slotMachine;
				cUI.sender = cUI.UI.slotMachine;
				cUI.SetUI(cUI.UI.shop);
			}
		}
	}
}
