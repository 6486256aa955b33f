/*
 * Tests the player state and its helpers. These cover saving and reloading prefs through a save
 * folder, the JSON helper's parsing and file operations, and the economy data loaded at start.
 * They also cover error reports posted to a LoopbackServer, quest card and cell rules, and when an
 * upgrade is ready.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PlayerStateTests
	{
		[Fact]
		public void BalancesChangedInOneRunAreThereInTheNext()
		{
			TestGame first = new TestGame();
			// A new player has 10 dollars, so adding 7 is expected to give 17 after the reload.
			cData.AddDollars(7);
			cPrizeData.AddPrize(1, 4, 2);
			cQuestData.UnlockQuestCell(5, 2);
			Application.Quit();

			// A null callback leaves the prefs unseeded. Passing the first game's SaveFolder makes
			// the second run load what the first one wrote.
			new TestGame(null, first.SaveFolder);

			Assert.Equal(17, cMasterPrefs.Instance.Dollars);
			Assert.Equal(1, cPrizeData.GetCountForPrizeWithColor(1, 4, 2));
			Assert.False(cQuestData.IsQuestCellLocked(5, 2));
		}

		[Fact]
		public void JsonHelperParsesWritesAndBeautifies()
		{
			Dictionary<string, object> tree = JSONPlatformHelper.Parse<Dictionary<string, object>>("{\"a\":1,\"b\":[true,\"x\",null],\"c\":{\"d\":2.5}}");
			// Whole numbers parse as long and fractions as double. The list compares equal to {
			// true, "x" }, so the null element is not kept.
			Assert.Equal(1L, tree["a"]);
			Assert.Equal(new List<object> { true, "x" }, tree["b"]);
			Assert.Equal(2.5, ((Dictionary<string, object>)tree["c"])["d"]);
			Assert.Equal(3L, JSONPlatformHelper.Parse<List<object>>("[1,2,3]")[2]);
			Assert.Equal("s", JSONPlatformHelper.Parse<string>("\"s\""));

			// Writing, parsing and writing again must give the same text.
			Assert.Equal(JSONPlatformHelper.ToJSON(tree), JSONPlatformHelper.ToJSON(JSONPlatformHelper.Parse<Dictionary<string, object>>(JSONPlatformHelper.ToJSON(tree))));
			// Beautify indents with two spaces. The \r characters are removed so the check holds
			// with either line ending.
			Assert.Contains("\n  \"a\": 1", JSONPlatformHelper.Beautify("{\"a\":1}").Replace("\r", ""));

			string folder = JSONPlatformHelper.CombinePath(Path.GetTempPath(), "json-helper-" + System.Guid.NewGuid().ToString("N"));
			JSONPlatformHelper.CreateDirectory(folder);
			string file = JSONPlatformHelper.CombinePath(folder, "tree.json");
			JSONPlatformHelper.WriteJSONToFile(tree, file);
			Assert.Equal(tree["a"], JSONPlatformHelper.GetObjectFromJSON<Dictionary<string, object>>(file)["a"]);
			JSONPlatformHelper.CopyFile(file, file + ".copy", false);
			Assert.True(JSONPlatformHelper.FileExists(file + ".copy"));
			// SplitString keeps empty entries, so "a,,b" gives three parts.
			Assert.Equal(new[] { "a", "", "b" }, JSONPlatformHelper.SplitString("a,,b", ","));

			// A non-recursive delete of a folder that still holds tree.json must throw
			// IOException.
			Assert.Throws<IOException>(() => JSONPlatformHelper.DeleteDirectory(folder, false));
			JSONPlatformHelper.DeleteFile(file + ".copy");
			JSONPlatformHelper.DeleteDirectory(folder, true);
			Assert.False(JSONPlatformHelper.DirectoryExists(folder));
		}

		[Fact]
		public void EconomyFileLoadsEveryCardAndLevel()
		{
			new TestGame();

			// The economy holds 70 quest cards of 12 cells each. Every cell past a card's
			// questCells has type 0.
			Assert.Equal(70, gEconomy.questCardsList.Count);
			foreach (mQuestCard card in gEconomy.questCardsList.Values)
			{
				Assert.Equal(12, card.cellsList.Count);
				Assert.All(card.cellsList.GetRange(card.questCells, 12 - card.questCells), cell => Assert.Equal(0, cell.type));
			}
			Assert.Equal(7, gEconomy.questCardsList[1].cellsList[0].type);
			for (int level = 0; level < 10; level++)
				Assert.True(gEconomy.researchSpeedups[level + 1].researchTime > 0);
			// Levels are indexed by the player's Level.
			Assert.True(gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate > 0);
			Assert.Equal(2, cData.GetUmbrellaForPigme());
		}

		[Fact]
		public void ConsumingMoreThanIsHeldIsReportedAndLeavesNone()
		{
			using (LoopbackServer server = new LoopbackServer())
			{
				new TestGame();
				cPrizeData.AddPrize(1, 3, 0);

				// Consuming 2 when only 1 is held leaves 0 and is reported to the server with
				// error_code=3.
				cPrizeData.ConsumePrizeWithAmount(1, 3, 0, 2);

				Assert.Equal(0, cPrizeData.GetCountForPrizeWithColor(1, 3, 0));
				Assert.NotNull(server.WaitFor("error_code=3"));
			}
		}

		[Fact]
		public void DamagedSaveFileIsReportedAndStartsANewPlayer()
		{
			using (LoopbackServer server = new LoopbackServer())
			{
				// The first text is cut short and the second has a string where a number is
				// expected. Each must be reported, and the next start must begin a new player with
				// 100 coins and session 1.
				foreach (string damaged in new[] { "{\"Coins\":77,", "{\"Coins\":\"abc\"}" })
				{
					TestGame first = new TestGame();
					File.WriteAllText(Path.Combine(first.SaveFolder, "prefs.json"), damaged);

					new TestGame(null, first.SaveFolder);

					Assert.Equal("100", TestGame.Label("coinsLbl"));
					Assert.Equal(1, cMasterPrefs.Instance.SessionNumber);
				}
				// WaitFor polls for up to five seconds, so one error_code=2 post from either run
				// is enough.
				Assert.NotNull(server.WaitFor("error_code=2"));
			}
		}

		[Fact]
		public void CardIsRevealedWhenItsLastCellUnlocks()
		{
			new TestGame();
			mQuestCard card = gEconomy.questCardsList[10];
			// Every cell except the last is unlocked, so the card is not revealed until the last
			// one is.
			for (int i = 0; i < card.questCells - 1; i++)
				cQuestData.UnlockQuestCell(10, i);
			Assert.False(cQuestData.IsQuestCardRevealed(10));

			cQuestData.UnlockQuestCell(10, card.questCells - 1);

			Assert.True(cQuestData.IsQuestCardRevealed(10));
		}

		[Fact]
		public void UpgradeIsReadyOnlyWhenIdleBelowTheTopAndItsRecipeIsHeld()
		{
			new TestGame();
			mRecipe recipe = cData.GetRecipeForUpgrade(UpgradeType.Chip, 2, 0);
			Assert.False(cUpgradesData.IsUpgradeReady(UpgradeType.Chip, 2));
			// The recipe's three prizes are added in colors 0, 1 and 2.
			cPrizeData.AddPrize(1, recipe.prize1, 0);
			cPrizeData.AddPrize(1, recipe.prize2, 1);
			cPrizeData.AddPrize(1, recipe.prize3, 2);
			Assert.True(cUpgradesData.IsUpgradeReady(UpgradeType.Chip, 2));

			cUpgradesData.StartUpgradeResearch(UpgradeType.Chip, 2);
			Assert.False(cUpgradesData.IsUpgradeReady(UpgradeType.Chip, 2));

			// The upgrade is back to idle but at level 10, the top, so it is still not ready.
			cUpgradesData.GetUpgrade(UpgradeType.Chip, 2).slotState = 0;
			cUpgradesData.GetUpgrade(UpgradeType.Chip, 2).upgradelevel = 10;
			Assert.False(cUpgradesData.IsUpgradeReady(UpgradeType.Chip, 2));
		}

		[Fact]
		public void ReadyCellsAreCountedByEachCellTypesRule()
		{
			// With card 9 as the current quest and no gold bars or dollars, no cell starts out
			// ready.
			new TestGame(prefs => { prefs.CurrentQuestCard = 9; prefs.GoldBars = 0; prefs.Dollars = 0; });
			mQuestCard card = gEconomy.questCardsList[9];
			Assert.Equal(0, cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest());

			cMasterPrefs prefs = cMasterPrefs.Instance;
			int expected = 0;
			for (int i = 0; i < card.questCells; i++)
			{
				mQuestCell cell = card.cellsList[i];
				// Each case sets the balance, count or level to exactly the cell's quantity. As a
				// result, the ready count is expected to rise by one after each cell in turn.
				switch (cell.type)
				{
					case 1: prefs.GoldBars = cell.quantity; break;
					case 2: prefs.Dollars = cell.quantity; break;
					case 3: for (int n = 0; n < cell.quantity; n++) cPrizeData.AddPrize(1, cell.prizeId, cell.prizeColor); break;
					case 4: cUpgradesData.GetUpgrade(UpgradeType.Chip, cell.prizeId).upgradelevel = cell.quantity; break;
					case 5: cUpgradesData.GetUpgrade(UpgradeType.Karma, cell.prizeId).upgradelevel = cell.quantity; break;
					case 6: cUpgradesData.GetUpgrade(UpgradeType.Special, cell.prizeId).upgradelevel = cell.quantity; break;
					case 7: prefs.CoinScore = cell.quantity; break;
					case 8: prefs.Diamonds = cell.quantity; break;
					case 9: prefs.SlotWinUsedCount = cell.quantity; break;
					case 10: prefs.SpinWheelUsedCount = cell.quantity; break;
					case 11: prefs.InstantKarmaUsedCount = cell.quantity; break;
				}
				expected++;
				Assert.Equal(expected, cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest());
			}
			// An unlocked cell is no longer counted as ready.
			cQuestData.UnlockQuestCell(9, 0);
			Assert.Equal(expected - 1, cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest());
		}
	}
}
