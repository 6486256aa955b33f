using UnityEngine;

public class eCoinLabSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the coin lab on this scene's root in Awake, as eShopSceneLoad does for the shop.
	/// </summary>
	void Awake()
	{
		cCoinLab.OnOpen(this.gameObject);
	}
}
