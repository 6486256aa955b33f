/*
 * Tests the game's start-up and screen routing. Run("show") lists the shown objects with their
 * label texts. The shop's close button is expected to return to the screen that sent the player
 * there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	public class HostAndRoutingTests
	{
		[Fact]
		public void StartOpensTheMainMenuAndShowListsIt()
		{
			TestGame game = new TestGame(prefs => prefs.Coins = 42);

			// In the listing, a label appears as its name followed by its quoted text, for example
			// coinsLbl "42".
			string shown = game.Run("show");

			Assert.Equal(cUI.UI.mainMenu, cUI.activeId);
			Assert.Contains("MainMenu", shown);
			Assert.Contains("coinsLbl \"42\"", shown);
			Assert.DoesNotContain("LoadingView", shown);
		}

		[Fact]
		public void ClosingTheShopReturnsToTheScreenThatSentThePlayerThenToTheMainMenu()
		{
			TestGame game = new TestGame();
			game.Run("open slotMachine");
			GameObject button = new GameObject("MoreGold");
			eMoreCurrencyOk more = button.AddComponent<eMoreCurrencyOk>();
			// The button is set up as if pressed on the slot machine screen, asking for the gold
			// bars tab of the shop.
			more.currentScene = eMoreCurrencyOk.CurrentScene.Slot;
			more.navigateTo = eMoreCurrencyOk.NavigateTo.GoldbarsTab;

			game.Run("click MoreGold");
			Assert.Equal(cUI.UI.shop, cUI.activeId);
			Assert.Equal("shop", SceneManager.GetActiveScene().name);

			new GameObject("Close").AddComponent<eShopCloseClicked>();
			game.Run("click Close");
			Assert.Equal(cUI.UI.slotMachine, cUI.activeId);
			// Closing the shop returns to the slot machine and clears the redirect, so a later
			// close would no longer go back there.
			Assert.Equal(cUI.UI.none, cUI.redirectOnCloseUI);

			cUI.SetUI(cUI.UI.mainMenu);
			// Engine.Run(0) lets the scene change requested by SetUI take effect before the active
			// scene is read.
			Engine.Run(0);
			Assert.Equal("mainMenu", SceneManager.GetActiveScene().name);
		}
	}
}
