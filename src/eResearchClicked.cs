using UnityEngine;

public class eResearchClicked : MonoBehaviour
{
	public int upgradeId;

	/// <summary>
	/// Starts the research of its upgrade.
	/// </summary>
	void OnClick()
	{
		cCoinLab.StartResearch(upgradeId);
	}
}
