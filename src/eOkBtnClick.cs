/*
 * A click asks cSlot to hide its diamond dialog.
 */
using UnityEngine;

public class eOkBtnClick : MonoBehaviour
{

	void OnClick()
	{
		cSlot.HideDiamonddialog();
	}
}
