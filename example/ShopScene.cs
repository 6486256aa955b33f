// The shop: balances, the five tabs with a buy button for every amount the shop sells, bundles,
// the free shop and the HUD dialogs a purchase opens.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the shop scene: the tabs of buy buttons, the bundles and the free shop.
	/// </summary>
	public static class ShopScene
	{
		public static void Build()
		{
			GameObject root = new GameObject("Shop");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			SceneKit.HudDialogs(root);
			// tabTitles is sized 5, one title per tab.
			pUIShopReferences refs = SceneKit.Holder<pUIShopReferences>(root, "UIShopReferences",
				new Dictionary<string, int> { { "tabTitles", 5 } });

			refs.dragComp.gameObject.name = "DragCamera";
			refs.dragComp.gameObject.AddComponent<TweenPosition>().enabled = false;
			refs.dragComp.gameObject.AddComponent<eShopAnimationHelper>();
			refs.camera.AddComponent<Camera>();
			for (int i = 0; i < refs.tabTitles.Length; i++)
				refs.tabTitles[i].transform.localPosition = new Vector3(0, -400 * i, 0);

			// amounts and prices are parallel arrays. Tab reads prices[i] for each amount, so a
			// shorter price array throws.
			refs.coinsTabs = Tab(refs.scrollUI, eBuyShopItem.ItemTypes.coins, new[] { 50, 300, 650, 1500, 4000 }, new[] { 0.99f, 4.99f, 9.99f, 19.99f, 49.99f });
			refs.bucksTabs = Tab(refs.scrollUI, eBuyShopItem.ItemTypes.bucks, new[] { 10, 30, 75, 200 }, new[] { 1.99f, 4.99f, 9.99f, 19.99f });
			refs.goldBarsTabs = Tab(refs.scrollUI, eBuyShopItem.ItemTypes.GoldBars, new[] { 200, 500, 1200 }, new[] { 4.99f, 9.99f, 19.99f });
			refs.potionsTabs = Tab(refs.scrollUI, eBuyShopItem.ItemTypes.potions, new[] { 1, 4, 15 }, new[] { 0.99f, 1.99f, 4.99f });
			refs.TokensTabs = Tab(refs.scrollUI, eBuyShopItem.ItemTypes.tokens, new[] { 15, 35, 100 }, new[] { 4.99f, 9.99f, 19.99f });

			string[] tabNames = { "TabCoins", "TabBucks", "TabGoldBars", "TabPotions", "TabTokens" };
			// The tab at index i snaps to (ShopCameraSnapTabs)i. The names stay correct only while
			// this order matches the enum.
			for (int i = 0; i < tabNames.Length; i++)
				SceneKit.Button<eTopItemClicked>(root, tabNames[i]).snapToTab = (ShopCameraSnapTabs)i;

			// Both bundle objects move under the scroll UI and start hidden. The other two bundle
			// buttons are direct children of the scroll UI and start visible.
			refs.iBundle.transform.parent = refs.scrollUI.transform;
			refs.iBundle.SetActive(false);
			SceneKit.Button<eBuyBundle>(refs.iBundle, "BuyIBundle").type = BundleType.IBundle;
			refs.eBundle.transform.parent = refs.scrollUI.transform;
			refs.eBundle.SetActive(false);
			SceneKit.Button<eBuyEventBundle>(refs.eBundle, "BuyEBundle");
			SceneKit.Button<eBuyBundle>(refs.scrollUI, "BuyBBundle").type = BundleType.bBundle;
			SceneKit.Button<eBuySBundle>(refs.scrollUI, "BuyStarterPack");

			SceneKit.Button<eOpenOfferWall>(refs.scrollUI, "OpenFreeShop");
			SceneKit.Button<eShopCloseClicked>(root, "CloseShop");
			// The free shop is filled before the offer wall is hidden, and the default banner is
			// then moved under it.
			FreeShop(refs.offerWallUI);
			refs.offerWallUI.SetActive(false);
			refs.freeShopDefaultBanner.transform.parent = refs.offerWallUI.transform;

			root.AddComponent<eShopSceneLoad>();
		}

		/// <summary>A tab's buy buttons, each with its price, "% Extra", cut price and sale banner.</summary>
		static mShopItem[] Tab(GameObject parent, eBuyShopItem.ItemTypes type, int[] amounts, float[] prices)
		{
			mShopItem[] items = new mShopItem[amounts.Length];
			for (int i = 0; i < amounts.Length; i++)
			{
				// Buttons are named from the type and amount, e.g. "BuyGoldBars1200".
				eBuyShopItem button = SceneKit.Button<eBuyShopItem>(parent, "Buy" + type + amounts[i]);
				button.itemType = type;
				button.amount = amounts[i];
				// Each item links its price, quantity and button with the labels. The cut price
				// and sale banner start hidden.
				items[i] = new mShopItem
				{
					price = prices[i],
					Qunatity = amounts[i],
					buyBtnValues = button,
					priceLbl = SceneKit.Label(button.gameObject, "price"),
					percentageExtraLabel = SceneKit.Label(button.gameObject, "extra"),
					cutPrice = SceneKit.Hidden(button.gameObject, "cutPrice"),
					saleBanner = SceneKit.Hidden(button.gameObject, "saleBanner")
				};
			}
			return items;
		}

		/// <summary>The free shop: a watch button for each reward, and the "no video" dialog.</summary>
		static void FreeShop(GameObject offerWall)
		{
			pFreeShopReferences freeShop = SceneKit.Holder<pFreeShopReferences>(offerWall, "FreeShopReferences");
			// One watch button per RewardType value, all with the shop placement.
			foreach (RewardType reward in System.Enum.GetValues(typeof(RewardType)))
			{
				eWatchVideoClick watch = SceneKit.Button<eWatchVideoClick>(freeShop.videoOffers, "Watch" + reward);
				watch.placement = AdPlacement.Shop;
				watch.rewardType = reward;
			}
			// The OK button holds the dialog and the blocker it closes, and both start hidden.
			eFreeShopDlgClose close = SceneKit.Button<eFreeShopDlgClose>(freeShop.noVideoDialog, "NoVideoOk");
			close.freeShopDlg = freeShop.noVideoDialog;
			close.FreeShopBlocker = freeShop.blocker;
			freeShop.noVideoDialog.SetActive(false);
			freeShop.blocker.SetActive(false);
		}
	}
}
