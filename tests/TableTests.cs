/*
 * Drives the slot machine, wheel, shop tabs, win animation and table pieces through TestGame
 * commands, and checks objects found by name or through Engine.Roots. Timed behaviour is checked
 * by advancing game time in small "wait" steps and asserting before and after each expected
 * moment. Static flags such as cSlot.isSpinning, cWheel.spinOn and cTable.pigmyAmbush are set or
 * read directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class TableTests
	{
		static GameObject[] Roots(string name)
		{
			// Only top-level objects are searched, and the name must match exactly, so spawned
			// clones are counted by names such as "CoinSmall(Clone)".
			return Engine.Roots.Where(r => r.name == name).ToArray();
		}

		static Rigidbody[] FiredUmbrellas()
		{
			// An umbrella counts as fired once its Rigidbody has gravity turned on.
			return Engine.Roots.SelectMany(r => r.GetComponentsInChildren<Rigidbody>()).Where(b => b.name.StartsWith("Umbrella") && b.useGravity).ToArray();
		}

		[Fact]
		public void BetButtonsStepAndWrapAndEachDialogButtonHidesItsDialog()
		{
			TestGame game = new TestGame();
			game.Run("open slotMachine");
			Assert.Equal("1", TestGame.Label("betGoldLbl"));

			// Select is lazy, so each click happens while Assert.Equal enumerates, in order. The
			// gold bet steps 1 → 2 → 5 → 10 and wraps to 1, and the bucks bet steps 1 → 2 → 3 and
			// wraps to 1.
			Assert.Equal(new[] { "2", "5", "10", "1" }, new[] { 1, 2, 3, 4 }.Select(i => { game.Run("click Bet"); return TestGame.Label("betGoldLbl"); }));
			Assert.Equal(new[] { "2", "3", "1" }, new[] { 1, 2, 3 }.Select(i => { game.Run("click BetBucks"); return TestGame.Label("betBucksLbl"); }));

			game.Run("click PayTable");
			Assert.NotNull(TestGame.Find("payTableDialog"));

			pSlotMachineReferences refs = TestGame.Find("SlotMachineReferences").GetComponent<pSlotMachineReferences>();
			foreach (var pair in new[] { new { dialog = refs.diamondDialog, button = "DiamondOk" }, new { dialog = refs.moreGoldBarDialog, button = "MoreGoldClose" },
				new { dialog = refs.morePartyBucksDialog, button = "MoreBucksClose" } })
			{
				// Each dialog is forced open so that only its own button can be what closes it.
				// The screen must stay on the slot machine.
				pair.dialog.SetActive(true);
				game.Run("click " + pair.button);
				Assert.False(pair.dialog.activeSelf);
				Assert.Equal(cUI.UI.slotMachine, cUI.activeId);
			}

			game.Run("open grandWheel");
			GameObject wheelDiamond = TestGame.Find("WheelReferences").GetComponent<pWheelReferences>().diamondDialog;
			wheelDiamond.SetActive(true);
			game.Run("click WheelDiamondOk");
			Assert.False(wheelDiamond.activeSelf);
		}

		[Fact]
		public void MoreButtonsGoToTheirShopTabWithTheScreenAsReturnAndWaitForTheSpin()
		{
			// Each case is {starting screen, button, shop tab index}. The index picks the tab
			// title that the drag camera must tween to.
			string[][] cases =
			{
				new[] { "slotMachine", "MoreCoinsTab", "0" }, new[] { "slotMachine", "MorePotionsTab", "3" }, new[] { "grandWheel", "MoreTokensTab", "4" },
				new[] { "grandWheel", "MoreGoldbarsTab", "2" }, new[] { "slotMachine", "GetBucks", "1" }, new[] { "slotMachine", "MoreGoldOk", "2" },
				new[] { "slotMachine", "MoreBucksOk", "1" },
			};
			foreach (string[] c in cases)
			{
				TestGame game = new TestGame();
				game.Run("open " + c[0]);
				pSlotMachineReferences slot = c[0] == "slotMachine" ? TestGame.Find("SlotMachineReferences").GetComponent<pSlotMachineReferences>() : null;
				if (slot != null)
				{
					slot.moreGoldBarDialog.SetActive(true);
					slot.morePartyBucksDialog.SetActive(true);
				}
				// && binds tighter than ||, so this is (More…Tab) || GetBucks. These buttons are
				// first clicked mid-spin and must not leave the screen; the two "Ok" buttons skip
				// that check.
				if (c[1].StartsWith("More") && c[1].EndsWith("Tab") || c[1] == "GetBucks")
				{
					cSlot.isSpinning = true;
					cWheel.spinOn = true;
					game.Run("click " + c[1]);
					Assert.Equal(c[0], cUI.activeId.ToString());
					cSlot.isSpinning = false;
					cWheel.spinOn = false;
				}

				game.Run("click " + c[1]);

				Assert.Equal(cUI.UI.shop, cUI.activeId);
				Assert.Equal(c[0], cUI.redirectOnCloseUI.ToString());
				float tabY = cShop.refs.tabTitles[int.Parse(c[2])].transform.position.y;
				// The camera tweens to the tab title's y offset by −0.56 when bundles are on, or
				// −0.72 otherwise.
				Assert.Equal(tabY + (cShop.isBundleEnabled ? -0.56f : -0.72f), TestGame.Find("DragCamera").GetComponent<TweenPosition>().to.y, 3);
				game.Run("click CloseShop");
				Assert.Equal(c[0], cUI.activeId.ToString());
			}
		}

		[Fact]
		public void WinAnimationRotatesFadesMovesShowsTheStarsAndResets()
		{
			TestGame game = new TestGame();
			game.Run("open slotMachine");
			Assert.Null(TestGame.Find("WinAnimation"));
			// transform.Find reaches the inactive WinAnimation that GameObject-style Find just
			// failed to return.
			SlotMachineWInAnimation win = TestGame.Find("SlotMachine").transform.Find("WinAnimation").GetComponent<SlotMachineWInAnimation>();
			win.gameObject.SetActive(true);
			GameObject sprite = win.winSprite;

			win.ShowWinLabel();
			Assert.NotNull(TestGame.Find("winLabel"));
			Assert.NotNull(TestGame.Find("winShine"));
			// The stars appear between 0.25 s and 0.35 s after the label is shown.
			game.Run("wait 0.25");
			Assert.Null(TestGame.Find("winStars"));
			game.Run("wait 0.1");
			Assert.NotNull(TestGame.Find("winStars"));

			win.PlayWinRotation();
			// Timeline from PlayWinRotation: the rotation runs at 0.2 s and stops by 0.45 s, then
			// the fade runs and stops by 0.7 s at full alpha, and by 1.3 s the sprite sits at y =
			// 200.
			game.Run("wait 0.2");
			Assert.True(sprite.GetComponent<TweenRotation>().enabled);
			game.Run("wait 0.25");
			Assert.False(sprite.GetComponent<TweenRotation>().enabled);
			Assert.True(sprite.GetComponent<TweenAlpha>().enabled);
			game.Run("wait 0.25");
			Assert.False(sprite.GetComponent<TweenAlpha>().enabled);
			Assert.Equal(1f, sprite.GetComponent<UISprite>().alpha);
			game.Run("wait 0.6");
			Assert.Equal(200f, sprite.transform.localPosition.y, 3);

			win.ShowBoxes();
			Assert.Equal(0f, win.winBoxLeft.alpha);
			game.Run("wait 0.35");
			Assert.Equal(1f, win.winBoxLeft.alpha);

			win.resetStates();
			Assert.Null(TestGame.Find("winLabel"));
			Assert.Null(TestGame.Find("boxes"));
			// Resetting puts the sprite back at its starting height of 80.
			Assert.Equal(80f, sprite.transform.localPosition.y);
		}

		[Fact]
		public void PotionOnTheJungleTableFiresTheUmbrellaAmbushInTurns()
		{
			// Two potions are held and one is used, so the count goes from 2 to 1 and the used
			// count goes from 0 to 1.
			TestGame game = new TestGame(prefs => { prefs.TableId = 1; prefs.TableKarmaTypes = new[] { 1, 7 }; prefs.InstantKarmaCount = 2; prefs.CurrentQuestCard = 3; });
			game.Run("click PotionButton", "click karmaUseBtn");
			Assert.Equal(1, cMasterPrefs.Instance.InstantKarmaCount);
			Assert.Equal(1, cMasterPrefs.Instance.InstantKarmaUsedCount);
			Assert.True(cTable.pigmyAmbush);
			Assert.Null(TestGame.Find("karmaDialog"));

			int vibrations = Handheld.vibrations;
			game.Run("wait 1.8");
			Rigidbody left = FiredUmbrellas().Single();
			// The left launcher fires first, moving +x and +z. The right one follows about 1.2 s
			// later moving −x and +z, and each shot adds one vibration.
			Assert.True(left.velocity.x > 0 && left.velocity.z > 0);
			Assert.True(left.transform.position.x > -3);
			Assert.Equal(1, Handheld.vibrations - vibrations);

			game.Run("wait 1.2");
			Rigidbody right = FiredUmbrellas().Single(b => b != left);
			Assert.True(right.velocity.x < 0 && right.velocity.z > 0);
			Assert.False(cTable.pigmyAmbush);
			Assert.Equal(2, Handheld.vibrations - vibrations);
			Assert.Equal(2, TestGame.Played(cAudio.Sound.cannonShot));
			Assert.Equal(11, gEconomy.questCardsList[9].cellsList[1].type);
			cMasterPrefs.Instance.CurrentQuestCard = 9;
			// Cell 2 of card 9 is type 11. With the potion used, card 9 has exactly one ready cell
			// besides the bars and bucks cells, which are subtracted only when their amounts are
			// met.
			Assert.Equal(1, cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest() - (cMasterPrefs.Instance.GoldBars >= 20 ? 1 : 0) - (cMasterPrefs.Instance.Dollars >= 5 ? 1 : 0));
		}

		[Fact]
		public void AfterCardFortyOneTheAmbushAlsoFiresCoinsWithRecoil()
		{
			// Card 41 is completed and card 42 is current, which is what adds the coin shots.
			TestGame game = new TestGame(prefs => { prefs.TableId = 1; prefs.TableKarmaTypes = new[] { 1, 7 }; prefs.InstantKarmaCount = 1; prefs.CurrentQuestCard = 42; });
			for (int i = 0; i < gEconomy.questCardsList[41].questCells; i++)
				cQuestData.UnlockQuestCell(41, i);
			pInactiveReferences refs = TestGame.Find("InactiveReferences").GetComponent<pInactiveReferences>();
			int vibrations = Handheld.vibrations;

			game.Run("click PotionButton", "click karmaUseBtn", "wait 3.12");
			Assert.Single(Roots("CoinSmall(Clone)"));
			Assert.True(cTable.pigmyAmbush);
			// At 3.12 s the first coin is out and the right cannon mesh sits at its recoil offset.
			// It is back at zero 0.1 s later, and the left cannon repeats this after another 1.1
			// s.
			Assert.Equal(new Vector3(-10.68366f, -5.866361f, -11.61481f), refs.cannonRightMesh.transform.localPosition);
			game.Run("wait 0.1");
			Assert.Equal(Vector3.zero, refs.cannonRightMesh.transform.localPosition);
			game.Run("wait 1.1");

			Assert.Equal(2, Roots("CoinSmall(Clone)").Length);
			Assert.Equal(new Vector3(12.92909f, -5.866361f, -11.61481f), refs.cannonLeftMesh.transform.localPosition);
			game.Run("wait 0.1");
			Assert.Equal(Vector3.zero, refs.cannonLeftMesh.transform.localPosition);
			Assert.False(cTable.pigmyAmbush);
			Assert.Equal(2, TestGame.Played(cAudio.Sound.CannonCoinShoot));
			Assert.Equal(4, Handheld.vibrations - vibrations);
		}

		[Fact]
		public void DialogsAskedForDuringTheAmbushOpenWhenItEnds()
		{
			TestGame game = new TestGame(prefs => { prefs.TableId = 1; prefs.TableKarmaTypes = new[] { 1, 7 }; prefs.InstantKarmaCount = 1; });
			// Both dialogs are asked for during the ambush. The upcoming-prize dialog opens after
			// the ambush ends, and the potion dialog waits until that one is closed.
			game.Run("click PotionButton", "click karmaUseBtn", "click NextPrizeButton", "click PotionButton");
			Assert.Null(TestGame.Find("upcomingPrizeDialog"));
			Assert.Null(TestGame.Find("karmaDialog"));

			game.Run("wait 4.5");
			Assert.NotNull(TestGame.Find("upcomingPrizeDialog"));
			Assert.Null(TestGame.Find("karmaDialog"));

			game.Run("click CloseUpcoming");
			Assert.Null(TestGame.Find("upcomingPrizeDialog"));
			Assert.NotNull(TestGame.Find("karmaDialog"));
		}

		[Fact]
		public void MonkeyWalksThrowsTenCoconutsTurnsBackAndReturns()
		{
			TestGame game = new TestGame();
			Transform monkey = TestGame.Find("Monkey").transform;
			game.Run("wait 1");
			Assert.Equal(2f, monkey.position.z, 1);
			game.Run("wait 0.6");
			Assert.True(monkey.position.z >= 3);

			game.Run("wait 40");

			// Over the walk the monkey throws exactly powerValue coconuts, with one "Throw"
			// trigger each. It then faces y = 0 again and ends back near z = 0.
			Assert.Equal(MonkeyCoconutAnimation.powerValue, Roots("Coconut(Clone)").Length);
			Assert.Equal(MonkeyCoconutAnimation.powerValue, TestGame.Find("Monkey").GetComponent<Animator>().triggers.Count(t => t == "Throw"));
			Assert.Equal(0f, Mathf.Round(monkey.eulerAngles.y));
			Assert.True(monkey.position.z <= 0.05f);
		}

		[Fact]
		public void TablePiecesMoveOverGameTimeAsTheirScriptsSay()
		{
			TestGame game = new TestGame();
			Transform leftBat = TestGame.Find("leftBat").transform;
			game.Run("wait 1.75");
			Assert.Equal(-480f, leftBat.localPosition.x, 1);
			Assert.Equal(320f, leftBat.localPosition.y);

			game.Run("click Cannon", "wait 1");
			Assert.Null(TestGame.Find("bubbles"));
			game.Run("wait 0.2");
			Assert.NotNull(TestGame.Find("bubbles"));
			Assert.Equal(100f, TestGame.Find("cannonBall").transform.localPosition.z, 3);

			// The glow's fill follows cos(2 × game time).
			Assert.Equal(Mathf.Cos(Time.time * 2), TestGame.Find("Glow").GetComponent<UISprite>().fillAmount, 3);
			Assert.True(TestGame.Find("ShieldWallLeft").transform.position.x <= -3);
			Assert.True(TestGame.Find("ShieldWallRight").transform.position.x >= 3);
			TestGame.Find("ShieldWallLeft").GetComponent<ShieldWallMove>().Reset();
			Assert.Equal(0f, TestGame.Find("ShieldWallLeft").transform.position.x);
			Assert.True(TestGame.Find("ShieldProp").transform.eulerAngles.y > 80);
			TestGame.Find("ShieldProp").GetComponent<ShieldPropRotate>().Reset();
			Assert.Equal(0f, TestGame.Find("ShieldProp").transform.eulerAngles.y, 3);

			float tapAlpha = TestGame.Find("TapHere").GetComponent<Renderer>().material.color.a;
			Assert.True(tapAlpha < 1f && tapAlpha >= 0.1f);
			game.Run("wait 9");
			Assert.Equal(7f, TestGame.Find("ScaleUmbrella").transform.localScale.x);
		}

		[Fact]
		public void WonPrizeFloatsUpWithItsEffectAndIsGoneAfterFiveSeconds()
		{
			TestGame game = new TestGame();
			GameObject prize = new GameObject("WonPrize");
			prize.AddComponent<Rigidbody>();
			prize.AddComponent<MeshCollider>();
			prize.AddComponent<pOriginalPrizeState>().originalRotation = Quaternion.Euler(0, 45, 0);
			prize.AddComponent<PrizeFloatAway>();

			// These are read straight after AddComponent with no wait: the body is kinematic, the
			// collider disabled and the collect effect attached.
			Assert.True(prize.GetComponent<Rigidbody>().isKinematic);
			Assert.False(prize.GetComponent<MeshCollider>().enabled);
			Assert.NotNull(prize.transform.Find("PrizeCollectEffect(Clone)"));
			game.Run("wait 1");
			// After 1 s the prize has risen 50 × prizeFloatSpeed.
			Assert.Equal(50 * gSimulation.prizeFloatSpeed, prize.transform.position.y, 2);
			game.Run("wait 4.1");
			// Unity's overloaded == makes a destroyed object compare equal to null.
			Assert.True(prize == null);
		}
	}
}
