/*
 * A click asks cShop to show the free shop screen.
 */
using UnityEngine;

public class eOpenOfferWall : MonoBehaviour
{
	void OnClick()
	{
		cShop.ShowFreeShopUI();
	}
}
