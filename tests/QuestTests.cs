/*
 * Runs the quest map and quest cards through TestGame, a scripted game driven by command strings
 * such as "open quest", "click X" and "wait N". Each test seeds cMasterPrefs through the TestGame
 * constructor and unlocks earlier cards with cQuestData. It then reads the scene back by object
 * name: which children are active, label texts, sprite names, positions and the current cUI
 * screen. Static game state such as cQuestCard fields, gSimulation.currentTier and
 * cMasterPrefs.Instance is set directly, and the tests read it back directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class QuestTests
	{
		/// <summary>
		/// Joins the names of the object's active direct children, in hierarchy order. For example
		/// it returns "number,completed,background" for a finished island. It returns null when no
		/// object has that name, and an empty string when no child is active.
		/// </summary>
		static string Shown(string name)
		{
			GameObject go = TestGame.Find(name);
			return go == null ? null : string.Join(",", go.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name));
		}

		static string CellLabel(int cellId, string child)
		{
			// Nothing here is null-checked, so a missing cell, child or UILabel throws instead of
			// failing an assertion.
			return TestGame.Find("Cell" + cellId).transform.Find(child).GetComponent<UILabel>().text;
		}

		/// <summary>Everything card 9's eleven cells need, held exactly.</summary>
		static void MeetCardNine(cMasterPrefs prefs)
		{
			// Each value below equals what one of card 9's cells needs. That is why claiming
			// spends every currency back to zero and why the shortfall test can subtract from
			// these figures.
			prefs.CurrentQuestCard = 9;
			prefs.IsOpeningQuestFirstTime = false;
			prefs.Diamonds = 1;
			prefs.InstantKarmaUsedCount = 1;
			prefs.GoldBars = 20;
			prefs.Dollars = 5;
			prefs.CoinScore = 100;
			prefs.SlotWinUsedCount = 1;
			prefs.SpinWheelUsedCount = 1;
			// The key "1_2_2" is the prize that the claim test later counts with
			// GetCountForPrizeWithColor(1, 2, 2).
			prefs.Prizes["1_2_2"] = 1;
			prefs.Prizes["1_5_2"] = 1;
			prefs.Upgrades["Chip_6"] = new mUpgradeState { upgradelevel = 1 };
			prefs.Upgrades["Karma_1"] = new mUpgradeState { upgradelevel = 1 };
		}

		[Fact]
		public void MapShowsIslandStatesArrowCounterAndTutorial()
		{
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 12; prefs.GoldBars = 0; prefs.Dollars = 0; });
			// Card 11 is fully unlocked and card 12 has only cell 0 unlocked. This should leave
			// island 11 completed, island 12 current and island 13 locked.
			for (int i = 0; i < gEconomy.questCardsList[11].questCells; i++)
				cQuestData.UnlockQuestCell(11, i);
			cQuestData.UnlockQuestCell(12, 0);

			game.Run("open quest");

			Assert.Equal("number,completed,background", Shown("Island11"));
			Assert.Equal("number,background,current", Shown("Island12"));
			Assert.Equal("lock", Shown("Island13"));
			Assert.Equal("1", TestGame.Label("countQuestReadylbl"));
			Assert.Equal(new Vector3(-1, 1, 1), TestGame.Find("CounterQuestReady").transform.localScale);
			Transform arrow = TestGame.Find("CurrentCellArrow").transform;
			Assert.Equal("PagesParent1", arrow.parent.name);
			// The current-cell arrow sits 45 units above the current island, within 3 decimal
			// places.
			Assert.Equal(TestGame.Find("Island12").transform.localPosition.y + 45f, arrow.localPosition.y, 3);
			Assert.Null(TestGame.Find("PageLock2"));
			Assert.NotNull(TestGame.Find("PageLock3"));
			Assert.NotNull(TestGame.Find("questTutorialDialog"));

			game.Run("click TutorialClose");
			Assert.Null(TestGame.Find("questTutorialDialog"));
			Assert.Null(TestGame.Find("blocker"));
			Assert.False(cMasterPrefs.Instance.IsOpeningQuestFirstTime);
		}

		[Fact]
		public void ScrollerAndArrowPutEachCardOnItsWorldPage()
		{
			// Each pair is {current card, expected world page}. Card 20 is on page 1, card 21 on
			// page 2, and cards 70 and 75 on page 6. The camera's spring target sits below the
			// page by 1.0 on page 1, 1.5 on page 2 and 1.7 on every other page.
			int[][] cases = { new[] { 20, 1 }, new[] { 21, 2 }, new[] { 70, 6 }, new[] { 75, 6 } };
			foreach (int[] c in cases)
			{
				TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = c[0]; prefs.IsOpeningQuestFirstTime = false; });
				game.Run("open quest");

				float pageY = cQuest.refs.PagesParent[c[1]].transform.position.y;
				float offset = c[1] == 1 ? -1.0f : c[1] == 2 ? -1.5f : -1.7f;
				Assert.Equal(pageY + offset, TestGame.Find("QuestCamera").GetComponent<SpringPosition>().target.y, 3);
				// Above card 70 no current-cell arrow exists at all.
				if (c[0] <= 70)
					Assert.Equal("PagesParent" + c[1], TestGame.Find("CurrentCellArrow").transform.parent.name);
				else
					Assert.Null(TestGame.Find("CurrentCellArrow"));
			}
		}

		[Fact]
		public void CurrentIslandOpensItsCardAndOtherIslandsOrDragsDoNot()
		{
			TestGame game = new TestGame(prefs => { MeetCardNine(prefs); prefs.GoldBars = 7; });
			// Island 8 is not the current island, so clicking it opens no card.
			game.Run("open quest", "click Island8");
			Assert.Null(TestGame.Find("QuestCard(Clone)"));
			// A drag on island 9 makes the next click ignored. An OnPress(false) message then
			// clears that state, so the third click opens the card.
			TestGame.Find("Island9").SendMessage("OnDrag", Vector2.zero);
			game.Run("click Island9");
			Assert.Null(TestGame.Find("QuestCard(Clone)"));
			TestGame.Find("Island9").SendMessage("OnPress", false);

			game.Run("click Island9");

			Assert.Equal("MISSION 9", TestGame.Label("header"));
			// The player holds 7 of the 20 gold bars cell 4 needs.
			Assert.Equal("7/20", CellLabel(4, "cost"));
			Assert.Equal("Collect Bars", CellLabel(4, "description"));
			Assert.NotNull(TestGame.Find("Cell5").transform.Find("tick").gameObject.activeSelf ? "tick" : null);
			Assert.Equal("img_icon_coin_6", TestGame.Find("Cell7").transform.Find("chipImage").GetComponent<UISprite>().spriteName);
			Assert.Equal("prize_jungle_2_2", TestGame.Find("Cell3").transform.Find("prizeImage").GetComponent<UISprite>().spriteName);
			Assert.NotNull(TestGame.Find("Cell11"));
			Assert.Null(TestGame.Find("Cell12"));
			// 860 is the background height expected for an eleven-cell card. Cell 12 does not
			// exist.
			Assert.Equal(860, TestGame.Find("questCardBg").GetComponent<UISprite>().height);
			Assert.Null(TestGame.Find("LockGroup"));

			eQuestIslandClick.LoadCard(eQuestIslandClick.QUESTCARDPREFAB, 10);
			Assert.NotNull(TestGame.Find("LockGroup"));
			eQuestIslandClick.LoadCard(eQuestIslandClick.QUESTCARDPREFAB, 11);
			Assert.Null(TestGame.Find("ClaimRewardGroup"));
			Assert.NotNull(TestGame.Find("PowerUpProgressBar"));
		}

		[Fact]
		public void EveryKarmaCellAsksForAKarmaTheLabHasOpenOnItsCard()
		{
			TestGame game = new TestGame(prefs => prefs.IsOpeningQuestFirstTime = false);
			// Cards are visited in ascending id, and every cell of a card is unlocked only after
			// that card's karma cells are checked. So each card is judged with exactly the earlier
			// cards completed.
			foreach (int questId in gEconomy.questCardsList.Keys.OrderBy(id => id))
			{
				foreach (mQuestCell cell in gEconomy.questCardsList[questId].cellsList.Where(c => c.type == gConstants.kKarmaUpgrade))
				{
					game.Run("open coinLab", "click TabKarma");
					Assert.True(TestGame.Find("SlotKarma" + cell.prizeId).GetComponent<pSlotReferences>().unlockStates.activeSelf, "card " + questId + ", karma " + cell.prizeId);
				}
				for (int i = 0; i < gEconomy.questCardsList[questId].questCells; i++)
					cQuestData.UnlockQuestCell(questId, i);
			}
		}

		[Fact]
		public void UnmetUpgradeCellShowsItsMissingStars()
		{
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 62; prefs.IsOpeningQuestFirstTime = false; });
			mQuestCell cell = gEconomy.questCardsList[62].cellsList.First(c => c.type == 4);
			// Cell objects are named from 1, so the list index is shifted by one.
			int cellId = gEconomy.questCardsList[62].cellsList.IndexOf(cell) + 1;
			Assert.Equal(3, cell.quantity);
			cUpgradesData.GetUpgrade(UpgradeType.Chip, cell.prizeId).upgradelevel = 1;

			game.Run("open quest", "click Island62");
			// With 3 required and the chip at level 1, the cell shows its stars3 group. Its first
			// star is blank and the other two are silver.
			Assert.Equal("stars3", Shown("Cell" + cellId).Split(',').Single(n => n.StartsWith("stars")));
			UISprite[] stars = TestGame.Find("stars3").GetComponentsInChildren<UISprite>();
			Assert.Equal(new[] { "", "silver_star_big", "silver_star_big" }, stars.Select(s => s.spriteName));

			game.Run("click Cell" + cellId, "wait 0.2");
			Assert.Equal("2", TestGame.Label("count"));
			Assert.Equal(new[] { "star", "silver_star_big", "silver_star_big" }, TestGame.Find("stars2").GetComponentsInChildren<UISprite>().Select(s => s.spriteName));
		}

		[Fact]
		public void UnmetCellsOpenTheirDialogWithTheShortfallAndCloseTheCard()
		{
			// The shortfalls against card 9's needs are: bars 20 − 5 = 15, bucks 5 − 2 = 3, coins
			// 100 − 40 = 60 and diamonds 1 − 0 = 1.
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 9; prefs.IsOpeningQuestFirstTime = false; prefs.GoldBars = 5; prefs.Dollars = 2; prefs.CoinScore = 40; });
			string[][] cases =
			{
				new[] { "Cell4", "goldBarsDialog", "countGoldBars", "15" },
				new[] { "Cell5", "bucksDialog", "countBucks", "3" },
				new[] { "Cell1", "diamondDialog", "countDiamonds", "1" },
				new[] { "Cell8", "CoinDialog", "countCoins", "60" },
				new[] { "Cell3", "prizesDialog", "count", "1" },
				new[] { "Cell7", "upgradesDialog", "upgradeName", "Portal Chip" },
				new[] { "Cell9", "slotDialog", null, null },
				new[] { "Cell11", "wheelDialog", null, null },
				new[] { "Cell2", "PotionDialog", null, null },
			};
			game.Run("open quest");
			foreach (string[] c in cases)
			{
				game.Run("click Island9", "click " + c[0]);
				Assert.NotNull(TestGame.Find(c[1]));
				Assert.NotNull(TestGame.Find("QuestCard(Clone)"));
				if (c[2] != null)
					Assert.Equal(c[3], TestGame.Label(c[2]));
				// The card is still open while the dialog shows, and it is gone 0.15 s later.
				game.Run("wait 0.15");
				Assert.Null(TestGame.Find("QuestCard(Clone)"));
				// The dialog is hidden so that the next case's Find cannot match the one left from
				// this case.
				TestGame.Find(c[1]).SetActive(false);
			}
			// The prize dialog keeps the sprite set when cell 3 was clicked, even though later
			// cases opened other dialogs.
			Assert.Equal("prize_jungle_2_2", GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>().prize_img.spriteName);
		}

		[Fact]
		public void DialogButtonsGoWhereTheirScriptsSay()
		{
			string[][] cases =
			{
				new[] { "Cell4", "GoldBarsOk", "shop" },
				new[] { "Cell3", "PrizesOk", "prizeCabinet" },
				new[] { "Cell7", "UpgradeNow", "coinLab" },
				new[] { "Cell9", "SlotOk", "slotMachine" },
				new[] { "Cell11", "WheelOk", "grandWheel" },
				new[] { "Cell2", "PotionOk", "mainMenu" },
			};
			foreach (string[] c in cases)
			{
				// Every dialog button except the potion one returns to the quest screen on close.
				// The potion button goes to the main menu with no redirect.
				TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 9; prefs.IsOpeningQuestFirstTime = false; prefs.GoldBars = 0; });
				game.Run("open quest", "click Island9", "click " + c[0], "wait 0.15", "click " + c[1]);
				Assert.Equal(c[2], cUI.activeId.ToString());
				Assert.Equal(c[2] == "mainMenu" ? cUI.UI.none : cUI.UI.quest, cUI.redirectOnCloseUI);
			}

			TestGame keys = new TestGame(prefs => { prefs.CurrentQuestCard = 9; prefs.IsOpeningQuestFirstTime = false; });
			// Card 9 is entered here without MeetCardNine or any coin setup. The buy-key button
			// then shows the error dialog, and CoinScore is checked to still be 0.
			keys.Run("open quest", "click Island9", "click Cell8", "wait 0.15", "click BuyKey");
			Assert.NotNull(TestGame.Find("errorDialog"));
			Assert.Equal(0, cMasterPrefs.Instance.CoinScore);
		}

		[Fact]
		public void ClaimRevealsEveryReadyCellSpendsAndCompletesTheCard()
		{
			using (LoopbackServer server = new LoopbackServer())
			{
				TestGame game = new TestGame(MeetCardNine);
				game.Run("open quest", "click Island9");
				Assert.NotNull(TestGame.Find("Claim"));

				game.Run("click Claim");

				cMasterPrefs prefs = cMasterPrefs.Instance;
				// Claiming takes exactly what MeetCardNine granted: 20 bars, 5 bucks, 1 diamond
				// and the 1_2_2 prize all fall to 0. The current card moves from 9 to 10.
				Assert.Equal(0, prefs.GoldBars);
				Assert.Equal(0, prefs.Dollars);
				Assert.Equal(0, prefs.Diamonds);
				Assert.Equal(0, cPrizeData.GetCountForPrizeWithColor(1, 2, 2));
				Assert.Equal(10, prefs.CurrentQuestCard);
				Assert.Equal(150, prefs.Coins);
				Assert.True(cQuestData.IsQuestCardRevealed(9));
				Assert.Contains("design:Quest:CardCompleted:9", GameAnalyticsSDK.GameAnalytics.events);
				Assert.NotNull(TestGame.Find("fireworks"));
				Assert.NotNull(TestGame.Find("miniFireWorks"));
				Assert.NotNull(TestGame.Find("Cell1").GetComponent<TweenTransform>());
				Assert.Contains(gConstants.achievementIds[gConstants.kUnlocker], Social.reportedAchievements);
				Assert.Contains(gConstants.achievementIds[gConstants.kFirstStep], Social.reportedAchievements);
				Assert.True(cPool.IsNeededPrizeAvailable());

				// The tick and the reward label appear only after the reveal has run for about a
				// second.
				game.Run("wait 1.1");
				Assert.NotNull(TestGame.Find("Cell1").transform.Find("tick").gameObject.activeSelf ? "tick" : null);
				Assert.Equal("You Won :        50", TestGame.Label("reward"));
			}
		}

		[Fact]
		public void PurchasedCellIsRevealedWithoutSpendingButDiamondsAlwaysAre()
		{
			TestGame game = new TestGame(MeetCardNine);
			game.Run("open quest", "click Island9");
			// RevealCell reads these static fields, so they are set before it is invoked through
			// reflection, because it is private.
			cQuestCard.isCellPurchased = true;
			cQuestCard.cellRevealedObj = TestGame.Find("Cell4");
			cQuestCard.cellRevealedId = 4;
			gSimulation.currentTier = 9;
			cMasterPrefs.Instance.GoldBars = 20;

			typeof(cQuestCard).GetMethod("RevealCell", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { 1 });
			// A purchased cell leaves the gold bars at 20, and the purchased flag is cleared after
			// the call.
			Assert.Equal(20, cMasterPrefs.Instance.GoldBars);
			Assert.False(cQuestCard.isCellPurchased);

			cQuestCard.isCellPurchased = true;
			cQuestCard.cellRevealedObj = TestGame.Find("Cell1");
			cQuestCard.cellRevealedId = 1;
			typeof(cQuestCard).GetMethod("RevealCell", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { 1 });
			// Even a purchased diamond cell takes the diamond, so the count falls from 1 to 0.
			Assert.Equal(0, cMasterPrefs.Instance.Diamonds);
		}

		[Fact]
		public void RevealedCardSetsTheKarmaOfItsTableAndTier()
		{
			TestGame game = new TestGame(prefs => { prefs.IsOpeningQuestFirstTime = false; });
			game.Run("open quest", "click Island1");
			// Each case is {table id, tier, expected karma}. The same tier gives different karmas
			// on tables 0 and 1, for example tier 1 gives Ice on table 0 but tier 11 gives Ground
			// on table 1.
			int[][] cases =
			{
				new[] { 0, 1, (int)KarmaType.Ice }, new[] { 0, 2, (int)KarmaType.Mad }, new[] { 0, 3, (int)KarmaType.Zoomb },
				new[] { 0, 4, (int)KarmaType.Zen }, new[] { 0, 30, (int)KarmaType.Ice },
				new[] { 1, 11, (int)KarmaType.Ground }, new[] { 1, 21, (int)KarmaType.Cossack }, new[] { 1, 31, (int)KarmaType.Tiki },
				new[] { 1, 71, (int)KarmaType.Baloon }, new[] { 1, 5, (int)KarmaType.Volcano },
			};
			foreach (int[] c in cases)
			{
				cMasterPrefs.Instance.TableId = c[0];
				gSimulation.currentTier = c[1];
				cQuestCard.RevealCard();
				Assert.Equal(c[2], cTableCurrentKarmas.GetKarmaTypeForTable(c[0]));
			}
		}

		[Fact]
		public void ClosingTheCardRefreshesTheMapAndClosingTheMapGoesToTheMainMenu()
		{
			TestGame game = new TestGame(MeetCardNine);
			game.Run("open quest", "click Island9", "click Claim", "wait 2.5", "click CloseCard");
			Assert.Equal(cUI.UI.quest, cUI.activeId);
			Assert.Null(TestGame.Find("questCardUI"));

			// After closing the card, the map refreshes only after a delay. Island 9 then shows as
			// completed, island 10 as current, and the scroller blocker is removed.
			game.Run("wait 1.3");
			Assert.Equal("number,completed,background", Shown("Island9"));
			Assert.Equal("number,background,current", Shown("Island10"));
			Assert.Null(TestGame.Find("scrollerBlocker"));

			game.Run("click CloseQuest");
			Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
		}
	}
}
