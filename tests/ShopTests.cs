/*
 * Exercises the shop, the free shop, purchase outcomes, the out-of-coins options, the fairy video
 * bonus and the rate-us prompt through TestGame. Each test resets the game, sets prefs and static
 * sale or ad flags, runs host commands, then reads labels, scene objects, tab items, analytics
 * events and the saved prefs.json. Purchases go through the shop manager. A plain buy click in the
 * host is answered as failed, while CompletePurchase with a product id credits it. The sale and
 * bundle checks depend on cSaleSettings.isWeekendSale and the event sale window. Several checks
 * read the system clock, so bundle and video timing tests follow the real date.
 */
using System;
using System.IO;
using System.Linq;
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ShopTests
	{
		/// <summary>
		/// Each product id is this prefix plus a family, two numbers and an optional value, such as
		/// "coins_d0_v300".
		/// </summary>
		const string Pid = "com.lorrevex.casino.dozer.coin.pusher.google.";

		/// <summary>
		/// Read from the system clock, so which bundle the shop shows depends on the day the test
		/// runs.
		/// </summary>
		static bool IsWeekend
		{
			get { return DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday; }
		}

		/// <summary>
		/// The five tab arrays in a fixed order (coins, bucks, potions, tokens, gold bars), so all
		/// items can be checked together.
		/// </summary>
		static mShopItem[][] Tabs()
		{
			return new[] { cShop.refs.coinsTabs, cShop.refs.bucksTabs, cShop.refs.potionsTabs, cShop.refs.TokensTabs, cShop.refs.goldBarsTabs };
		}

		[Fact]
		public void OpeningTheShopShowsBalancesPricesAndTheBundle()
		{
			TestGame game = new TestGame(prefs => { prefs.Coins = 321; prefs.InstantKarmaCount = 0; prefs.Dollars = 8; prefs.SpinTokens = 9; prefs.GoldBars = 99; });
			// Set after the constructor because the constructor copies the weekend flag from the
			// general settings.
			cSaleSettings.isWeekendSale = 0;

			game.Run("open shop");

			Assert.Equal("321", TestGame.Label("lblCoins"));
			Assert.Equal("0", TestGame.Label("lblPotion"));
			Assert.Equal("$4.99", TestGame.Find("Buycoins300").transform.Find("price").GetComponent<UILabel>().text);
			Assert.Equal("20% Extra", TestGame.Find("Buycoins300").transform.Find("extra").GetComponent<UILabel>().text);
			Assert.Equal("50% Extra", TestGame.Find("Buybucks75").transform.Find("extra").GetComponent<UILabel>().text);
			Assert.Null(TestGame.Find("saleBanner"));
			// Weekends show the e-bundle with 300 coins; weekdays show the i-bundle, whose second
			// item is 3 potions and whose third is bucks.
			if (IsWeekend)
			{
				Assert.NotNull(TestGame.Find("eBundle"));
				Assert.Equal("300", TestGame.Label("eBundleItemLblCoins"));
			}
			else
			{
				Assert.NotNull(TestGame.Find("iBundle"));
				Assert.Equal("3", TestGame.Label("iBundleItemLbl2"));
				Assert.Equal("potion_bottom", TestGame.Find("iBundleItemImg2").GetComponent<UISprite>().spriteName);
				Assert.Equal("bottom_buck_icon", TestGame.Find("iBundleItemImg3").GetComponent<UISprite>().spriteName);
			}
		}

		[Fact]
		public void SaleGoesOnAllTabsForAnEventAloneAndOnHalvesOnWeekendRules()
		{
			TestGame game = new TestGame();
			cSaleSettings.isWeekendSale = 0;
			game.Run("open shop");
			Assert.DoesNotContain(Tabs().SelectMany(t => t), item => item.isSaleEnabled);

			// The event window opens one minute ago and runs an hour ahead, and on its own it puts
			// every item on every tab on sale, taking the 300-coin pack from $4.99 to $3.99.
			TestGame.SetEventSale(true);
			game.Run("open shop");
			Assert.All(Tabs().SelectMany(t => t), item => Assert.True(item.isSaleEnabled && item.buyBtnValues.isSale));
			Assert.Equal("$3.99", TestGame.Find("Buycoins300").transform.Find("price").GetComponent<UILabel>().text);
			Assert.NotNull(TestGame.Find("Buycoins300").transform.Find("saleBanner").gameObject.activeSelf ? "shown" : null);

			// With the weekend flag on, a player who has not paid gets sales on the later coin and
			// bucks items.
			cSaleSettings.isWeekendSale = 1;
			game.Run("open shop");
			Assert.Equal(new[] { false, false, true, true, true }, cShop.refs.coinsTabs.Select(i => i.isSaleEnabled));
			Assert.Equal(new[] { false, false, true, true }, cShop.refs.bucksTabs.Select(i => i.isSaleEnabled));

			// Once the paid-user event has been sent, the sale moves to the first items of each
			// tab instead.
			cMasterPrefs.Instance.PaidUserEventSent = true;
			game.Run("open shop");
			Assert.Equal(new[] { true, true, false, false, false }, cShop.refs.coinsTabs.Select(i => i.isSaleEnabled));
			Assert.Equal(new[] { true, true, true, false }, cShop.refs.bucksTabs.Select(i => i.isSaleEnabled));
			Assert.Equal(new[] { true, false, false }, cShop.refs.potionsTabs.Select(i => i.isSaleEnabled));
		}

		[Fact]
		public void BundlePicksTheTwoLowestBalancesOrNone()
		{
			// With 0 potions and 0 tokens the bundle holds 3 potions and 8 spin tokens.
			new TestGame(prefs => { prefs.InstantKarmaCount = 0; prefs.Dollars = 50; prefs.SpinTokens = 0; prefs.GoldBars = 500; });
			mBundleItems[] picked = cShop.GetBundleType();
			Assert.Equal(new[] { mBundleItems.ItemType.potion, mBundleItems.ItemType.spinToken }, picked.Select(i => i.itemType));
			Assert.Equal(new[] { 3, 8 }, picked.Select(i => i.value));

			// At 4 potions and 4 tokens, with 50 bucks and 500 gold bars, the second item becomes
			// bucks.
			cMasterPrefs.Instance.InstantKarmaCount = 4;
			cMasterPrefs.Instance.SpinTokens = 4;
			Assert.Equal(new[] { mBundleItems.ItemType.potion, mBundleItems.ItemType.bucks }, cShop.GetBundleType().Select(i => i.itemType));

			// At 10 potions and 10 tokens no bundle is offered, and GetBundleType returns null.
			cMasterPrefs.Instance.InstantKarmaCount = 10;
			cMasterPrefs.Instance.SpinTokens = 10;
			Assert.Null(cShop.GetBundleType());
		}

		[Fact]
		public void TabButtonTweensTheViewToItsTab()
		{
			TestGame game = new TestGame();
			game.Run("open shop");
			float tabY = cShop.refs.tabTitles[(int)ShopCameraSnapTabs.snapGoldBar].transform.position.y;
			// The camera's target offset from the tab title depends on whether the bundle row is
			// shown.
			float offset = cShop.isBundleEnabled ? -0.56f : -0.72f;

			game.Run("click TabGoldBars", "wait 0.25");
			TweenPosition tween = TestGame.Find("DragCamera").GetComponent<TweenPosition>();
			Assert.True(tween.enabled);
			// The tween is still running at 0.25 seconds and has stopped by 0.55, leaving the
			// camera at the tab's height plus the offset.
			game.Run("wait 0.3");

			Assert.False(tween.enabled);
			Assert.Equal(tabY + offset, TestGame.Find("DragCamera").transform.position.y, 3);
		}

		[Fact]
		public void BuyButtonIsAnsweredUnpaidAndCreditsNothing()
		{
			TestGame game = new TestGame();
			game.Run("open shop");

			// The returned text is everything the two commands printed, including the HUD dialog
			// listing.
			string shown = game.Run("click Buycoins300", "show HudDialogs");

			Assert.Contains("errorDialog", shown);
			Assert.DoesNotContain("waiter", shown);
			// A failed buy leaves the 100 starting coins and the purchase count alone, and logs an
			// IAPFailed design event with the product id.
			Assert.Equal(100, cMasterPrefs.Instance.Coins);
			Assert.Equal(0, cMasterPrefs.Instance.TotalIAPCount);
			Assert.Contains("design:Bank:IAPFailed:" + Pid + "coins_d0_v300", GameAnalytics.events);

			// Dismissing the error removes both the dialog and the input blocker.
			game.Run("click errorDialogOk");
			Assert.Null(TestGame.Find("errorDialog"));
			Assert.Null(TestGame.Find("blocker"));
		}

		[Fact]
		public void FailureWithErrorCodeThreeAsksForTheGoogleLogin()
		{
			TestGame game = new TestGame();
			game.Run("open shop");

			// Error code 3 brings up the login dialog in place of the error dialog.
			cShop.PurchaseFailed(new MSShopTranResult { productId = Pid + "coins_d0_v50", errorCode = 3 });

			Assert.NotNull(TestGame.Find("googleLoginDialog"));
			Assert.Null(TestGame.Find("errorDialog"));
		}

		[Fact]
		public void CompletedPurchaseCreditsCountsSavesAndReports()
		{
			// The loopback server records the report request, and the using block stops it after
			// the test.
			using (LoopbackServer server = new LoopbackServer())
			{
				TestGame game = new TestGame(prefs => { prefs.InstantKarmaCount = 0; prefs.SpinTokens = 0; });
				game.Run("open shop", "click Buycoins4000");

				MSShopManager.CompletePurchase(Pid + "coins_d0_v4000", "receipt", "signature");

				cMasterPrefs prefs = cMasterPrefs.Instance;
				// 4000 bought coins on top of the starting 100 gives 4100, and the pack also adds
				// 5 potions to the empty potion count.
				Assert.Equal(4100, prefs.Coins);
				Assert.Equal(5, prefs.InstantKarmaCount);
				Assert.Equal(75, prefs.GoldBars);
				Assert.Equal(4000, prefs.IapCoinsCount);
				Assert.Equal(50, prefs.IapCoinsPrice);
				Assert.Equal(50, prefs.TotalIAPCount);
				Assert.True(prefs.PaidUserEventSent);
				Assert.Equal("4100", TestGame.Label("lblCoins"));
				// The credit is written to prefs.json in the save folder straight away, without a
				// quit.
				Assert.Contains("\"Coins\":4100", File.ReadAllText(Path.Combine(game.SaveFolder, "prefs.json")));
				Assert.Contains(GameAnalytics.events, e => e.StartsWith("business:Bank:IAPSuccess:" + Pid + "coins_d0_v4000"));
				// The report request carries the product id in its URL-escaped form.
				Assert.NotNull(server.WaitFor("pid=" + Uri.EscapeDataString(Pid + "coins_d0_v4000")));
			}
		}

		[Fact]
		public void EachProductFamilyIsCreditedOnce()
		{
			TestGame game = new TestGame(prefs => { prefs.Coins = 0; prefs.Dollars = 0; prefs.GoldBars = 0; prefs.SpinTokens = 0; prefs.InstantKarmaCount = 0; });
			game.Run("open shop");
			cMasterPrefs prefs = cMasterPrefs.Instance;

			MSShopManager.CompletePurchase(Pid + "partybucks_d20_v75", "", "");
			Assert.Equal(75, prefs.Dollars);
			MSShopManager.CompletePurchase(Pid + "spintokens_d0_v35", "", "");
			Assert.Equal(35, prefs.SpinTokens);
			MSShopManager.CompletePurchase(Pid + "potions_d0_v4", "", "");
			Assert.Equal(4, prefs.InstantKarmaCount);
			MSShopManager.CompletePurchase(Pid + "gbars_d20_v500", "", "");
			Assert.Equal(500, prefs.GoldBars);
			MSShopManager.CompletePurchase(Pid + "ebundle", "", "");
			// The e-bundle adds 300 coins, 30 bucks (75 to 105), 15 tokens (35 to 50) and 6
			// potions (4 to 10).
			Assert.Equal(new[] { 300, 105, 50, 10 }, new[] { prefs.Coins, prefs.Dollars, prefs.SpinTokens, prefs.InstantKarmaCount });
			MSShopManager.CompletePurchase(Pid + "starterpack", "", "");
			// The starter pack adds 600 coins, 50 bucks, 30 tokens, 12 potions and 300 gold bars.
			Assert.Equal(new[] { 900, 155, 80, 22, 800 }, new[] { prefs.Coins, prefs.Dollars, prefs.SpinTokens, prefs.InstantKarmaCount, prefs.GoldBars });
			Assert.Equal(10 + 10 + 2 + 10, prefs.TotalIAPCount);
		}

		[Fact]
		public void FreeShopOpensAndClosesBackToTheShopOrTheMainMenu()
		{
			TestGame game = new TestGame();
			// The free shop replaces the shop's scroll view and swaps the title sprite.
			game.Run("open shop", "click OpenFreeShop");
			Assert.NotNull(TestGame.Find("FreeShopReferences"));
			Assert.Null(TestGame.Find("scrollUI"));
			Assert.Equal("Free_shop_title", TestGame.Find("title").GetComponent<UISprite>().spriteName);

			game.Run("click CloseShop");
			Assert.Equal(cUI.UI.shop, cUI.activeId);
			Assert.NotNull(TestGame.Find("scrollUI"));
			Assert.Null(TestGame.Find("FreeShopReferences"));

			// Opened from the main menu's event sale box, the free shop closes back to the main
			// menu rather than to the shop.
			game.Run("open mainMenu", "click EventSaleBox");
			Assert.Equal(cUI.UI.shop, cUI.activeId);
			Assert.NotNull(TestGame.Find("FreeShopReferences"));
			game.Run("click CloseShop");
			Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		}

		[Fact]
		public void WatchedVideoCreditsItsRewardAndAPotionVideoWaitsTwoDays()
		{
			// The potion video stamp is set 47 hours back, one short of the 48 hours checked
			// below.
			TestGame game = new TestGame(prefs => prefs.VideoForPotionTimeStamp = cUtils.ConvertFromTimeToUnix(DateTime.Now) - 47 * 3600);
			game.Run("open shop", "click OpenFreeShop", "click WatchBucks");
			Assert.Equal(12, cMasterPrefs.Instance.Dollars);
			Assert.Equal("12", TestGame.Label("lblBucks"));

			// At 47 hours the potion video is refused: potions stay at 3 and the no-video dialog
			// opens.
			game.Run("click WatchPotions");
			Assert.Equal(3, cMasterPrefs.Instance.InstantKarmaCount);
			Assert.NotNull(TestGame.Find("noVideoDialog"));
			game.Run("click NoVideoOk");
			Assert.Null(TestGame.Find("noVideoDialog"));
			Assert.Null(TestGame.Find("FreeShopReferences").transform.Find("blocker").gameObject.activeSelf ? "shown" : null);

			// Moving the stamp 2 more hours back (49 hours) allows the video, which adds a potion
			// and resets the stamp to now.
			cMasterPrefs.Instance.VideoForPotionTimeStamp -= 2 * 3600;
			game.Run("click WatchPotions");
			Assert.Equal(4, cMasterPrefs.Instance.InstantKarmaCount);
			Assert.True(cUtils.ConvertFromTimeToUnix(DateTime.Now) - cMasterPrefs.Instance.VideoForPotionTimeStamp < 60);
		}

		[Fact]
		public void WithoutAVideoTheFreeShopShowsItsDefaultBanner()
		{
			TestGame game = new TestGame();
			// Without ad fill, the free shop shows its default banner and no video offers.
			UnityEngine.Advertisements.Advertisement.hasFill = false;

			game.Run("open shop", "click OpenFreeShop");

			Assert.NotNull(TestGame.Find("freeShopDefaultBanner"));
			Assert.Null(TestGame.Find("videoOffers"));
		}

		[Fact]
		public void ClosingTheShopGoesToItsRedirectOrTheMainMenu()
		{
			TestGame game = new TestGame();
			cUI.redirectOnCloseUI = cUI.UI.prizeCabinet;
			game.Run("open shop", "click CloseShop");
			Assert.Equal(cUI.UI.prizeCabinet, cUI.activeId);

			// The redirect is used only once, so the second close goes to the main menu.
			game.Run("open shop", "click CloseShop");
			Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		}

		[Fact]
		public void NeedMoreCoinsShowsOneOptionByPriority()
		{
			TestGame game = new TestGame(prefs => { prefs.Coins = 5; prefs.SpinTokens = 1; prefs.GoldBars = 10; });
			// Lists the out-of-coins options that are present, so each check expects exactly one.
			Func<string> shown = () => string.Join(",", new[] { "VideoOption", "WheelOption", "SlotOption", "BuyCoinsOption" }.Where(n => TestGame.Find(n) != null));

			game.Run("open outOfCoins");
			Assert.Equal("VideoOption", shown());

			// Without ad fill, 1 spin token brings the wheel option; with no tokens, 10 gold bars
			// bring the slot option, and 9 bring the buy option.
			UnityEngine.Advertisements.Advertisement.hasFill = false;
			game.Run("open outOfCoins");
			Assert.Equal("WheelOption", shown());
			cMasterPrefs.Instance.SpinTokens = 0;
			game.Run("open outOfCoins");
			Assert.Equal("SlotOption", shown());
			cMasterPrefs.Instance.GoldBars = 9;
			game.Run("open outOfCoins");
			Assert.Equal("BuyCoinsOption", shown());
			// At 0 coins the video option is shown again, even with no ad fill.
			cMasterPrefs.Instance.Coins = 0;
			game.Run("open outOfCoins");
			Assert.Equal("VideoOption", shown());
		}

		[Fact]
		public void FairyVideoCreditsTheStatedBonusAndOffersNoPotionWithinTwoDaysOfAPotionVideo()
		{
			TestGame game = new TestGame();
			// A fixed seed makes the fairy's offers repeat from run to run.
			UnityEngine.Random.InitState(7);
			// Reopens the fairy up to 40 times until the wanted bonus text shows, then returns the
			// text last shown.
			Func<string, string> offerUntil = bonus =>
			{
				for (int i = 0; i < 40 && TestGame.Label("RewardText") != bonus; i++)
					game.Run("click FairyClose", "click Fairy");
				return TestGame.Label("RewardText");
			};
			game.Run("click Fairy");
			Assert.Equal("the fairy bonus : 20 Coins", offerUntil("the fairy bonus : 20 Coins"));
			game.Run("click WatchFairyVideo");
			Assert.Null(TestGame.Find("AdsConfirmationDialog"));
			Assert.Equal("120", TestGame.Label("coinsLbl"));

			game.Run("click Fairy");
			Assert.Equal("the fairy bonus : 1 Potion", offerUntil("the fairy bonus : 1 Potion"));
			game.Run("click WatchFairyVideo");
			Assert.Equal("4", TestGame.Label("potionsLbl"));
			// Quitting saves the prefs, so the file then holds the 120 coins and 4 potions.
			Application.Quit();
			string saved = File.ReadAllText(Path.Combine(game.SaveFolder, "prefs.json"));
			Assert.Contains("\"Coins\":120", saved);
			Assert.Contains("\"InstantKarmaCount\":4", saved);

			// Right after a potion video, 40 offers in a row never include the potion bonus.
			game.Run("click Fairy");
			for (int i = 0; i < 40; i++)
			{
				Assert.StartsWith("the fairy bonus : ", TestGame.Label("RewardText"));
				Assert.NotEqual("the fairy bonus : 1 Potion", TestGame.Label("RewardText"));
				game.Run("click FairyClose", "click Fairy");
			}
		}

		[Fact]
		public void RateUsFairyShowsThreeSecondsAfterTheMenuOpensOnceItsRuleIsMet()
		{
			// Level 10 brings the rate-us fairy 3 seconds after the menu opens.
			TestGame game = new TestGame(prefs => prefs.Level = 10);
			Assert.Null(TestGame.Find("rateUsFairy"));
			game.Run("wait 3");
			Assert.NotNull(TestGame.Find("rateUsFairy"));

			// Starting a game raises the session number from 4 to 5, which also brings the fairy.
			game = new TestGame(prefs => prefs.SessionNumber = 4);
			game.Run("wait 3");
			Assert.Equal(5, cMasterPrefs.Instance.SessionNumber);
			Assert.NotNull(TestGame.Find("rateUsFairy"));

			// A player who answered never is not asked again, even at level 12.
			game = new TestGame(prefs => { prefs.Level = 12; prefs.AppReviewed = "never"; });
			game.Run("wait 3");
			Assert.Null(TestGame.Find("rateUsFairy"));
		}

		[Fact]
		public void RateUsAnswersAreSavedAndLaterAsksAgainFiveSessionsOn()
		{
			TestGame game = new TestGame(prefs => prefs.Level = 10);
			game.Run("wait 3", "click RateLater");
			Assert.Null(TestGame.Find("rateUsFairy"));
			// Each pass quits and restarts on the same save folder, and the fairy returns only at
			// session 6, five sessions after Later was chosen.
			for (int session = 2; session <= 6; session++)
			{
				Application.Quit();
				game = new TestGame(null, game.SaveFolder);
				game.Run("wait 3");
				Assert.Equal(session == 6, TestGame.Find("rateUsFairy") != null);
			}

			game.Run("click RateReviewed");
			Assert.Null(TestGame.Find("rateUsFairy"));
			Application.Quit();
			Assert.Contains("\"AppReviewed\":\"reviewed\"", File.ReadAllText(Path.Combine(game.SaveFolder, "prefs.json")));
			// After the reviewed answer is saved, a restarted game no longer shows the fairy.
			game = new TestGame(null, game.SaveFolder);
			game.Run("wait 3");
			Assert.Null(TestGame.Find("rateUsFairy"));
		}
	}
}
