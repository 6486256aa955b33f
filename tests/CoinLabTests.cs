/*
 * Tests of the coin lab screen. Each test builds a TestGame, seeds the player's prefs through a
 * callback, and drives the game with Run commands such as "open", "click" and "wait". It then
 * reads back which children are active, the label texts and the upgrade, prize and dollar state.
 * LabPlayer and Researching seed the prefs, while Shown and SlotLabel read the screen. Several
 * tests also change balances or back-date researchStartTicks between Run calls, which moves
 * research timing forward without a real wait.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CoinLabTests
	{
		/// <summary>A player past the lab's tutorial, with bucks and the recipe of chip 1 at level 0.</summary>
		static void LabPlayer(cMasterPrefs prefs)
		{
			prefs.Dollars = 50;
			// Both tutorial steps are marked here.
			// TutorialResearchTakesFiveSecondsAndCompletesItsStep marks only the first step and
			// expects five-second research timing, whereas a LabPlayer's level 0 research shows
			// 00:00:59.
			prefs.CompletedTutorialSteps.Add(TutorialSteps.tStepUpgradeStarted);
			prefs.CompletedTutorialSteps.Add(TutorialSteps.tStepUpgradeComplete);
			// These three prize keys are the ones later read back as GetCountForPrizeWithColor(1,
			// 1, 0) and (1, 3, 2), which research on chip 1 brings to 0.
			prefs.Prizes["1_1_0"] = 1;
			prefs.Prizes["1_2_1"] = 1;
			prefs.Prizes["1_3_2"] = 1;
		}

		static void Researching(cMasterPrefs prefs, string key, int level, double secondsAgo)
		{
			// slotState 1 with a back-dated start puts the upgrade into research. For example,
			// secondsAgo 100 sets researchStartTicks to DateTime.Now minus 100 s. PlayerStateTests
			// treats slotState 0 as idle.
			prefs.Upgrades[key] = new mUpgradeState { upgradelevel = level, slotState = 1, researchStartTicks = DateTime.Now.AddSeconds(-secondsAgo).Ticks };
		}

		static string Shown(string name)
		{
			GameObject go = TestGame.Find(name);
			// Gives null when no active object of that name is found, so callers can use
			// Assert.Null or Contains on the result.
			return go == null ? null : Shown(go.transform);
		}

		/// <summary>The active children's names; a slot's unlockStates is followed by its own.</summary>
		static string Shown(Transform parent)
		{
			// Counts only each child's own activeSelf, not whether it is active in the hierarchy.
			// The unlockStates child is expanded in place, so children "A" and "unlockStates"
			// holding "B" and "C" give "A,unlockStates,B,C".
			return string.Join(",", parent.Cast<Transform>().Where(t => t.gameObject.activeSelf)
				.Select(t => t.name == "unlockStates" ? t.name + "," + Shown(t) : t.name));
		}

		static string SlotLabel(string slot, string label)
		{
			// Transform.Find also reaches inactive labels. A missing slot or label throws
			// NullReferenceException instead of giving null.
			return TestGame.Find(slot).transform.Find("unlockStates/" + label).GetComponent<UILabel>().text;
		}

		[Fact]
		public void OpeningTheLabShowsEachSlotByItsState()
		{
			TestGame game = new TestGame(prefs =>
			{
				LabPlayer(prefs);
				// Chip 2 at level 10 with its default slot state is expected to show maxedOut and
				// ten levelStars.
				prefs.Upgrades["Chip_2"] = new mUpgradeState { upgradelevel = 10 };
				// Chip 3 is in research at level 1, started 100 s ago, so its slot is expected to
				// show the fill bar and a speed-up cost of 4.
				Researching(prefs, "Chip_3", 1, 100);
			});

			game.Run("open coinLab");

			// The Replace removes the label names that the unlockStates expansion adds. What
			// remains is the slot's own active children, including Research, Instant and Info
			// buttons, because chip 1's recipe is held.
			Assert.Equal("checks0,checks1,checks2,bgNeon,unlockStates,ResearchChip1,InstantChip1,InfoChip1", Shown("SlotChip1").Replace("lblName,lblLevel,lblInstantCost,", ""));
			Assert.Equal("3", SlotLabel("SlotChip1", "lblInstantCost"));
			Assert.Contains("maxedOut", Shown("SlotChip2"));
			Assert.Equal(10, Shown("SlotChip2").Split(',').Count(n => n.StartsWith("levelStars")));
			Assert.Contains("fillBarObj", Shown("SlotChip3"));
			Assert.Contains("SpeedUpChip3", Shown("SlotChip3"));
			Assert.Equal("4", SlotLabel("SlotChip3", "lblSpeedUpCost"));
			// No prize of chip 4's recipe is held, so the count reads 0 of 1 and bgNeon stays off.
			Assert.Equal("0/1", SlotLabel("SlotChip4", "lblCount1"));
			Assert.DoesNotContain("bgNeon", Shown("SlotChip4"));
			Assert.Equal("50", TestGame.Label("dollars"));

			// The wait lets the lab's timer tick. After it, the remaining time on chip 3 reads
			// under a minute and fillBarObj has five active children.
			game.Run("wait 1.1");
			Assert.StartsWith("00:00:", SlotLabel("SlotChip3", "lblTime"));
			Assert.Equal(5, Shown("fillBarObj").Split(',').Length);
		}

		/// <summary>
		/// The karma tab depends on quest progress, so every cell of quest cards 11 and 41 is
		/// unlocked first. The number of cells comes from questCells in the economy.
		/// </summary>
		[Fact]
		public void TabsSwitchToKarmaWithItsUnlocksAndToSpecials()
		{
			TestGame game = new TestGame(LabPlayer);
			foreach (int quest in new[] { 11, 41 })
				for (int i = 0; i < gEconomy.questCardsList[quest].questCells; i++)
					cQuestData.UnlockQuestCell(quest, i);

			game.Run("open coinLab", "click TabKarma");
			Assert.NotNull(TestGame.Find("SlotKarma1"));
			Assert.Null(TestGame.Find("SlotChip1"));
			Assert.Contains("unlockStates", Shown("SlotKarma2"));
			// Karma slot 2 shows its unlock states with no quest button, while slot 3 shows
			// btnQuest and no Instant button.
			Assert.DoesNotContain("btnQuest", Shown("SlotKarma2"));
			Assert.Contains("btnQuest", Shown("SlotKarma3"));
			Assert.Null(TestGame.Find("InstantKarma3"));
			Assert.Equal("Dice Roll", SlotLabel("SlotKarma2", "lblName"));
			Assert.Equal("Super\nDice Roll", TestGame.Label("karmaLabel_7"));
			Assert.Equal("karma_super_magic_pharaoh", TestGame.Find("karmaSprite_7").GetComponent<UISprite>().spriteName);
			Assert.Equal(Color.white, TestGame.Find("bg_karma").GetComponent<UISprite>().color);

			game.Run("click TabSpecials");
			// Only specials 1, 2 and 4 are active in the specials tab. Switching tabs also removes
			// the karma slots.
			Assert.Equal("SlotSpecial1,SlotSpecial2,SlotSpecial4", Shown("tab_special"));
			Assert.Null(TestGame.Find("SlotKarma1"));
		}

		[Fact]
		public void ResearchConsumesTheRecipeOrOpensTheNeedRecipeDialog()
		{
			TestGame game = new TestGame(LabPlayer);
			game.Run("open coinLab", "click ResearchChip2");
			// Chip 2's recipe is not held, so the click opens the need-recipe dialog and leaves
			// the state at 0 and the chip 1 prizes untouched.
			Assert.NotNull(TestGame.Find("DialogueBlockerRecepie"));
			Assert.Equal(0, cUpgradesData.GetUpgradeState(UpgradeType.Chip, 2));
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(1, 1, 0));
			game.Run("click NeedRecipeClose");

			game.Run("click ResearchChip1");

			// Starting chip 1 consumes its recipe prizes, sets the state to 1 and shows a timer
			// just under one minute.
			Assert.Equal(0, cPrizeData.GetCountForPrizeWithColor(1, 1, 0));
			Assert.Equal(0, cPrizeData.GetCountForPrizeWithColor(1, 3, 2));
			Assert.Equal(1, cUpgradesData.GetUpgradeState(UpgradeType.Chip, 1));
			Assert.Contains("fillBarObj", Shown("SlotChip1"));
			Assert.StartsWith("00:00:59", SlotLabel("SlotChip1", "lblTime"));
			Assert.Equal("Research started: Gold Bar Chip level 1", TestGame.Label("LabNotification"));
		}

		[Fact]
		public void ResearchFinishesOnTimeWhereverThePlayerIs()
		{
			// Research on chip 1 at level 0 started 30 s ago. After the first wait it is still
			// running, with state 1.
			TestGame game = new TestGame(prefs => { LabPlayer(prefs); Researching(prefs, "Chip_1", 0, 30); });
			game.Run("open coinLab", "wait 1.1");
			Assert.Equal(1, cUpgradesData.GetUpgradeState(UpgradeType.Chip, 1));

			game.Run("open mainMenu");
			// The start is moved to 59.5 s ago while the main menu is shown. The next wait then
			// takes it past 00:00:59, and the test expects it to complete off the lab screen.
			cUpgradesData.GetUpgrade(UpgradeType.Chip, 1).researchStartTicks = DateTime.Now.AddSeconds(-59.5).Ticks;
			game.Run("wait 1.1");

			Assert.Equal(1, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 1));
			Assert.Equal(0, cUpgradesData.GetUpgradeState(UpgradeType.Chip, 1));
			Assert.Equal("Research complete: Gold Bar Chip level 1", TestGame.Label("LabNotification"));
		}

		[Fact]
		public void TutorialResearchTakesFiveSecondsAndCompletesItsStep()
		{
			TestGame game = new TestGame(prefs =>
			{
				// Only the first tutorial step is done, so the research is on its tutorial timing.
				// It was started 3 s ago.
				prefs.CompletedTutorialSteps.Add(TutorialSteps.tStepUpgradeStarted);
				Researching(prefs, "Chip_1", 0, 3);
			});
			game.Run("open coinLab", "wait 1.1");
			Assert.Equal(1, cUpgradesData.GetUpgradeState(UpgradeType.Chip, 1));
			// About two seconds of the five remain here, and either rounding of the countdown is
			// accepted.
			Assert.Contains(TestGame.Label("TutorialUpgradeTimer"), new[] { "2s", "3s" });

			// Back-dated to 4.5 s, half a second short of five. After the following wait, the
			// level is expected to reach 1.
			cUpgradesData.GetUpgrade(UpgradeType.Chip, 1).researchStartTicks = DateTime.Now.AddSeconds(-4.5).Ticks;
			game.Run("wait 1.1");

			Assert.Equal(1, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 1));
			// A false result from IsTutorialStepInComplete means tStepUpgradeComplete is now done.
			Assert.False(cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete));
		}

		[Fact]
		public void SpecialResearchShowsOnItsShiftedSlot()
		{
			// The research on special 4 started 20 s ago. The test expects it on the slot named
			// SlotSpecial4, even though special 3 has no slot in the tab.
			TestGame game = new TestGame(prefs => { LabPlayer(prefs); Researching(prefs, "Special_4", 0, 20); });
			game.Run("open coinLab", "click TabSpecials", "wait 1.1");

			Assert.Contains("fillBarObj", Shown("SlotSpecial4"));
			// Between them, the fill bar and the speed-up button appear exactly twice in the
			// slot's list. lblTime starting with 00:00:3 means 30 to 39 s remain.
			Assert.Equal(2, Shown("SlotSpecial4").Split(',').Count(n => n == "fillBarObj" || n == "SpeedUpSpecial4"));
			Assert.StartsWith("00:00:3", SlotLabel("SlotSpecial4", "lblTime"));
			Assert.DoesNotContain("fillBarObj", Shown("SlotSpecial2"));
		}

		[Fact]
		public void SpeedUpAndInstantTakeTheirCostOrAskForBucks()
		{
			// Chip 5 is in research at level 2 and chip 6 is at level 10, the top that maxedOut
			// shows for chip 2.
			TestGame game = new TestGame(prefs => { LabPlayer(prefs); Researching(prefs, "Chip_5", 2, 10); prefs.Upgrades["Chip_6"] = new mUpgradeState { upgradelevel = 10 }; });
			game.Run("open coinLab", "click SpeedUpChip5");
			Assert.Equal(3, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 5));
			// The speed-up finished level 3 and cost 6 bucks, taking 50 to 44.
			Assert.Equal(44, cMasterPrefs.Instance.Dollars);

			game.Run("click InstantChip5");
			Assert.Equal(4, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 5));
			// The instant upgrade to level 4 cost 12, taking 44 to 32.
			Assert.Equal(32, cMasterPrefs.Instance.Dollars);
			Assert.Equal("Comet Chip upgraded to level 4", TestGame.Label("LabNotification"));

			// With 14 bucks the instant upgrade is refused. Nothing changes, the need-bucks dialog
			// opens and the scroller camera's event mask drops to 0.
			cMasterPrefs.Instance.Dollars = 14;
			game.Run("click InstantChip5");
			Assert.Equal(4, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 5));
			Assert.Equal(14, cMasterPrefs.Instance.Dollars);
			Assert.NotNull(TestGame.Find("DialogueBlockerDollar"));
			Assert.Equal(0, (int)GameObject.Find("camScroller").GetComponent<UICamera>().eventReceiverMask);

			// Chip 6 is at level 10 already, so the instant upgrade leaves both its level and the
			// dollars as they were.
			cCoinLab.DoInstantUpgrade(6);
			Assert.Equal(10, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, 6));
			Assert.Equal(14, cMasterPrefs.Instance.Dollars);
		}

		[Fact]
		public void InfoOpensItsTextAndDialogCloseHidesEveryPartAndRestoresTheMasks()
		{
			TestGame game = new TestGame(LabPlayer);
			game.Run("open coinLab", "click InfoChip4");
			Assert.StartsWith("A Blitz Chip", TestGame.Label("infoText"));
			Assert.NotNull(TestGame.Find("dlgBlocker"));
			game.Run("click InfoClose");
			Assert.Null(TestGame.Find("infoDialog"));
			Assert.Null(TestGame.Find("dlgBlocker"));

			// With 0 bucks, Instant opens the need-bucks dialog. Closing it must remove every part
			// and give the scroller camera layer 8 and the background camera layer 9 back.
			cMasterPrefs.Instance.Dollars = 0;
			game.Run("click InstantChip1", "click NeedBucksClose");
			Assert.Null(TestGame.Find("DialogueBlockerDollar"));
			Assert.Null(TestGame.Find("dlgNeedDollarsTweenables0"));
			Assert.Equal(1 << 8, (int)GameObject.Find("camScroller").GetComponent<UICamera>().eventReceiverMask);
			Assert.Equal(1 << 9, (int)GameObject.Find("camBackground").GetComponent<UICamera>().eventReceiverMask);
		}

		[Fact]
		public void SetTabToOpenMapsTheUpgradeIdToItsRow()
		{
			// Each case is an upgrade type, an id and the expected camera y. Rows are 248 apart,
			// so -496 is two rows down and -744 three. Chips 2 and 3 share a row, and karma 5 and
			// special 2 sit at the top.
			object[][] cases =
			{
				new object[] { UpgradeType.Chip, 2, -496f }, new object[] { UpgradeType.Chip, 3, -496f }, new object[] { UpgradeType.Chip, 4, -744f },
				new object[] { UpgradeType.Karma, 5, 0f }, new object[] { UpgradeType.Karma, 7, -248f }, new object[] { UpgradeType.Special, 2, 0f },
			};
			foreach (object[] c in cases)
			{
				// A new game is built for each case because SetTabToOpen is called before the lab
				// opens.
				TestGame game = new TestGame(LabPlayer);
				cCoinLab.SetTabToOpen((UpgradeType)c[0], (int)c[1]);
				game.Run("open coinLab");
				Assert.Equal((float)c[2], TestGame.Find("draggable_camera").transform.localPosition.y);
				// The tab that matches the upgrade type is the one whose background is white.
				Assert.Equal(Color.white, TestGame.Find(c[0].Equals(UpgradeType.Chip) ? "bg_coins" : c[0].Equals(UpgradeType.Karma) ? "bg_karma" : "bg_special").GetComponent<UISprite>().color);
			}
		}

		[Fact]
		public void QuestUpgradeDialogOpensTheLabOnItsTabAndRow()
		{
			TestGame game = new TestGame(prefs => { prefs.CurrentQuestCard = 9; prefs.IsOpeningQuestFirstTime = false; });
			// The quest cell's UpgradeNow button is expected to open the lab on the chip tab with
			// chip 6's row, at -992, four rows of 248.
			game.Run("open quest", "click Island9", "click Cell7", "wait 0.15", "click UpgradeNow");

			Assert.Equal(cUI.UI.coinLab, cUI.activeId);
			Assert.NotNull(TestGame.Find("SlotChip6"));
			Assert.Equal(-992f, TestGame.Find("draggable_camera").transform.localPosition.y);
		}
	}
}
