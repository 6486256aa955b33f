/*
 * Each click raises cSlot's bucks bet step index by one and then calls cSlot.UpdateBetBucks.
 */
using UnityEngine;

public class eBetBucks : MonoBehaviour
{
	void OnClick()
	{
		cSlot.betBucksFactorIndex++;
		cSlot.UpdateBetBucks();
	}
}
