using UnityEngine;

public class eSpeedUpClicked : MonoBehaviour
{
	public int upgradeId;

	/// <summary>
	/// Finishes its upgrade's research for bucks.
	/// </summary>
	void OnClick()
	{
		cCoinLab.DoSpeedUpUpgrade(upgradeId);
	}
}
