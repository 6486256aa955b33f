using UnityEngine;

/// <summary>
/// The slot machine screen: its bets, the win stars and its dialogs.
/// </summary>
public class pSlotMachineReferences : MonoBehaviour
{
	public UILabel betGoldLbl;
	public UILabel betBucksLbl;
	public GameObject winStars;
	public GameObject payTableDialog;
	public GameObject diamondDialog;
	public GameObject moreGoldBarDialog;
	public GameObject morePartyBucksDialog;
}
