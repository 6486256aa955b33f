/*
 * A click only asks cSlot to hide the party bucks dialog.
 */
using UnityEngine;

public class eMoreBucksDialogClose : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMorePartyBucksDialog();
	}
}
