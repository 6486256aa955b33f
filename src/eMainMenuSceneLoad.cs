using UnityEngine;

public class eMainMenuSceneLoad : MonoBehaviour
{
	/// <summary>
	/// Opens the main menu's HUD in Awake, as the other screens' scene scripts do.
	/// </summary>
	void Awake()
	{
		cHud.OnOpen();
		cLoadingView.Hide();
	}
}
