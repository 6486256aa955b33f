/*
 * Outside the free shop, a click records the chosen tab and then snaps the shop camera to it;
 * while the free shop is open, clicks do nothing.
 */
using UnityEngine;

public class eTopItemClicked : MonoBehaviour
{
	public ShopCameraSnapTabs snapToTab;
	
	void OnClick()
	{
		if( cShop.isFreeShopOpen == false )
		{
			cShop.SetCameraSnap(snapToTab);
			cShop.SnapCameraToTab();
		}
	}
}
