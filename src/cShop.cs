/*
 * Runs the in-app purchase flow and the shop screen's state through static methods and shared
 * static fields. Initialize starts the store for the current platform and subscribes the result
 * handlers. A Buy method then calls Purchase, which records the product ID and price and shows a
 * waiter. The store later calls PurchaseComplete, PurchaseFailed or PurchaseCanceled, and these
 * read those recorded values. PurchaseComplete maps the product ID to the items it grants and adds
 * them through the Add methods, which also keep running IAP totals, then saves, reports and
 * rebuilds the bundle. OnOpen must run before any UI method, because they all read refs, which
 * OnOpen sets and OnClose clears.
 */
using System;
using UnityEngine;
using DebugUtility;

/// <summary>
/// Provides utility functions and items for IAP.
/// </summary>
public static class cShop
{
    #region Public Fields
    /// <summary>
    /// Current Product ID of the item which is being purchased
    /// </summary>
    private static string currentPid = string.Empty;

    /// <summary>
    /// Price of the current product being purchased
    /// </summary>
    public static float currentItemPrice = 0.0f;

    /// <summary>
    /// References for the shop UI kit item
    /// </summary>
    public static pUIShopReferences refs = null;

    /// <summary>
    /// Is the free shop being shown after clicking the
    /// event sale box on the weekends
    /// </summary>
    public static bool isFreeShopRedirect = false;

    /// <summary>
    /// Is the free shop open
    /// </summary>
    public static bool isFreeShopOpen = false;

    /// <summary>
    /// Check values for the bundle
    /// </summary>
    public static int[,] itemsCheckValueLst = { { 0, 10, 0, 30 }, { 5, 100, 5, 200 } };

    /// <summary>
    /// Item values for the bundle
    /// </summary>
    public static int[] itemsValueLst = { 3, 15, 8, 30 };

    /// <summary>
    /// Is the bundle shown
    /// </summary>
    public static bool isBundleEnabled = false;

    /// <summary>
    /// Bundle item type
    /// </summary>
    public static mBundleItems[] bundleItems = null;

    /// <summary>
    /// Camera snap tab id
    /// </summary>
    private static ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;

    /// <summary>
    /// Quantity of item after calculation
    /// </summary>
    private static int quantityFromUI = 0;
    #endregion

    #region Public Properties/Events
    /// <summary>
    /// List of Product IDs offered in the shop
    /// </summary>
    public static string[] productIds = {
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v50",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v300",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v650",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v1500",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v4000",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v50",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v300",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v650",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v1500",
        "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v4000",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v200",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v30",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v75",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v10",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v200",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v30",
        "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v75",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v100",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v15",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v35",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v100",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v15",
        "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v35",
        "com.lorrevex.casino.dozer.coin.pusher.google.bronzekey_d0_v1",
        "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v1",
        "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v4",
        "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v15",
        "com.lorrevex.casino.dozer.coin.pusher.google.potions_d20_v15",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v200",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v200",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v500",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v500",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v1200",
        "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v1200",
        "com.lorrevex.casino.dozer.coin.pusher.google.ibundle",
        "com.lorrevex.casino.dozer.coin.pusher.google.ebundle",
        "com.lorrevex.casino.dozer.coin.pusher.google.bbundle",
        "com.lorrevex.casino.dozer.coin.pusher.google.starterpack"
    };

    #endregion

    #region Public Methods
    /// <summary>
    /// Initialize the specific platorm 
    /// </summary>
    public static void Initialize()
    {
        // Only one platform branch runs. iOS, Amazon and WindowsUniversal receive the full
        // productIds list, Google receives gSimulation.googleKey, and WP8 receives nothing. Any
        // other platform starts no store but still gets the handlers subscribed below.
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            MSShopManager.InitializeIOS(productIds);
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            MSShopManager.InitializeGoogle(gSimulation.googleKey);
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            MSShopManager.InitializeAmazon(productIds);
        }
        else if (gSimulation.platform == gSimulation.Platform.WP8)
        {
            MSShopManager.InitializeWP8();
        }
        else if (gSimulation.platform == gSimulation.Platform.WindowsUniversal)
        {
            MSShopManager.InitializeWindows(productIds);
        }

        // Each call adds these handlers again, so Initialize is meant to run once; after a second
        // call every store result would run its handler twice.
        MSShopManager.networkUnavailableListeners += NetworkUnavailable;
        MSShopManager.purchasesDisabledListeners += PurchasesDisabled;
        MSShopManager.purchaseSuccessListeners += PurchaseComplete;
        MSShopManager.purchaseFailedListeners += PurchaseFailed;
        MSShopManager.purchaseCanceledListeners += PurchaseCanceled;

