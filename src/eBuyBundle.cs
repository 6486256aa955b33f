/*
 * Closes the open HUD dialog first, then starts the cShop purchase that matches this button's
 * bundle type.
 */
using UnityEngine;

public class eBuyBundle : MonoBehaviour
{
	public BundleType type;
	
	public void OnClick()
	{
		cHudDialogs.CloseDialog();

		if( type == BundleType.IBundle )
			cShop.BuyIBundle();
		if( type == BundleType.eBundle )
			cShop.BuyEBundle();
		if( type == BundleType.bBundle )
			cShop.BuyBBundle();
	}
}
