/*
 * Collects the shop screen's widgets in serialized fields set in the scene: balance labels, one
 * mShopItem array per currency tab, the two bundle panels, the free shop and the scrolling parts.
 * It holds no logic.
 */
using UnityEngine;

/// <summary>
/// The shop screen: balances, tabs, bundles, the free shop and the scrolling camera.
/// </summary>
public class pUIShopReferences : MonoBehaviour
{
	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblTokens;
	public UILabel lblPotion;
	public UILabel lblGoldBars;
	public UILabel lblfreeShopCoins;
	/// <summary>
	/// mShopItem is marked Serializable, so each element's price, quantity, sale flag and widgets
	/// are edited inline in the inspector, and each array's length is set there too.
	/// </summary>
	public mShopItem[] coinsTabs;
	public mShopItem[] bucksTabs;
	public mShopItem[] TokensTabs;
	public mShopItem[] potionsTabs;
	public mShopItem[] goldBarsTabs;
	public GameObject[] tabTitles;
	public UISprite title;
	public GameObject iBundle;
	public UILabel iBundleItemLbl2;
	public UILabel iBundleItemLbl3;
	public UISprite iBundleItemImg2;
	public UISprite iBundleItemImg3;
	public GameObject eBundle;
	public UILabel eBundleItemLblCoins;
	public UILabel eBundleItemLblBucks;
	public UILabel eBundleItemLblPotions;
	public UILabel eBundleItemLblTokens;
	public UILabel eBundleItemLblPrice;
	public GameObject banner20;
	public GameObject bottomRightBound;
	public GameObject countsGroup;
	public GameObject scrollDetector;
	public GameObject scrollUI;
	public GameObject offerWallUI;
	public GameObject freeShopDefaultBanner;
	public GameObject camera;
	public UICamera dragComp;
}
