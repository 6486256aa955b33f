using UnityEngine;

public class eLabTabClicked : MonoBehaviour
{
	public UpgradeType tab;

	/// <summary>
	/// Switches the coin lab to its tab.
	/// </summary>
	void OnClick()
	{
		cCoinLab.SetTab(tab);
	}
}
