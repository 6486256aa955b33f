using UnityEngine;

/// <summary>
/// The main menu's HUD: the counters and the menu dialog.
/// </summary>
public class pHudReferences : MonoBehaviour
{
	public UILabel coinsLbl;
	public UILabel potionsLbl;
	public GameObject menuDialog;
}
