using UnityEngine;

public class eFairyClicked : MonoBehaviour
{
	public GameObject adsConfirmationDialog;

	/// <summary>
	/// The main menu's fairy opens the dialog that states its video bonus.
	/// </summary>
	void OnClick()
	{
		NGUITools.SetActive(adsConfirmationDialog, true);
	}
}
