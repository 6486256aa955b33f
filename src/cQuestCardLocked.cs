/*
 * Hides LockedImage at start if cQuestData reports this inspector-set tier as in progress or
 * revealed.
 */
using UnityEngine;

public class cQuestCardLocked : MonoBehaviour {
	public GameObject LockedImage;
	public int questTier;
	void Start () {
		if(cQuestData.IsQuestCardInProgress(questTier) || cQuestData.IsQuestCardRevealed(questTier))
			LockedImage.SetActive(false);
	}
}
