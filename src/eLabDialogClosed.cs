using UnityEngine;

public class eLabDialogClosed : MonoBehaviour
{
	/// <summary>
	/// Closes the coin lab's open dialog.
	/// </summary>
	void OnClick()
	{
		cCoinLab.DialogClosed();
	}
}
