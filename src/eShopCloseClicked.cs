/*
 * Goes to the main menu, except when the free shop is open without a redirect; in that case only
 * the free shop is hidden.
 */
using UnityEngine;

public class eShopCloseClicked : MonoBehaviour
{
	public void OnClick()
	{
		if( cShop.isFreeShopOpen )
		{
			if( cShop.isFreeShopRedirect )
			{
				cUI.SetUI(cUI.UI.mainMenu);
			}
			else
			{
				cShop.HideFreeShopUI();
			}
		}
		else
		{
			cUI.SetUI(cUI.UI.mainMenu);
		}
	}
}
