using UnityEngine;

public class eUsePotionClicked : MonoBehaviour
{
	/// <summary>
	/// The karma dialog's use button.
	/// </summary>
	void OnClick()
	{
		cTable.UseInstantKarma();
	}
}
