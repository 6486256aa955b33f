/*
 * A click asks cWheel to hide its diamond dialog.
 */
using UnityEngine;

public class eOkWheelBtnClick : MonoBehaviour
{

	void OnClick()
	{
		cWheel.HideDiamondDialog();
	}
}
