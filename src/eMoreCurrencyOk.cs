/*
 * Sends the player from the wheel or slot scene to the shop on the tab chosen in navigateTo. It
 * records that scene both as sender and as the place to return to when the shop closes.
 */
using UnityEngine;

public class eMoreCurrencyOk : MonoBehaviour
{
	public enum CurrentScene
	{
		Wheel,
		Slot,
	}

	public enum NavigateTo
	{
		CoinsTab,
		BucksTab,
		GoldbarsTab,
		PotionsTab,
		TokensTab,
	}

	public CurrentScene currentScene;
	public NavigateTo navigateTo;

	void OnClick()
	{
		// Clicks are ignored while the current scene's spin is running.
		if( (currentScene == CurrentScene.Slot && cSlot.isSpinning == true) || (currentScene == CurrentScene.Wheel && cWheel.spinOn == true) )
			return;

		if( navigateTo == NavigateTo.CoinsTab )
		{
			cShop.SetCameraSnap(ShopCameraSnapTabs.snapCoins);
		}
		else if( navigateTo == NavigateTo.BucksTab ) 
		{
			cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
		}
		else if( navigateTo == NavigateTo.GoldbarsTab )
		{
			cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
		}
		else if( navigateTo == NavigateTo.PotionsTab )
		{
			cShop.SetCameraSnap(ShopCameraSnapTabs.snapPotion);
		}
		else if( navigateTo == NavigateTo.TokensTab )
		{
			// The tokens choice opens the spin tab.
			cShop.SetCameraSnap(ShopCameraSnapTabs.snapSpin);
		}

		// Only Wheel returns to the wheel; any other scene value returns to the slot machine.
		if( currentScene == CurrentScene.Wheel )
		{
			cUI.redirectOnCloseUI = cUI.UI.grandWheel;
			cUI.sender = cUI.UI.grandWheel;
			cUI.SetUI(cUI.UI.shop);
		}
		else
		{
			cUI.redirectOnCloseUI = cUI.UI.slotMachine;
			cUI.sender = cUI.UI.slotMachine;
			cUI.SetUI(cUI.UI.shop);	
		}
	}
}
