/*
 * A click starts the cShop event bundle purchase directly, with no dialog handling.
 */
using UnityEngine;

public class eBuyEventBundle : MonoBehaviour
{
	public void OnClick()
	{
		cShop.BuyEBundle();
	}
}