        // Every session starts on the normal shop rather than the free shop.
        isFreeShopRedirect = false;
    }

    /// <summary>
    /// Handler for on shop open event
    /// </summary>
    public static void OnOpen(GameObject activeKit)
    {
        // Every other UI method in this class reads refs, so it has to be found first. All the
        // steps below depend on this child existing under activeKit.
        refs = activeKit.transform.FindChild("UIShopReferences").GetComponent<pUIShopReferences>();

        UpdateTabTitlesTextures();
        // refs is set by now, so this fills the balance labels, provided the shop is already the
        // active UI.
        RefreshLabels();
        Resources.UnloadUnusedAssets();

        // Hide the loader panel after optaining the references
        cLoadingView.Hide();
        cAnalyticsInterface.BankOpen();

        // Stop the movable widget update while the bounce effect was happening
        refs.dragComp.gameObject.GetComponent<TweenPosition>().enabled = false;

        // A redirect shows the free shop and skips SetBundlesData. In that case isBundleEnabled
        // keeps whatever value an earlier opening left, and the layout step below uses that value.
        if (isFreeShopRedirect)
        {
            ShowFreeShopUI();
            isFreeShopOpen = true;
        }
        else
        {
            SetBundlesData();
            isFreeShopOpen = false;
        }

        // This must come after the bundle decision, because the layout it picks depends on
        // isBundleEnabled.
        AdjustScrollAndPrices();

        // A tab requested through SetCameraSnap before opening is scrolled to once, because
        // SnapCameraToTab resets the request to none.
        if (shopCameraSnap != ShopCameraSnapTabs.none)
        {
            SnapCameraToTab();
        }

        // SetSale marks tabs as on sale and UpdateTabsUI then prices them from those flags, so
        // this order must hold.
        SetSale();

        UpdateTabsUI();

        cAnalyticsInterface.FTUEShopOpened();

        cAnalyticsInterface.UIOpen("Coin Shop UI Open", null);
    }

    /// <summary>
    /// Only ever sets sale flags to true; it never clears them. When cSaleSettings.isWeekendSale is
    /// 0, the weekend is ignored and every tab in all five groups goes on sale whenever an event
    /// sale is valid. Otherwise a weekend or a valid event sale puts part of each group on sale,
    /// and which part depends on whether the player has paid yet.
    /// </summary>
    public static void SetSale()
    {
        if (cSaleSettings.isWeekendSale == 0)
        {
            if (cEventsManager.IsEventSaleValid())
            {
                // Each of the five tab groups has its own loop, so a new group would need a loop
                // here as well as a block in UpdateTabsUI.
                for (int i = 0; i < refs.coinsTabs.Length; i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
        else if(IsWeekend || cEventsManager.IsEventSaleValid())
        {
            // PaidUserEventSent is set by PurchaseComplete on the first completed purchase.
            // Players without it get the sale on the upper half of each group, starting at Length
            // / 2 with integer division; with 5 tabs that is indices 2, 3 and 4.
            if (!cMasterPrefs.Instance.PaidUserEventSent)
            {
                for (int i = refs.coinsTabs.Length / 2; i < refs.coinsTabs.Length; i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.bucksTabs.Length / 2; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.potionsTabs.Length / 2; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.TokensTabs.Length / 2; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = refs.goldBarsTabs.Length / 2; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
            else
            {
                for (int i = 0; i < Mathf.CeilToInt((float)(refs.coinsTabs.Length / 2)); i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt((float)(refs.bucksTabs.Length / 2)); i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i < Mathf.CeilToInt((float)(refs.potionsTabs.Length / 2)); i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt((float)(refs.TokensTabs.Length / 2)); i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }

                for (int i = 0; i <= Mathf.CeilToInt((float)(refs.goldBarsTabs.Length / 2)); i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
        }
    }

    /// <summary>
    /// Stores the tab to scroll to. It takes effect on the next OnOpen, or on a direct call to
    /// SnapCameraToTab while the shop is shown.
    /// </summary>
    public static void SetCameraSnap(ShopCameraSnapTabs snap_)
    {
        shopCameraSnap = snap_;
    }

    public static void SnapCameraToTab()
    {
        // Returns without moving when the shop is not the active UI or its references are gone, as
        // after OnClose. The request is then kept for the next OnOpen.
        if (cUI.activeId != cUI.UI.shop ||
            refs == null || refs.tabTitles == null || refs.dragComp == null)
        {
            return;
        }

        // The enum value is used directly as an index into refs.tabTitles. A value outside that
        // array is ignored, and the request is left as it was.
        int index = (int)shopCameraSnap;
        if (index < 0 || index >= refs.tabTitles.Length)
        {
            return;
        }

        Vector3 camPos = refs.dragComp.gameObject.transform.position;
        // The target is the tab title's world y plus this offset: 0.56 lower when the bundle row
        // is shown, 0.72 lower when it is not. For a title at y = 1.20 with the bundle shown, the
        // content moves to y = 0.64 and keeps its x and z.
        float offset = -0.56f;

        if (!isBundleEnabled)
        {
            offset = -0.72f;   
        }

        float yOffset = refs.tabTitles[index].transform.position.y + offset;
        Vector3 to = new Vector3(camPos.x, yOffset, camPos.z);
        // Cleared before the tween starts so the snap happens only once per request.
        shopCameraSnap = ShopCameraSnapTabs.none;

        // Reuses the drag object's TweenPosition. ResetToBeginning followed by PlayForward replays
        // it from the content's current world position to the target over half a second.
        TweenPosition tween = refs.dragComp.gameObject.GetComponent<TweenPosition>();
        tween.from = refs.dragComp.transform.position;
        tween.to = to;
        tween.duration = 0.5f;
        tween.worldSpace = true;
        tween.eventReceiver = refs.dragComp.gameObject;
        tween.callWhenFinished = "TweenFinish";
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    /// <summary>
    /// Disables the drag object's tween so it stops driving the content's position. refs must still
    /// be set when this runs.
    /// </summary>
    public static void TweenFinished()
    {
        refs.dragComp.gameObject.GetComponent<TweenPosition>().enabled = false;
    }
    #endregion

    //update coin-bubble price & %age
    private static void UpdateTabsUI()
    {
        {
            // All five groups are priced the same way. The label shows the tab's price, cut by 20%
            // when isSaleEnabled, and the extra percentage compares the tab's Qunatity with a base
            // quantity per whole dollar of that shown price. Coins on sale at 4.99: 4.99 - 0.998 =
            // 3.992, shown as $3.99; CeilToInt gives 4, the base is 50 * 4 = 200, and a Qunatity
            // of 300 gives (300 - 200) / 200 * 100 = 50, shown as 50% Extra.
            int length = refs.coinsTabs.Length;
            for (int i = 0; i < length; i++)
            {
                float price = refs.coinsTabs[i].price;

                // Hidden first so a tab that is not on sale doesn't keep showing the cut price.
                NGUITools.SetActive(refs.coinsTabs[i].cutPrice, false);
                if (refs.coinsTabs[i].isSaleEnabled)
                {
                    // Subtracts 20%, so 4.99 becomes 3.992. The F2 format shows this as 3.99, the
                    // same sale price the matching Buy method passes to Purchase.
                    price -= (price / 100) * 20;
                    NGUITools.SetActive(refs.coinsTabs[i].cutPrice, true);
                }
                NGUITools.SetActive(refs.coinsTabs[i].saleBanner, refs.coinsTabs[i].isSaleEnabled);

                refs.coinsTabs[i].priceLbl.text = "$" + (price).ToString("F2");

                int baseQuantity = 50 * Mathf.CeilToInt(price);

                // Casting to float before dividing keeps the fraction. The int cast in the label
                // then truncates toward zero, so 49.9 shows as 49%.
                float percentage = (float)(refs.coinsTabs[i].Qunatity - baseQuantity) /baseQuantity * 100;

                refs.coinsTabs[i].percentageExtraLabel.text = ((int)(percentage)).ToString() + "% Extra";
            }
        }

        {
            int length = refs.bucksTabs.Length;
            for (int i = 0; i < length; i++)
            {
                float price = refs.bucksTabs[i].price;

                NGUITools.SetActive(refs.bucksTabs[i].cutPrice, false);
                if (refs.bucksTabs[i].isSaleEnabled)
                {
                    price -= (price / 100) * 20;
                    NGUITools.SetActive(refs.bucksTabs[i].cutPrice, true);
                }
                NGUITools.SetActive(refs.bucksTabs[i].saleBanner, refs.bucksTabs[i].isSaleEnabled);

                refs.bucksTabs[i].priceLbl.text = "$" + (price).ToString("F2");

                // Bucks use 5 per dollar. A 9.99 tab gives a base of 5 * 10 = 50, so a Qunatity of
                // 75 shows 50% Extra.
                int baseQuantity = 5 * Mathf.CeilToInt(price);

                float percentage = (float)(refs.bucksTabs[i].Qunatity - baseQuantity) / (float)baseQuantity * 100;

                refs.bucksTabs[i].percentageExtraLabel.text = ((int)(percentage)).ToString() + "% Extra";
            }
        }

        {
            int length = refs.TokensTabs.Length;
            for (int i = 0; i < length; i++)
            {
                float price = refs.TokensTabs[i].price;

                NGUITools.SetActive(refs.TokensTabs[i].cutPrice, false);
                if (refs.TokensTabs[i].isSaleEnabled)
                {
                    price -= (price / 100) * 20;
                    NGUITools.SetActive(refs.TokensTabs[i].cutPrice, true);
                }
                NGUITools.SetActive(refs.TokensTabs[i].saleBanner, refs.TokensTabs[i].isSaleEnabled);

                refs.TokensTabs[i].priceLbl.text = "$" + (price).ToString("F2");

                // Tokens use 3 per dollar. A 4.99 tab gives a base of 15, so a Qunatity of 15
                // shows 0% Extra.
                int baseQuantity = 3 * Mathf.CeilToInt(price);

                float percentage = (float)(refs.TokensTabs[i].Qunatity - baseQuantity) / baseQuantity * 100;

                refs.TokensTabs[i].percentageExtraLabel.text = ((int)(percentage)).ToString() + "% Extra";
            }
        }

        {
            int length = refs.potionsTabs.Length;
            for (int i = 0; i < length; i++)
            {
                float price = refs.potionsTabs[i].price;

                NGUITools.SetActive(refs.potionsTabs[i].cutPrice, false);
                if (refs.potionsTabs[i].isSaleEnabled)
                {
                    price -= (price / 100) * 20;
                    NGUITools.SetActive(refs.potionsTabs[i].cutPrice, true);
                }
                NGUITools.SetActive(refs.potionsTabs[i].saleBanner, refs.potionsTabs[i].isSaleEnabled);

                refs.potionsTabs[i].priceLbl.text = "$" + (price).ToString("F2");

                // Potions use 1 per dollar. A 4.99 tab gives a base of 5, so a Qunatity of 15
                // shows 200% Extra.
                int baseQuantity = 1 * Mathf.CeilToInt(price);

                float percentage = (float)(refs.potionsTabs[i].Qunatity - baseQuantity) / baseQuantity * 100;

                refs.potionsTabs[i].percentageExtraLabel.text = ((int)(percentage)).ToString() + "% Extra";
            }
        }

        {
            int length = refs.goldBarsTabs.Length;
            for (int i = 0; i < length; i++)
            {
                float price = refs.goldBarsTabs[i].price;

                NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, false);
                if (refs.goldBarsTabs[i].isSaleEnabled)
                {
                    price -= (price / 100) * 20;
                    NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, true);
                }
                NGUITools.SetActive(refs.goldBarsTabs[i].saleBanner, refs.goldBarsTabs[i].isSaleEnabled);

                refs.goldBarsTabs[i].priceLbl.text = "$" + (price).ToString("F2");

                // Gold bars use 30 per dollar. A 9.99 tab gives a base of 300, so a Qunatity of
                // 500 gives 66.67, shown as 66% Extra after the int cast.
                int baseQuantity = 30 * Mathf.CeilToInt(price);

                float percentage = (float)(refs.goldBarsTabs[i].Qunatity - baseQuantity) / baseQuantity * 100;

                refs.goldBarsTabs[i].percentageExtraLabel.text = ((int)(percentage)).ToString() + "% Extra";
            }
        }
    }

    /// <summary>
    /// Update the tab titles textures based on the table
    /// </summary>
    private static void UpdateTabTitlesTextures()
    {
        string titleTex = string.Empty;
        string iconTex = string.Empty;
        switch (cMasterPrefs.Instance.TableId)
        {
            case gConstants.TableIdOcean:
                return;
            case gConstants.TableIdJungle:
                titleTex = "j_main_title_all_four_tabs_bg";
                iconTex = "back_button_jungle";
                break;
        }
    }

    /// <summary>
    /// Set the bundle data accordingly at shop
    /// </summary>
    public static void SetBundlesData()
    {
        // There are two bundle modes. On a weekend or during a valid event sale, the fixed eBundle
        // is shown; otherwise the iBundle is built from the player's balances through
        // GetBundleType. The eBundle labels mirror what PurchaseCompletEBundle grants (300 coins,
        // 30 bucks, 6 potions and 15 tokens for 9.99), so change both together.
        if (IsWeekend || cEventsManager.IsEventSaleValid())
        {
            isBundleEnabled = true;
            refs.eBundleItemLblCoins.text = 300.ToString();
            refs.eBundleItemLblBucks.text = 30.ToString();
            refs.eBundleItemLblPotions.text = 6.ToString();
            refs.eBundleItemLblTokens.text = 15.ToString();
            refs.eBundleItemLblPrice.text = "$" + 9.99f.ToString("F2");

            NGUITools.SetActive(refs.eBundle, true);
        }
        else
        {
            isBundleEnabled = true;
            // Stored in the static field so BuyIBundle can later copy exactly the items shown.
            bundleItems = GetBundleType();

            // GetBundleType returns null when it cannot find two item types, and the else branch
            // then hides both bundles.
            if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
            {
                // The iBundle follows the scroll list's visibility, so it stays hidden while the
                // free shop has the scroll UI turned off.
                NGUITools.SetActive(refs.iBundle, refs.scrollUI.activeSelf);
                refs.iBundleItemLbl2.text = bundleItems[0].value.ToString();
                refs.iBundleItemLbl3.text = bundleItems[1].value.ToString();

                // GetItemNamesFromUI reads these sprite names back when no buy queue exists, so
                // renaming one here needs the same change there.
                string spriteName = string.Empty;
                for (int i = 0; i < 2; i++)
                {
                    if (bundleItems[i].itemType == mBundleItems.ItemType.bucks)
                    {
                        spriteName = "bottom_buck_icon";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
                    {
                        spriteName = "goldbar_bottom";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.potion)
                    {
                        spriteName = "potion_bottom";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
                    {
                        spriteName = "bottom_token_icon";
                    }

                    if (i == 0)
                    {
                        refs.iBundleItemImg2.spriteName = spriteName;
                    }
                    else
                    {
                        refs.iBundleItemImg3.spriteName = spriteName;
                    }
                }

                // Resizes both icons to the native size of their new sprites.
                refs.iBundleItemImg2.MakePixelPerfect();
                refs.iBundleItemImg3.MakePixelPerfect();
            }
            else
            {
                // With isBundleEnabled off, AdjustScrollAndPrices picks the layout without the
                // bundle row.
                isBundleEnabled = false;
                NGUITools.SetActive(refs.iBundle, false);
                NGUITools.SetActive(refs.eBundle, false);
            }
        }
    }

    /// <summary>
    /// Function which purchases the given item
    /// </summary>
    /// <param name="pid">Product Id</param>
    public static void Purchase(string pid, float price)
    {
        // currentPid and currentItemPrice are the only link between a purchase and its later
        // callbacks. The failure and cancel handlers report currentPid, and PurchaseComplete
        // reports currentItemPrice. Only one purchase is tracked, so starting another before the
        // store answers overwrites both values.
        currentItemPrice = price;
        cAnalyticsInterface.BankIAPTry(pid);
        currentItemPrice = price;
        currentPid = pid;
        // PurchaseCanceled and PurchaseComplete hide the waiter shown here.
        cHudDialogs.EnableWaiter();
        MSShopManager.StartPurchase(pid);
    }

    /// <summary>
    /// Called when network is unavaible
    /// </summary>
    public static void NetworkUnavailable()
    {
        // Called by the store through networkUnavailableListeners; it only shows a dialog.
        cHudDialogs.ShowNetworkDialog();
    }

    /// <summary>
    /// Handle if payment using app purchase is disabled
    /// </summary>
    public static void PurchasesDisabled()
    {
        // Only iOS gets a dialog; on other platforms the event is ignored.
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cHudDialogs.ShowEnableIOSPaymentsDialog();
        }
    }

    /// <summary>
    /// Fail callback handler
    /// </summary>
    /// <param name="result"></param>
    public static void PurchaseFailed(MSShopTranResult result)
    {
        // Reports the product ID stored by Purchase. An errorCode of 3 shows the Google login
        // error dialog, and any other code shows the generic error dialog.
        cAnalyticsInterface.BankIAPFailed(currentPid);
        if (result.errorCode == 3)
        {
            cHudDialogs.ShowGoogleLoginError();
        }
        else
        {
            cHudDialogs.ShowErrorDialog();
        }
    }

    /// <summary>
    /// IAP purchase cancel event
    /// </summary>
    public static void PurchaseCanceled()
    {
        // Reports the product ID stored by Purchase and hides the waiter that Purchase showed.
        cAnalyticsInterface.BankIAPCancel(currentPid);
        cHudDialogs.DisableWaiter();
    }

    /// <summary>
    /// IAP purchase success event
    /// </summary>
    /// <param name="result"></param>
    public static void PurchaseComplete(MSShopTranResult result, 
        string receipt, string signature)
    {
        // object.Equals works whatever result's type is. On null, the server gets
        // InAppNullExceptionError, the waiter is hidden, and nothing is granted or saved.
        bool isResultNull = object.Equals(result, null);
        if (isResultNull)
        {
            string message = string.Empty;

            if (isResultNull)
            {
                message = "MSShopTranResult object is null";
            }

            cServerController.Instance.SendBadData(
                gConstants.ErrorCodes.InAppNullExceptionError, message);
            cHudDialogs.DisableWaiter();
            return;
        }

        // Runs once per player. The flag is set on the first completed purchase, and once it is
        // set, SetSale puts the sale on the other part of each tab group.
        if (!cMasterPrefs.Instance.PaidUserEventSent)
        {
            cAnalyticsInterface.UserPaid();
            cMasterPrefs.Instance.PaidUserEventSent = true;
        }

        // The regular (d0) and sale (d20) SKU of a pack grant the same items; only the price paid
        // differs.
        string sku = result.productId;
        cHudDialogs.DisableWaiter();

        // dollarQuantity holds the main item's quantity and is sent to analytics at the end;
        // bundles and the bronze key leave it at 0. An SKU that matches no branch grants nothing,
        // but it is still saved, sent to the server and reported as a success.
        int dollarQuantity = 0;
        // Coins: quantity = 50, price = $0.99
        if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v50" ||
            sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v50")
        {
            dollarQuantity = 50;
            // The second argument is the whole-dollar price from Math.Ceiling, so 0.99 gives 1.
            // The Add methods add it to the IAP price totals, and it is the regular price even for
            // the sale SKU.
            AddCoins(50, (int)Math.Ceiling(0.99));
        }
        // Coins: quantity = 300, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v300" ||
            sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v300")
        {
            dollarQuantity = 300;
            AddCoins(300, (int)Math.Ceiling(4.99));
        }
        //Coins: quantity = 650, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v650" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v650")
        {
            dollarQuantity = 650;
            AddCoins(650, (int)Math.Ceiling(9.99));
        }
        // Coins: quantity = 1500, price = $19.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v1500" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v1500")
        {
            dollarQuantity = 1500;
            AddCoins(1500, (int)Math.Ceiling(19.99));
        }
        // Coins: quantity = 4000, price = $49.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v4000" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v4000")
        {
            dollarQuantity = 4000;
            AddCoins(4000, (int)Math.Ceiling(49.99));
            // Bonus items are added with a price of 0. They raise the item's IAP count without
            // adding anything to its price total or to TotalIAPCount.
            AddPotions(5, 0);
            AddGoldBars(25, 0);
        }
        // Bucks: quantity = 200, price = $19.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v200" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v200")
        {
            dollarQuantity = 200;
            AddBucks(200, (int)Math.Ceiling(19.99));
            AddPotions(10, 0);
            AddCoins(250, 0);
        }
        // Bucks: quantity = 75, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v75" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v75")
        {
            dollarQuantity = 75;
            AddBucks(75, (int)Math.Ceiling(9.99));
        }
        // Bucks: quantity = 30, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v30" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v30")
        {
            dollarQuantity = 30;
            AddBucks(30, (int)Math.Ceiling(4.99));
        }
        // Bucks: quantity = 10, price = $1.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v10")
        {
            dollarQuantity = 10;
            AddBucks(10,(int)Math.Ceiling(1.99));
        }
        // Tokens: quantity = 100, price = $19.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v100" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v100")
        {
            dollarQuantity = 100;
            AddTokens(100, (int)Math.Ceiling(19.99));
            AddPotions(5, 0);
            AddGoldBars(100, 0);
        }
        // Tokens: quantity = 35, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v35" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v35")
        {
            dollarQuantity = 35;
            AddTokens(35, (int)Math.Ceiling(9.99));
        }
        // Tokens: quantity = 15, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v15" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v15")
        {
            dollarQuantity = 15;
            AddTokens(15,(int)Math.Ceiling(4.99));
        }
        // Potions: quantity = 1, price = $0.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v1")
        {
            dollarQuantity = 1;
            AddPotions(1,(int)Math.Ceiling(0.99));
        }
        // Potions: quantity = 4, price = $1.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v4")
        {
            dollarQuantity = 4;
            AddPotions(4, (int)Math.Ceiling(1.99));
        }
        // Potions: quantity = 15, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v15" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.potions_d20_v15")
        {
            dollarQuantity = 15;
            AddPotions(15, (int)Math.Ceiling(4.99));
        }
        // GoldBars: quantity = 200, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v200" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v200")
        {
            dollarQuantity = 200;
            // Gold bar branches pass dollarQuantity itself as the amount, which keeps the grant
            // equal to the quantity sent to analytics.
            AddGoldBars(dollarQuantity, (int)Math.Ceiling(4.99));
        }
        // GoldBars: quantity = 500, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v500" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v500")
        {
            dollarQuantity = 500;
            AddGoldBars(dollarQuantity, (int)Math.Ceiling(9.99));
        }
        // GoldBars: quantity = 1200, price = $19.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v1200" ||
                sku == "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v1200")
        {
            dollarQuantity = 1200;
            AddGoldBars(dollarQuantity, (int)Math.Ceiling(19.99));

            AddPotions(10,0);
            AddTokens(5, 0);
        }
        // Bronze Key: quantity = 1, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.bronzekey_d0_v1")
        {
            // Sets the shared flag, then sets CoinScore to the coins the current quest cell needs
            // before opening the current card. Nothing here goes through the Add methods, so no
            // IAP totals change.
            cQuestCard.isCellPurchased = true;            
            int cardIdx = cMasterPrefs.Instance.CurrentQuestCard;
            cMasterPrefs.Instance.CoinScore = cQuestCard.CoinsRequiredForCellComplete;
            cQuest.OpenCard(cardIdx);
        }
        // Investment bundle, price = $4.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.ibundle")
        {
            // The four bundle handlers add items directly through cData. Unlike the packs above,
            // they update no IAP counts or price totals.
            PurchaseCompletIBundle();
        }
        // Entertainer bundle, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.ebundle")
        {
            PurchaseCompletEBundle();
        }
        // Big Thrill bundle, price = $19.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.bbundle")
        {
            PurchaseCompletBBundle();
        }
        // Starter pack, price = $9.99
        else if (sku == "com.lorrevex.casino.dozer.coin.pusher.google.starterpack")
        {
            PurchaseCompletSBundle();
        }

        // Saved once, after all grants and before reporting to the server and analytics.
        cMasterPrefs.Instance.WriteToDisk();

        cServerController.Instance.SetIAPData(sku);

        // currentItemPrice is the exact price that was passed to Purchase, such as 3.99 for a sale
        // SKU. It is not the rounded whole-dollar value used for the IAP totals.
        cAnalyticsInterface.BankIAPSuccess(result.productId, currentItemPrice,
            dollarQuantity,receipt,signature);
        cAudio.PlaySound(cAudio.Sound.coinBuyComplete);
        // Rebuilds the bundle and layout only while the shop is the active UI. The player's new
        // balances can change which items GetBundleType picks.
        RecalculateBundle();
    }

    /// <summary>
    /// Starter pack good for first time user
    /// </summary>
    private static void PurchaseCompletSBundle()
    {
        DebugUtility.Debug.Log("Hello i am in S purchase complete S bundle");

        // Grants the same amounts as PurchaseCompletBBundle.
        cData.AddGoldbars(300);
        cData.AddCoins(600);
        cData.AddDollars(50);
        cData.AddPotions(12);
        cData.AddSpinTokens(30);

        // Refreshes whichever screen is showing: the shop labels, or in the main menu either the
        // menu dialog or the HUD coin text, with the potion count in both menu cases. Other
        // screens are not refreshed.
        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }

    /// <summary>
    /// Investment Bundle good for first time user
    /// </summary>
    private static void PurchaseCompletIBundle()
    {
        // Always grants 150 coins, then makes one award per slot. The snapshot BuyIBundle stored
        // in gSimulation.bundleItemsInBuyQueue is preferred. Without it, the type is read back
        // from the shop's icon sprite with a fixed quantity. If neither exists, a fixed set of 15
        // bucks, 30 gold bars, 5 potions and 8 tokens is granted and the loop ends.
        int i = 150;
        cData.AddCoins(i);
        mBundleItems.ItemType iBundleType;

        for (int j = 0; j < 2; j++)
        {
            // The queue is read at slots 0 and 1, so it must hold at least two entries, as the
            // array built by BuyIBundle does.
            if (gSimulation.bundleItemsInBuyQueue != null && gSimulation.bundleItemsInBuyQueue[j] != null)
            {
                iBundleType = gSimulation.bundleItemsInBuyQueue[j].itemType;
                i = gSimulation.bundleItemsInBuyQueue[j].value;
                AwardUserBundleItem(iBundleType, i);
            }
            else if (cUI.activeId == cUI.UI.shop && refs != null && refs.iBundleItemImg2 != null)
            {
                // Slot 0 reads iBundleItemImg2 and slot 1 reads iBundleItemImg3, the icons
                // SetBundlesData assigned.
                string spriteName = refs.iBundleItemImg2.spriteName;
                if (j != 0)
                {
                    spriteName = refs.iBundleItemImg3.spriteName;
                }

                // GetItemNamesFromUI returns the type and leaves the quantity in quantityFromUI,
                // so these two calls must stay in this order.
                iBundleType = GetItemNamesFromUI(spriteName);
                AwardUserBundleItem(iBundleType, quantityFromUI);
            }
            else
            {
                cData.AddDollars(15);
                cData.AddGoldbars(30);
                cData.AddPotions(5);
                cData.AddSpinTokens(8);

                RefreshLabels();
                return;
            }
        }
        RefreshLabels();
    }

    /// <summary>
    /// Get the items name from UI
    /// </summary>
    /// <param name="imgName">Image name from which name will be calculaed</param>
    private static mBundleItems.ItemType GetItemNamesFromUI(string imgName)
    {
        // Maps the sprite names set in SetBundlesData back to item types. The matching quantity is
        // written to quantityFromUI instead of being returned: 15 for bucks, 30 for gold bars, 5
        // for potions and 8 for tokens.
        mBundleItems.ItemType iBundleType = mBundleItems.ItemType.none;

        if (imgName == "bottom_buck_icon")
        {
            iBundleType = mBundleItems.ItemType.bucks;
            quantityFromUI = 15;
        }
        else if (imgName == "goldbar_bottom")
        {
            iBundleType = mBundleItems.ItemType.goldBars;
            quantityFromUI = 30;
        }
        else if (imgName == "potion_bottom")
        {
            quantityFromUI = 5;
            iBundleType = mBundleItems.ItemType.potion;
        }
        else if (imgName == "bottom_token_icon")
        {
            quantityFromUI = 8;
            iBundleType = mBundleItems.ItemType.spinToken;
        }
        else
        {
            // Any other sprite name is treated as spin tokens with a quantity of 8.
            quantityFromUI = 8;
            iBundleType = mBundleItems.ItemType.spinToken;
        }

        return iBundleType;
    }

    /// <summary>
    /// Function to award the item to user after successful IAP
    /// </summary>
    /// <param name="type">Item Type</param>
    /// <param name="quantity">Quantity of the item</param>
    private static void AwardUserBundleItem(mBundleItems.ItemType type, int quantity)
    {
        // ItemType.none and any type not listed here award nothing.
        if (type == mBundleItems.ItemType.bucks)
        {
            cData.AddDollars(quantity);
        }
        else if (type == mBundleItems.ItemType.goldBars)
        {
            cData.AddGoldbars(quantity);
        }
        else if (type == mBundleItems.ItemType.potion)
        {
            cData.AddPotions(quantity);
        }
        else if (type == mBundleItems.ItemType.spinToken)
        {
            cData.AddSpinTokens(quantity);
        }
    }

    /// <summary>
    /// Purchase handle for Entertainer bundle
    /// </summary>
    private static void PurchaseCompletEBundle()
    {
        // The screen refresh below follows the same rules as in PurchaseCompletSBundle.
        cData.AddCoins(300);
        cData.AddDollars(30);
        cData.AddPotions(6);
        cData.AddSpinTokens(15);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }

    /// <summary>
    /// /Purchase handle for Big Thrill bundle
    /// </summary>
    private static void PurchaseCompletBBundle()
    {
        // Same grants and refresh as PurchaseCompletSBundle, kept as separate code, so changing
        // one does not change the other.
        cData.AddGoldbars(300);
        cData.AddCoins(600);
        cData.AddDollars(50);
        cData.AddPotions(12);
        cData.AddSpinTokens(30);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }

    /// <summary>
    /// Recalculate the bundle price after IAP 
    /// </summary>
    private static void RecalculateBundle()
    {
        // Does nothing outside the shop, because SetBundlesData and AdjustScrollAndPrices both
        // need refs.
        if (cUI.activeId == cUI.UI.shop)
        {
            SetBundlesData();
            AdjustScrollAndPrices();
        }
    }

    /// <summary>
    /// Resets the free shop flags and the current HUD dialog id and clears refs. After this,
    /// RefreshLabels and SnapCameraToTab do nothing until the next OnOpen. The other UI methods
    /// need refs and must not run in between.
    /// </summary>
    public static void OnClose()
    {
        isFreeShopOpen = false;
        isFreeShopRedirect = false;
        cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        refs = null;
    }

    private static void AdjustScrollAndPrices()
    {
        // With the bundle row shown, the lower scroll bound sits at y -228 and the content starts
        // at y 302; without it, these are -381 and 214. Only the content's local y changes: its x
        // is kept and its z is set to 0.
        if (isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258f, -228f, 0f);
            refs.dragComp.gameObject.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 302f, 0f);
        }
        else if (!isBundleEnabled)
        {
            refs.bottomRightBound.transform.localPosition = new Vector3(258f, -381f, 0f);
            refs.dragComp.gameObject.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 214f, 0f);
        }
    }

    /// <summary>
    /// Show free shop UI
    /// </summary>
    public static void ShowFreeShopUI()
    {
        // Turns off dragging, the scroll detector, the counts group, banner20 and the scroll list,
        // and shows the offer wall instead. It then hands over to cFreeShop.OnOpen.
        isFreeShopOpen = true;
        refs.dragComp.enabled = false;
        refs.scrollDetector.SetActive(false);
        refs.countsGroup.SetActive(false);

        NGUITools.SetActive(refs.offerWallUI, true);
        NGUITools.SetActive(refs.banner20, false);
        // Hiding scrollUI also keeps the iBundle hidden on any later SetBundlesData, because the
        // iBundle follows scrollUI's active state.
        NGUITools.SetActive(refs.scrollUI, false);

        refs.camera.GetComponent<Camera>().backgroundColor = new Color(219f / 255f, 34f / 255f, 138f / 255f);

        refs.title.spriteName = "Free_shop_title";
        cFreeShop.OnOpen();
    }
    /// <summary>
    /// Hide free shop UI
    /// </summary>
    public static void HideFreeShopUI()
    {
        // Turns the counts group, scroll list, dragging and scroll detector back on, and hides the
        // offer wall.
        isFreeShopOpen = false;
        refs.countsGroup.SetActive(true);

        NGUITools.SetActive(refs.offerWallUI, false);
        NGUITools.SetActive(refs.scrollUI, true);
        // Called after scrollUI is active again, so SetBundlesData can show the iBundle and the
        // layout can be redone. It acts only while the shop is the active UI.
        RecalculateBundle();

        refs.camera.GetComponent<Camera>().backgroundColor = new Color(81f / 255f, 9f / 255f, 129f / 255f);
        refs.dragComp.enabled = true;
        refs.scrollDetector.SetActive(true);
        // Puts the counts group back at local y 317.5 and keeps its x.
        refs.countsGroup.transform.localPosition = new Vector3(refs.countsGroup.transform.localPosition.x, 317.5f, 0);

        refs.title.spriteName = "title";
    }

    #region IAP
    /// <summary>
    /// Function to refresh counts
    /// </summary>
    public static void RefreshLabels()
    {
        // Does nothing unless the shop is active and its references exist, so the Add methods and
        // purchase handlers can call it from any screen.
        if (cUI.activeId == cUI.UI.shop && refs != null && refs.lblBucks != null)
        {
            refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
            refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
            refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
            refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
            refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
            refs.lblfreeShopCoins.text = cMasterPrefs.Instance.Coins.ToString();
        }
    }

    /// <summary>
    /// Show or hide the default banneder for free shop
    /// </summary>
    /// <param name="enable">Enable or disable it</param>
    public static void SetFreeShopDefaultBanner(bool enable)
    {
        // Needs refs, so this only works while the shop is open.
        NGUITools.SetActive(refs.freeShopDefaultBanner, enable);
    }

    /// <summary>
    /// Add coins after Purchase for the user
    /// </summary>
    /// <param name="amount">Amount of coins</param>
    /// <param name="price">Price of the coins</param>
    public static void AddCoins(int amount, int price)
    {
        // Each Add method grants the amount through cData and adds it to that item's IAP count. It
        // also adds the whole-dollar price to the item's price total and to TotalIAPCount. Buying
        // 300 coins adds 300 to IapCoinsCount and 5 to both IapCoinsPrice and TotalIAPCount.
        int coins = cData.AddCoins(amount);
        cMasterPrefs.Instance.IapCoinsCount += amount;
        cMasterPrefs.Instance.IapCoinsPrice += price;
        cMasterPrefs.Instance.TotalIAPCount += price;

        // Shows the value cData.AddCoins returned on the HUD, only while the main menu is active;
        // RefreshLabels covers the shop.
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.SetCoinText(coins.ToString());
        }

        RefreshLabels();
    }

    /// <summary>
    /// Add dollars after purchase from IAP
    /// </summary>
    /// <param name="amount">Dollar count</param>
    /// <param name="price">Dollar Price</param>
    public static void AddBucks(int amount, int price)
    {
        // Unlike AddCoins and AddPotions, this updates no HUD; only the shop labels are refreshed.
        cData.AddDollars(amount);
        cMasterPrefs.Instance.IapBucksCount += amount;
        cMasterPrefs.Instance.IapBucksPrice += price;
        cMasterPrefs.Instance.TotalIAPCount += price;
        RefreshLabels();
    }

    /// <summary>
    /// Add Tokens after succesful IAP purchase
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="price"></param>
    public static void AddTokens(int amount, int price)
    {
        cData.AddSpinTokens(amount);
        cMasterPrefs.Instance.IapTokenCount += amount;
        cMasterPrefs.Instance.IapTokenPrice += price;
        cMasterPrefs.Instance.TotalIAPCount += price;
        RefreshLabels();
    }

    /// <summary>
    /// -Add potions after purchase from IAP
    /// </summary>
    /// <param name="amount">Quantity of Potions</param>
    /// <param name="price">Price of the potion</param>
    public static void AddPotions(int amount, int price)
    {
        cData.AddPotions(amount);
        cMasterPrefs.Instance.IapPotionsCount += amount;
        cMasterPrefs.Instance.IapPotionsPrice += price;
        cMasterPrefs.Instance.TotalIAPCount += price;

        // In the main menu, the HUD potion count and the potion buy button in the HUD dialog are
        // updated as well.
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.UpdatePotionCount();
            cHudDialogs.UpdateKarmaDlgBuyBtn();
        }

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
    }

    /// <summary>
    /// Add Gold bars after IAP purchase
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="price"></param>
    public static void AddGoldBars(int amount, int price)
    {
        cData.AddGoldbars(amount);
        cMasterPrefs.Instance.IapGoldbarsCount += amount;
        cMasterPrefs.Instance.IapGoldbarsPrice += price;
        cMasterPrefs.Instance.TotalIAPCount += price;
        RefreshLabels();
    }

    #region Buy Functions
    /// <summary>
    /// Buy 4000 coins at $49.99
    /// Coins=4000, Coin Price=$49.99
    /// </summary>
    public static void Buy4000Coins(bool isSale)
    {
        // The sale flag picks the d20 SKU at 39.99 instead of the d0 SKU at 49.99. 39.99 is what
        // UpdateTabsUI shows for 49.99 less 20%, and PurchaseComplete grants the same items for
        // both SKUs.
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v4000", 39.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v4000", 49.99f);
        }
    }

    /// <summary>
    /// Buy 1500 coins at $19.99
    /// Coins=1500, Coin Price=$19.99
    /// </summary>
    public static void Buy1500Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v1500", 15.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v1500", 19.99f);
        }
    }

    /// <summary>
    /// Buy 650 coins at $9.99
    /// Coins=650, Coin Price=$9.99
    /// </summary>
    public static void Buy650Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v650", 7.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v650", 9.99f);
        }
    }

    /// <summary>
    /// Buy 300 coins at $4.99
    /// Coins=300, Coin Price=$4.99
    /// </summary>
    public static void Buy300Coins(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v300", 3.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v300", 4.99f);
        }
    }

    /// <summary>
    /// Buy 50 coins at $0.99 (Coins=50, Coin Price=$0.99)
    /// </summary>
    public static void Buy50Coins()
    {
        // This pack has only a regular SKU, so it takes no sale flag.
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v50", 0.99f);
    }

    // Bucks
    /// <summary>
    /// Buy 200 Dollars at price of about $19.99
    /// Dollars=200, Dollar Price=$19.99
    /// </summary>
    public static void Buy200Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v200", 15.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v200", 19.99f);
        }
    }

    /// <summary>
    /// Buy 75 bucks at $9.99
    /// Dollars=75, Dollar Price=$9.99
    /// </summary>
    public static void Buy75Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v75", 7.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v75", 9.99f);
        }
    }

    /// <summary>
    /// Buy 30 dollars at $4.99
    /// Dollars=30, Dollar Price=$4.99
    /// </summary>
    public static void Buy30Bucks(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v30", 3.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v30", 4.99f);
        }
    }

    /// <summary>
    /// Buy 10 dollars at $1.99: Dollars=10, Dollar Price=$1.99"
    /// </summary>
    public static void Buy10Bucks()
    {
        // Only a regular SKU exists for this pack, so it takes no sale flag.
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v10", 1.99f);
    }

    // Tokens
    /// <summary>
    /// Buy 35 tokens at $9.99
    /// Tokens=35, Token Price=$9.99
    /// </summary>
    public static void Buy35Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v35", 7.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v35", 9.99f);
        }
    }

    /// <summary>
    /// Buy 15 tokens at $4.99
    /// Tokens=15, Token Price=$4.99
    /// </summary>
    public static void Buy15Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v15", 3.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v15", 4.99f);
        }
    }

    /// <summary>
    /// Buy 100 Spin Tokens at $19.99
    /// Tokens=100, Spin Token Price=$19.99
    /// </summary>
    public static void Buy100Tokens(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v100", 15.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v100", 19.99f);
        }
    }

    /// <summary>
    /// Buy Bronze key for $4.99 UI label
    /// </summary>
    public static void BuyBronzeKey()
    {
        // PurchaseComplete handles this SKU through the quest card rather than an Add method.
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.bronzekey_d0_v1", 4.99f);
    }

    // Potions
    /// <summary>
    /// Buy 15 Potions at $4.99:  (Potions=15, Potions Price=$4.99)
    /// </summary>
    public static void Buy15Potions(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.potions_d20_v15", 3.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v15", 4.99f);
        }
    }

    /// <summary>
    /// Buy 4 Potions at $1.99:  (Potions=4, Potions Price=$1.99)
    /// </summary>
    public static void Buy4Potions()
    {
        // Only a regular SKU exists for this pack, so it takes no sale flag.
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v4", 1.99f);
    }

    /// <summary>
    /// Buy 1 Potions at $0.99:  (Potions=1, Potions Price=$0.99)
    /// </summary>
    public static void Buy1Potions()
    {
        // Sets the potion UI as the sender and reports a bank open itself, as OnOpen does when the
        // shop opens, before starting the purchase.
        cUI.sender = cUI.UI.potion;
        cAnalyticsInterface.BankOpen();
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v1", 0.99f);
    }

    // GoldeBars
    /// <summary>
    /// Buy 1200 Gold Bars at $19.99
    /// Gold Bars=1200, Gold Bar Price=$19.99
    /// </summary>
    public static void Buy1200GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v1200", 15.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v1200", 19.99f);
        }
    }

    /// <summary>
    /// Buy 500 Gold Bars at $9.99
    /// Gold Bars=500, Gold Bar Price=$9.99
    /// </summary>
    public static void Buy500GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v500", 7.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v500", 9.99f);
        }
    }

    /// <summary>
    /// Buy 200 Gold Bars at $4.99
    /// Gold Bars=200, Gold Bar Price=$4.99
    /// </summary>
    public static void Buy200GoldeBars(bool isSale)
    {
        if (isSale)
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v200", 3.99f);
        }
        else
        {
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v200", 4.99f);
        }
    }

    /// <summary>
    /// Buy the bundle item
    /// </summary>
    public static void BuyIBundle()
    {
        // Requires the two items SetBundlesData chose. They are copied into new objects and stored
        // in gSimulation.bundleItemsInBuyQueue, so PurchaseCompletIBundle awards exactly what was
        // shown even if bundleItems is rebuilt before the store answers.
        if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
        {
            mBundleItems[] quantityBuyItemsLst = new mBundleItems[2];
            quantityBuyItemsLst[0] = new mBundleItems();
            quantityBuyItemsLst[0].itemType = bundleItems[0].itemType;
            quantityBuyItemsLst[0].value = bundleItems[0].value;

            quantityBuyItemsLst[1] = new mBundleItems();
            quantityBuyItemsLst[1].itemType = bundleItems[1].itemType;
            quantityBuyItemsLst[1].value = bundleItems[1].value;

            gSimulation.bundleItemsInBuyQueue = quantityBuyItemsLst;
            Purchase("com.lorrevex.casino.dozer.coin.pusher.google.ibundle", 4.99f);
        }
        else
        {
            // Without two items, no purchase starts: both bundles are hidden and the layout
            // switches to the one without the bundle row.
            isBundleEnabled = false;
            NGUITools.SetActive(refs.iBundle, false);
            NGUITools.SetActive(refs.eBundle, false);
            AdjustScrollAndPrices();
        }
    }

    /// <summary>
    /// Buy 12 Value bundle at $9.99
    /// Price=$9.99
    /// </summary>
    public static void BuyEBundle()
    {
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.ebundle", 9.99f);
    }

    /// <summary>
    /// Buy the bundle at $19.99
    /// Price=$19.99
    /// </summary>
    public static void BuyBBundle()
    {
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.bbundle", 19.99f);
    }

    /// <summary>
    /// Buy starter bundle item
    /// </summary>
    public static void BuyStarterBundle()
    {
        // The analytics event is sent when the purchase starts, before the store reports any
        // result.
        cAnalyticsInterface.StarterBundlePurchased();
        Purchase("com.lorrevex.casino.dozer.coin.pusher.google.starterpack", 9.99f);
    }    

    /// <summary>
    /// Function which checks the Bundle type and return it
    /// </summary>
    /// <returns>Array of bundle items</returns>
    public static mBundleItems[] GetBundleType()
    {
        // Picks the first two item types whose balance is at or below a threshold. Types are
        // checked in the order potions, bucks, tokens, gold bars, first against row 0 of
        // itemsCheckValueLst and then against the larger row 1, and each pick gets its value from
        // itemsValueLst. checkbox holds the last picked index, so the second item always differs
        // from the first. With 3 potions, 50 bucks, 0 tokens and 500 gold bars, row 0 picks tokens
        // (0 <= 0, value 8) and row 1 picks potions (3 <= 5, value 3).
        int checkbox = -1;
        int coutnCheckbox = 0;
        // The order of these balances must match the columns of itemsCheckValueLst, the entries of
        // itemsValueLst and the type array below.
        int[] cheboxLst = { cMasterPrefs.Instance.InstantKarmaCount, cMasterPrefs.Instance.Dollars, 
                              cMasterPrefs.Instance.SpinTokens, cMasterPrefs.Instance.GoldBars };

        mBundleItems.ItemType[] type = { mBundleItems.ItemType.potion, mBundleItems.ItemType.bucks, 
                                         mBundleItems.ItemType.spinToken, mBundleItems.ItemType.goldBars };

        mBundleItems[] lstsBundleItems = new mBundleItems[2];
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < cheboxLst.Length; j++)
            {
                if ((cheboxLst[j] <= itemsCheckValueLst[i, j]) && (checkbox != j))
                {
                    coutnCheckbox++;
                    checkbox = j;
                    lstsBundleItems[coutnCheckbox - 1] = new mBundleItems();
                    lstsBundleItems[coutnCheckbox - 1].itemType = type[j];
                    lstsBundleItems[coutnCheckbox - 1].value = itemsValueLst[j];
                    // Returns as soon as both slots are filled, skipping the rest of the scan.
                    if (coutnCheckbox == lstsBundleItems.Length)
                    {
                        return lstsBundleItems;
                    }
                }
            }
        }
        // Reached when both rows together match fewer than two types, for example when every
        // balance is above its row 1 threshold.
        return null;
    }

    /// <summary>
    /// Is today Saturday or Sunday
    /// </summary>
    private static bool IsWeekend
    {
        // Reads the device's local clock, so the weekend sale and the bundle choice follow the
        // player's own date and time setting.
        get { return System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday || 
                System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday; }
    }
    #endregion

    #endregion
}
