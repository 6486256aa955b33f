/*
 * Exercises the prize cabinet, the upcoming-prize dialog and the debug prize buttons through
 * TestGame. Each test builds a fresh game with preset prefs, runs host commands such as open,
 * click and wait, then checks scene objects found by name along with the static prize, prefs and
 * audio state. A prize is keyed by table, prize and color, and the same triple names both the
 * prefs entry (for example "1_4_2") and the cabinet's sell button ("Sell1_4_2"). Waits advance the
 * game clock so tweens and timed steps finish before the next check.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PrizeTests
	{
		/// <summary>
		/// Reads the count label under a cabinet sell button, so Count(1, 4, 2) returns the text of
		/// "Sell1_4_2"'s child "count".
		/// </summary>
		static string Count(int table, int prize, int color)
		{
			return TestGame.Find("Sell" + table + "_" + prize + "_" + color).transform.Find("count").GetComponent<UILabel>().text;
		}

		[Fact]
		public void CabinetOpensOnThePlayersTableAndTheArrowsSwapTables()
		{
			// Table 1 is the player's table, and the table 0 prize is checked too, so the counts
			// for both tables must be filled when the cabinet opens.
			TestGame game = new TestGame(prefs => { prefs.TableId = 1; prefs.Prizes["1_4_2"] = 3; prefs.Prizes["0_7_0"] = 1; });
			game.Run("open prizeCabinet");

			Assert.Equal("3", Count(1, 4, 2));
			Assert.Equal("1", Count(0, 7, 0));
			Assert.Equal("cabinet_bg_jungle", TestGame.Find("tableBackground").GetComponent<UISprite>().spriteName);
			// Opening on table 1 puts the scroll at -730 with the right arrow greyed out; the left
			// arrow then tweens it back to 0.
			Assert.Equal(-730f, TestGame.Find("HorizontalScroll").transform.localPosition.x);
			Assert.Equal("aero_inactive", TestGame.Find("ScrollRight").GetComponent<UIImageButton>().normalSprite);

			// The 0.4 second wait lets the scroll tween reach its end before the position and
			// sprites are read.
			game.Run("click ScrollLeft", "wait 0.4");

			Assert.Equal(0f, TestGame.Find("HorizontalScroll").transform.localPosition.x, 3);
			Assert.Equal("cabinet_bg_ocean", TestGame.Find("tableBackground").GetComponent<UISprite>().spriteName);
			Assert.Equal("aero_inactive", TestGame.Find("ScrollLeft").GetComponent<UIImageButton>().normalSprite);
			Assert.Equal("aero_active", TestGame.Find("ScrollRight").GetComponent<UIImageButton>().normalSprite);
			// The left arrow shows its inactive sprite on table 0, yet its collider stays enabled.
			Assert.True(TestGame.Find("ScrollLeft").GetComponent<BoxCollider>().enabled);
		}

		[Fact]
		public void SellingAPlainPrizePaysAndAnImportantOneAsksFirst()
		{
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 3; prefs.Prizes["0_4_1"] = 2; prefs.Prizes["1_1_2"] = 1; });
			// Selling one of two plain prizes leaves one, and the game expects coins to reach 120
			// and dollars 11.
			game.Run("open prizeCabinet", "click Sell0_4_1");
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(0, 4, 1));
			Assert.Equal(120, cMasterPrefs.Instance.Coins);
			Assert.Equal(11, cMasterPrefs.Instance.Dollars);
			// Coins float to the counter by tween, and the coin label is only checked after the
			// 0.4 second wait.
			Assert.NotNull(TestGame.Find("floatingCoins").GetComponent<iTween>());
			game.Run("wait 0.4");
			Assert.Equal("1", Count(0, 4, 1));
			Assert.Equal("120", TestGame.Label("coinsLbl"));

			cPrizeData.AddPrize(0, 1, 2);
			// After AddPrize, the cabinet is opened again so it rebuilds its buttons, and this
			// sale asks for confirmation first.
			game.Run("open prizeCabinet", "click Sell0_1_2");
			Assert.NotNull(TestGame.Find("confirmDialog"));
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(0, 1, 2));
			// Answering No closes the dialog and keeps the prize count at 1.
			game.Run("click No");
			Assert.Null(TestGame.Find("confirmDialog"));
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(0, 1, 2));

			// Confirming sells the prize, adding 5 coins (120 to 125) and dropping its count to 0.
			game.Run("click Sell0_1_2", "click Yes", "wait 0.4");
			Assert.Equal(0, cPrizeData.GetCountForPrizeWithColor(0, 1, 2));
			Assert.Equal(125, cMasterPrefs.Instance.Coins);
			Assert.Equal("0", Count(0, 1, 2));

			// With none left, clicking the sell button again pays nothing.
			game.Run("click Sell0_1_2");
			Assert.Equal(125, cMasterPrefs.Instance.Coins);
		}

		[Fact]
		public void UpcomingPrizeDialogSellsTheQuestPrizeForItsPrice()
		{
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 3; prefs.Dollars = 12; });
			game.Run("click NextPrizeButton");
			Assert.Equal("prize_1_0", TestGame.Find("topNonQuestPrizeSprite").GetComponent<UISprite>().spriteName);
			// At quest card 3 the quest prize costs 10, so 12 dollars leave 2 after buying.
			Assert.Equal("10", TestGame.Label("reqGoldBar"));
			Assert.NotNull(TestGame.Find("QuestPrizeBox(Clone)"));

			game.Run("click BuyQuestPrize");
			Assert.Equal(2, cMasterPrefs.Instance.Dollars);
			// Buying makes the quest prize (id 1, color 2) the next prize; after the 1.6 second
			// glow the box is gone and the next-prize sprite shows it.
			Assert.Equal(1, cNextBarPrize.GetNextPrize().prizeId);
			Assert.Equal(2, cNextBarPrize.GetNextPrize().prizeColor);
			Assert.NotNull(TestGame.Find("prizeGlow"));
			game.Run("wait 1.6");
			Assert.Null(TestGame.Find("QuestPrizeBox(Clone)"));
			Assert.Equal("prize_1_2", TestGame.Find("nextPrizeSprite").GetComponent<UISprite>().spriteName);

			game = new TestGame(prefs => { prefs.CurrentQuestCard = 3; prefs.Dollars = 2; });
			game.Run("click NextPrizeButton", "click BuyQuestPrize");
			Assert.Equal(2, cMasterPrefs.Instance.Dollars);
			// With 2 dollars against a price of 10, nothing is charged and the dialog shows 8
			// still required.
			Assert.Equal("8", TestGame.Label("required"));
			Assert.Equal("NEED MORE \nPARTY BUCKS", TestGame.Label("needMoreTitle"));
			game.Run("click BuyMore");
			// Buy More opens the shop and sets the main menu as the screen to return to when the
			// shop closes.
			Assert.Equal(cUI.UI.shop, cUI.activeId);
			Assert.Equal(cUI.UI.mainMenu, cUI.redirectOnCloseUI);
		}

		[Fact]
		public void QuestPrizePriceRisesByFiveEveryTenCards()
		{
			// Each pair is quest card and expected price: cards 1 to 10 cost 10, card 11 costs 15,
			// card 70 costs 40 (10 plus 6 steps of 5), and card 71 starts over at 10.
			int[][] cases = { new[] { 1, 10 }, new[] { 10, 10 }, new[] { 11, 15 }, new[] { 70, 40 }, new[] { 71, 10 } };
			foreach (int[] c in cases)
			{
				new TestGame(prefs => prefs.CurrentQuestCard = c[0]);
				// GetPrice is private, so it is called by reflection on the upcoming-prize dialog
				// found through the HUD dialog references.
				object price = typeof(cuUpcomingPrize).GetMethod("GetPrice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(TestGame.Find("HudDialogs").GetComponent<pHudDialogsReferences>().upcomingPrizeDialog.GetComponent<cuUpcomingPrize>(), null);
				Assert.Equal(c[1], price);
			}
		}

		[Fact]
		public void RandomChangeCostsThreeBucksAndRunsTenStepsWithTheirSounds()
		{
			TestGame game = new TestGame(prefs => prefs.Dollars = 5);
			game.Run("click NextPrizeButton", "click ChangeRandom");
			// The random change costs 3 (5 to 2) and disables its button while the animation runs.
			Assert.Equal(2, cMasterPrefs.Instance.Dollars);
			Assert.False(TestGame.Find("ChangeRandom").GetComponent<Collider>().enabled);

			// Steps land at growing gaps of 0.1, 0.1, 0.2, 0.3 and so on up to 0.9 seconds, each
			// playing the start sound once.
			float[] stepTimes = { 0.1f, 0.2f, 0.4f, 0.7f, 1.1f, 1.6f, 2.2f, 2.9f, 3.7f, 4.6f };
			float now = 0;
			for (int step = 0; step < stepTimes.Length; step++)
			{
				// Each round waits until 0.05 seconds before the step, checks that only the
				// earlier steps have sounded, then waits 0.1 to pass it. For step 1: 0.2 - 0.15 -
				// 0.05 gives a wait of 0.
				game.Run("wait " + (stepTimes[step] - now - 0.05f).ToString(System.Globalization.CultureInfo.InvariantCulture));
				Assert.Equal(step, TestGame.Played(cAudio.Sound.upcomingPrizeStart));
				game.Run("wait 0.1");
				now = stepTimes[step] + 0.05f;
			}
			Assert.Equal(10, TestGame.Played(cAudio.Sound.upcomingPrizeStart));
			// After the last step at 4.6 the clock stands at 4.65; the end sound has not played by
			// 6.45 but has by 6.55, and the button is enabled again.
			game.Run("wait 1.8");
			Assert.Equal(0, TestGame.Played(cAudio.Sound.upcomingPrizeEnd));
			game.Run("wait 0.1");
			Assert.Equal(1, TestGame.Played(cAudio.Sound.upcomingPrizeEnd));
			Assert.True(TestGame.Find("ChangeRandom").GetComponent<Collider>().enabled);

			// Only 2 dollars remain against the cost of 3, so the dialog shows 1 required.
			game.Run("click ChangeRandom");
			Assert.Equal("1", TestGame.Label("required"));
		}

		[Fact]
		public void ClosingTheDialogCancelsTheAnimationsPendingSteps()
		{
			TestGame game = new TestGame();
			// By 0.5 seconds the steps at 0.1, 0.2 and 0.4 have played; closing the dialog stops
			// the rest, and the end sound never plays.
			game.Run("click NextPrizeButton", "click ChangeRandom", "wait 0.5", "click CloseUpcoming", "wait 8");

			Assert.Equal(3, TestGame.Played(cAudio.Sound.upcomingPrizeStart));
			Assert.Equal(0, TestGame.Played(cAudio.Sound.upcomingPrizeEnd));
			Assert.Null(TestGame.Find("upcomingPrizeDialog"));
		}

		[Fact]
		public void ImportantNextPrizeSwitchesTheDialogToTheQuestLayout()
		{
			// When the next prize is already the quest prize, the dialog swaps to the quest layout
			// and its buy button is disabled.
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 3; prefs.NextPrize = new mNextPrize { prizeId = 1, prizeColor = 2 }; });
			game.Run("click NextPrizeButton");

			Assert.NotNull(TestGame.Find("topQuestPrize"));
			Assert.Null(TestGame.Find("topNonQuestPrize"));
			Assert.NotNull(TestGame.Find("alreadyQuestPrize"));
			Assert.NotNull(TestGame.Find("BuyQuestPrizeDisabled"));
			Assert.Equal("prize_1_2", TestGame.Find("topQuestPrizeSprite").GetComponent<UISprite>().spriteName);
		}

		[Fact]
		public void DebugButtonsGrantPrizesEmptyTheBarAndSetTheKarma()
		{
			TestGame game = new TestGame(prefs => { prefs.TableId = 1; prefs.PrizeDropperCoins = 15; });
			// The prize bar fill is expected to equal PrizeDropperCoins divided by 22.
			Assert.Equal(15f / 22f, TestGame.Find("prizeBar").GetComponent<UISprite>().fillAmount, 3);

			game.Run("click PrizePenguin", "click PrizePuppy");
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(1, 5, 2));
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(1, 2, 0));
			Assert.Contains("5_1:1", TestGame.Label("PlayerEditor"));

			// Resetting the bar zeroes the coins and the fill, and SetKarma7 gives table 1 karma
			// type 7.
			game.Run("click ResetPrizeBar", "click SetKarma7");
			Assert.Equal(0, cMasterPrefs.Instance.PrizeDropperCoins);
			Assert.Equal(7, cTableCurrentKarmas.GetKarmaTypeForTable(1));
			Assert.Equal(0f, TestGame.Find("prizeBar").GetComponent<UISprite>().fillAmount);
		}
	}
}
