using UnityEngine;

/// <summary>
/// One buy button of a shop tab: its price and quantity, sale state and widgets.
/// </summary>
[System.Serializable]
public class mShopItem
{
	public float price;
	public int Qunatity;
	public bool isSaleEnabled;
	public GameObject cutPrice;
	public GameObject saleBanner;
	public UILabel priceLbl;
	public UILabel percentageExtraLabel;
	public eBuyShopItem buyBtnValues;
}
