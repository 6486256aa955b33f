using UnityEngine;

/// <summary>
/// The HUD's dialogs, over the main menu and the shop.
/// </summary>
public class pHudDialogsReferences : MonoBehaviour
{
	public GameObject blocker;
	public GameObject waiter;
	public GameObject errorDialog;
	public GameObject networkDialog;
	public GameObject iosPaymentsDialog;
	public GameObject googleLoginDialog;
	public GameObject needMoreCoinsDialog;
	public GameObject karmaDialog;
	public GameObject karmaBuyBtn;
	public GameObject karmaUseBtn;
	public GameObject upcomingPrizeDialog;
}
