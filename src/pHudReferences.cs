using UnityEngine;

/// <summary>
/// The main menu's HUD: the counters, the prize bar, the menu dialog and the rate-us fairy.
/// </summary>
public class pHudReferences : MonoBehaviour
{
	public UILabel coinsLbl;
	public UILabel potionsLbl;
	public GameObject menuDialog;
	public GameObject rateUsFairy;
	public UISprite prizeBar;
	public UISprite nextPrizeSprite;
	public GameObject prizeGlow;
}
