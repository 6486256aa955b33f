using UnityEngine;

public class eInstantUpgradeClicked : MonoBehaviour
{
	public int upgradeId;

	/// <summary>
	/// Upgrades at once for bucks.
	/// </summary>
	void OnClick()
	{
		cCoinLab.DoInstantUpgrade(upgradeId);
	}
}
