/*
 * Passes a tween's finish event on to cShop.TweenFinished.
 */
using UnityEngine;

public class eShopAnimationHelper : MonoBehaviour
{

	public void TweenFinish()
	{
		cShop.TweenFinished();
	}
}
