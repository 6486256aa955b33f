/*
 * Passes this GameObject to cShop.OnOpen as soon as the object wakes.
 */
using UnityEngine;

public class eShopSceneLoad : MonoBehaviour
{
	void Awake()
	{
		cShop.OnOpen(this.gameObject);
	}
}
