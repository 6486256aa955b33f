using UnityEngine;

/// <summary>
/// The main menu screen.
/// </summary>
public static class cMainMenu
{
	/// <summary>
	/// Opens the menu dialog of the main menu.
	/// </summary>
	public static void ShowMenuDialog()
	{
		gSimulation.isMenuOpened = true;
		pHudReferences refs = GameObject.Find("HudReferences").GetComponent<pHudReferences>();
		NGUITools.SetActive(refs.menuDialog, true);
	}
}
