/*
 * A click only asks cSlot to hide the gold bar dialog.
 */
using UnityEngine;

public class eMoreGoldBarsDialogClose : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMoreGoldBarDialog();
	}
}
