using UnityEngine;

/// <summary>
/// The prize cabinet screen: the count of each prize on both tables, the balances, the sell
/// confirmation, the table's look, its camera and the coins and bucks that float to the counters.
/// </summary>
public class pUIPrizeCabinetReferences : MonoBehaviour
{
	/// <summary>
	/// By (table * 10 + prize - 1) * 3 + colour.
	/// </summary>
	public UILabel[] countLabels;
	public UILabel coinsLbl;
	public UILabel bucksLbl;
	public GameObject confirmDialog;
	public UILabel confirmText;
	public UISprite tableBackground;
	public GameObject dragCamera;
	public GameObject floatingCoins;
	public GameObject floatingBucks;
}
