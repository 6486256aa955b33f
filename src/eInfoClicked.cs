using UnityEngine;

public class eInfoClicked : MonoBehaviour
{
	public int buttonIndex;

	/// <summary>
	/// Opens the coin lab's info text for its index.
	/// </summary>
	void OnClick()
	{
		cCoinLab.ShowInfoDialog(buttonIndex);
	}
}
