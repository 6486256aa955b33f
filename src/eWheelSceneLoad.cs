using UnityEngine;

public class eWheelSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the grand wheel on this scene's root in Awake, as eShopSceneLoad does for the shop.
	/// </summary>
	void Awake()
	{
		cWheel.OnOpen(this.gameObject);
	}
}
