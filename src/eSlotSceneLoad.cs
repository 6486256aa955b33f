using UnityEngine;

public class eSlotSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the slot machine on this scene's root in Awake, as eShopSceneLoad does for the shop.
	/// </summary>
	void Awake()
	{
		cSlot.OnOpen(this.gameObject);
	}
}
