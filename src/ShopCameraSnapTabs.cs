/// <summary>
/// The shop tab the camera snaps to; each value indexes pUIShopReferences.tabTitles.
/// </summary>
public enum ShopCameraSnapTabs
{
	none = -1,
	snapCoins = 0,
	snapBucks = 1,
	snapGoldBar = 2,
	snapPotion = 3,
	snapSpin = 4
}
