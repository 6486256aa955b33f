/*
 * Gathers the quest screen's dialog objects, their labels and images into serialized fields the
 * scene fills in, so quest code can show, hide and fill them directly; it holds no logic.
 */
using UnityEngine;

/// <summary>
/// The quest screen's dialogs and their labels.
/// </summary>
public class pQuestDialogReferences : MonoBehaviour
{
	public GameObject blocker;
	public GameObject questTutorialDialog;
	public GameObject goldBarsDialog;
	public GameObject bucksDialog;
	public GameObject CoinDialog;
	public GameObject diamondDialog;
	public GameObject slotDialog;
	public GameObject wheelDialog;
	public GameObject PotionDialog;
	public GameObject prizesDialog;
	public GameObject upgradesDialog;
	public GameObject jungleLockedDialog;
	public GameObject jungleUnlockedDialog;
	public GameObject lockedIslandDialog;
	public GameObject cellRevealEffect;
	public UILabel countGoldBars;
	public UILabel countBucks;
	public UILabel countCoins;
	public UILabel countDiamonds;
	public UILabel count;
	public UILabel upgradeName;
	public UISprite prize_img;
	public UISprite chip_img;
	public GameObject[] stars;
	/// <summary>
	/// Typed as eDialogPrizeClick rather than GameObject, so that dialog's click component is
	/// reached without a GetComponent call.
	/// </summary>
	public eDialogPrizeClick upgradeNowClickScript;
}
