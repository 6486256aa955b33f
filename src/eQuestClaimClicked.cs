/*
 * Disables its own collider so the claim can be clicked only once, then asks cQuestCard to claim
 * the reward and reveal the cells.
 */
using UnityEngine;

public class eQuestClaimClicked : MonoBehaviour
{
	void OnClick()
	{
		gameObject.GetComponent<BoxCollider>().enabled = false;
		
		cQuestCard.ClaimRewardRevealCells();
	}
}
