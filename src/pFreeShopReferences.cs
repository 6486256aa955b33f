using UnityEngine;

/// <summary>
/// The free shop's video offers and its "no video" dialog with the blocker behind it.
/// </summary>
public class pFreeShopReferences : MonoBehaviour
{
	public GameObject videoOffers;
	public GameObject noVideoDialog;
	public GameObject blocker;
}
