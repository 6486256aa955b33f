using UnityEngine;

public class eEventSaleBoxClicked : MonoBehaviour
{
	/// <summary>
	/// The main menu's event sale box opens the shop on its free shop.
	/// </summary>
	void OnClick()
	{
		cShop.isFreeShopRedirect = true;
		cUI.SetUI(cUI.UI.shop);
	}
}
