/*
 * Hands this GameObject to cShop.OnOpen in Awake, ahead of Start.
 */
using UnityEngine;

public class eShopSceneHelper : MonoBehaviour
{
	void Awake()
	{
		cShop.OnOpen(this.gameObject);
	}
}
