/*
 * Each click raises cSlot's gold bet step index by one and then lets cSlot.UpdateBet act on it.
 */
using UnityEngine;

public class eBet : MonoBehaviour
{

	void OnClick()
	{
		cSlot.betGoldFactorIndex++;
		cSlot.UpdateBet();
	}
}
