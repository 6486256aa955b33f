// The quest map (seventy islands on seven pages, the dialogs with their buttons) and the QuestCard
// prefab the map instantiates.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the quest map scene and the quest card prefab.
	/// </summary>
	public static class QuestScene
	{
		/// <summary>
		/// Adds the HUD dialogs, the map references and the quest dialogs, then the close button
		/// and the load script.
		/// </summary>
		public static void Build()
		{
			GameObject root = new GameObject("Quest");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			SceneKit.HudDialogs(root);
			BuildReferences(root);
			BuildDialogs(root);
			SceneKit.Button<eQuestCloseClick>(root, "CloseQuest");
			root.AddComponent<eQuestSceneLoad>();
		}

		static void BuildReferences(GameObject root)
		{
			// Sizing PagesParent to 7 makes Holder create the page objects PagesParent0 to
			// PagesParent6.
			pQuestReferences refs = SceneKit.Holder<pQuestReferences>(root, "quest_references",
				new Dictionary<string, int> { { "PagesParent", 7 } });
			refs.questCardPanel.transform.parent = refs.questCardUI.transform;
			refs.questCardCarnivalHF.transform.parent = refs.questCardUI.transform;
			refs.questCardVodoHF.transform.parent = refs.questCardUI.transform;
			refs.backBtnCard.transform.parent = refs.questCardUI.transform;
			// The card UI is hidden after its parts are moved under it, so they are hidden with
			// it.
			refs.questCardUI.SetActive(false);
			refs.countQuestReadylbl.transform.parent = refs.CounterQuestReady.transform;
			SceneKit.Add<UISprite>(refs.CounterQuestReady, "counterBadge");
			SceneKit.Add<UISprite>(refs.backBtnQuest, "icon");
			SceneKit.Add<UISprite>(refs.backBtnCard, "frame");
			SceneKit.Add<UISprite>(refs.backBtnCard, "icon");
			refs.fireworks.SetActive(false);

			// 70 islands: seven pages of ten.
			refs.questIslands = new eQuestIslandClick[70];
			for (int page = 0; page < 7; page++)
			{
				GameObject pageObject = refs.PagesParent[page];
				pageObject.transform.localPosition = new Vector3(0, 2 * page, 0);
				// The first page has no lock. Page p gets questTier p × 10 + 1 (page 1 gets 11,
				// page 6 gets 61) and the lock image "PageLock" + (p + 1).
				if (page > 0)
				{
					cQuestCardLocked locked = pageObject.AddComponent<cQuestCardLocked>();
					locked.questTier = page * 10 + 1;
					locked.LockedImage = SceneKit.Child(pageObject, "PageLock" + (page + 1));
				}
				for (int n = 1; n <= 10; n++)
					refs.questIslands[page * 10 + n - 1] = Island(pageObject, page * 10 + n);
			}

			cQuestScroller scroller = SceneKit.Child(root, "QuestScroller").AddComponent<cQuestScroller>();
			scroller.dragComp = SceneKit.Add<UICamera>(root, "QuestCamera");
			// The scroller's tabTitles is the same array object as the holder's PagesParent.
			scroller.tabTitles = refs.PagesParent;
		}

		static eQuestIslandClick Island(GameObject page, int questId)
		{
			GameObject go = SceneKit.Child(page, "Island" + questId);
			// x steps 60 per island within a page, and y alternates 0 and 40. Quest 25 sits at
			// (240, 0) and quest 26 at (300, 40).
			go.transform.localPosition = new Vector3(60 * ((questId - 1) % 10), 40 * ((questId - 1) % 2), 0);
			go.AddComponent<BoxCollider>();
			go.AddComponent<UIButtonScale>();
			go.AddComponent<TweenScale>().enabled = false;
			eQuestIslandClick island = go.AddComponent<eQuestIslandClick>();
			island.QuestID = questId;
			island.QuestLocked = SceneKit.Add<UISprite>(go, "lock");
			island.QuestLocked.spriteName = "island_lock";
			island.QuestNumber = SceneKit.Label(go, "number");
			// Only the completed marker starts hidden; the lock, number, background and current
			// sprites start visible.
			island.completedSprite = SceneKit.Hidden(go, "completed");
			island.backgroundSprite = SceneKit.Add<UISprite>(go, "background");
			island.CurrentSprite = SceneKit.Add<UISprite>(go, "current");
			return island;
		}

		static void BuildDialogs(GameObject root)
		{
			pQuestDialogReferences dialogs = SceneKit.Holder<pQuestDialogReferences>(root, "quest_dialogs_references",
				new Dictionary<string, int> { { "stars", 8 } });
			dialogs.countGoldBars.transform.parent = dialogs.goldBarsDialog.transform;
			dialogs.countBucks.transform.parent = dialogs.bucksDialog.transform;
			dialogs.countCoins.transform.parent = dialogs.CoinDialog.transform;
			dialogs.countDiamonds.transform.parent = dialogs.diamondDialog.transform;
			dialogs.prize_img.transform.parent = dialogs.prizesDialog.transform;
			dialogs.chip_img.transform.parent = dialogs.upgradesDialog.transform;
			dialogs.upgradeName.transform.parent = dialogs.upgradesDialog.transform;
			// Group i moves into the upgrade dialog and gets i + 1 star sprites, so stars0 has one
			// and stars7 has eight.
			for (int i = 0; i < dialogs.stars.Length; i++)
			{
				dialogs.stars[i].transform.parent = dialogs.upgradesDialog.transform;
				for (int star = 0; star <= i; star++)
					SceneKit.Add<UISprite>(dialogs.stars[i], "star" + star);
			}

			// The gold bars and bucks dialogs both get the tag "bucksDialog".
			dialogs.goldBarsDialog.tag = "bucksDialog";
			OkToShop(dialogs.goldBarsDialog, "GoldBarsOk", ShopCameraSnapTabs.snapGoldBar);
			dialogs.bucksDialog.tag = "bucksDialog";
			OkToShop(dialogs.bucksDialog, "BucksOk", ShopCameraSnapTabs.snapBucks);
			dialogs.CoinDialog.tag = "keysDialog";
			PrizeButton(dialogs.CoinDialog, "BuyKey", eDialogPrizeClick.PrizeType.CoinScore);
			PrizeButton(dialogs.diamondDialog, "DiamondOk", eDialogPrizeClick.PrizeType.Diamond);
			PrizeButton(dialogs.slotDialog, "SlotOk", eDialogPrizeClick.PrizeType.SpinSlot);
			PrizeButton(dialogs.wheelDialog, "WheelOk", eDialogPrizeClick.PrizeType.SpinWheel);
			PrizeButton(dialogs.PotionDialog, "PotionOk", eDialogPrizeClick.PrizeType.Potion);
			PrizeButton(dialogs.prizesDialog, "PrizesOk", eDialogPrizeClick.PrizeType.prize);
			// The upgrade button is kept on the holder; the other prize buttons are only created.
			dialogs.upgradeNowClickScript = PrizeButton(dialogs.upgradesDialog, "UpgradeNow", eDialogPrizeClick.PrizeType.chip);
			SceneKit.Button<eQuestTutorialDialogCloseClick>(dialogs.questTutorialDialog, "TutorialClose");

			// Twelve dialogs get a close button named from the holder's field name, e.g.
			// "CoinDialogClose", and a disabled scale tween. The tutorial dialog is not among
			// them.
			GameObject[] closable = { dialogs.goldBarsDialog, dialogs.bucksDialog, dialogs.CoinDialog, dialogs.diamondDialog, dialogs.slotDialog,
				dialogs.wheelDialog, dialogs.PotionDialog, dialogs.prizesDialog, dialogs.upgradesDialog, dialogs.jungleLockedDialog,
				dialogs.jungleUnlockedDialog, dialogs.lockedIslandDialog };
			foreach (GameObject dialog in closable)
			{
				SceneKit.Button<eQuestDialogCloseClick>(dialog, dialog.name + "Close");
				dialog.AddComponent<TweenScale>().enabled = false;
			}
			// Runs after the reparenting above, so only what is still a direct child of the holder
			// is touched. The dialogs are hidden, while any label left directly under the holder
			// stays active.
			foreach (Transform child in dialogs.transform)
				child.gameObject.SetActive(child.GetComponent<UILabel>() != null);
		}

		static void OkToShop(GameObject dialog, string name, ShopCameraSnapTabs tab)
		{
			// The OK button records which shop tab it points to.
			SceneKit.Button<eQuestDialogOkClick>(dialog, name).shopCameraSnap = tab;
		}

		static eDialogPrizeClick PrizeButton(GameObject dialog, string name, eDialogPrizeClick.PrizeType type)
		{
			eDialogPrizeClick button = SceneKit.Button<eDialogPrizeClick>(dialog, name);
			button.type = type;
			return button;
		}

		/// <summary>The card: twelve cells on a grid, the reward and power-up rows, claim and close.</summary>
		public static GameObject QuestCardPrefab()
		{
			// The card is built on demand through the factory Scenes registers under the card
			// prefab's name.
			GameObject card = new GameObject("QuestCard");
			cQuestCardBuilder builder = card.AddComponent<cQuestCardBuilder>();
			builder.QuestCardGrid = SceneKit.Add<UIGrid>(card, "QuestCardGrid");
			builder.questCardBg = SceneKit.Add<UISprite>(card, "questCardBg");
			builder.LockAlphaBg = SceneKit.Add<UISprite>(card, "LockAlphaBg");
			builder.questCardDialog = SceneKit.Child(card, "questCardDialog");
			builder.LockGroup = SceneKit.Child(card, "LockGroup");
			builder.headerLbl = SceneKit.Label(card, "header");
			builder.RewardGroup = SceneKit.Child(card, "RewardGroup");
			// The reward group's scale tween starts disabled, so it does not play until enabled.
			builder.RewardGroup.AddComponent<TweenScale>().enabled = false;
			builder.rewardLbl = SceneKit.Label(builder.RewardGroup, "reward");
			builder.rewardImage = SceneKit.Add<UISprite>(builder.RewardGroup, "rewardImage");
			builder.powerpLbl = SceneKit.Label(builder.RewardGroup, "powerUpText");
			builder.ClaimRewardBottomNewsFeed = SceneKit.Child(card, "BottomNewsFeed");
			builder.ClaimRewardGroup = SceneKit.Child(builder.ClaimRewardBottomNewsFeed, "ClaimRewardGroup");
			builder.ClaimRewardMsg = SceneKit.Child(builder.ClaimRewardGroup, "ClaimRewardMsg");
			SceneKit.Button<eQuestClaimClicked>(builder.ClaimRewardGroup, "Claim");
			builder.PowerUpProgressBar = SceneKit.Child(builder.ClaimRewardBottomNewsFeed, "PowerUpProgressBar");
			builder.PowerupSprite = SceneKit.Add<UISprite>(builder.PowerUpProgressBar, "powerUp");
			// Ten progress lights, named light0 to light9, all under the power-up bar.
			builder.ProgressFillBarSprites = new UISprite[10];
			for (int i = 0; i < 10; i++)
				builder.ProgressFillBarSprites[i] = SceneKit.Add<UISprite>(builder.PowerUpProgressBar, "light" + i);

			// The cell references live on the card object itself; its cell list holds cells 1 to
			// 12 under the grid.
			builder.questCellRefs = card.AddComponent<pQuestCardReferences>();
			builder.questCellRefs.cellsList = new List<GameObject>();
			for (int id = 1; id <= 12; id++)
				builder.questCellRefs.cellsList.Add(Cell(builder.QuestCardGrid.gameObject, id));
			SceneKit.Button<eQuestCardCloseClick>(card, "CloseCard");
			return card;
		}

		static GameObject Cell(GameObject grid, int cellId)
		{
			GameObject go = SceneKit.Child(grid, "Cell" + cellId);
			go.AddComponent<BoxCollider>();
			pQuestCellReferences cell = go.AddComponent<pQuestCellReferences>();
			go.AddComponent<eQuestCellClick>().cellId = cellId;
			cell.cell_Descripton = SceneKit.Label(go, "description");
			cell.costLabel = SceneKit.Label(go, "cost");
			cell.greenTick = SceneKit.Add<UISprite>(go, "tick");
			cell.CompeltedImage = SceneKit.Add<UISprite>(go, "completedImage");
			// Each image sprite starts hidden and is stored by reflection in the field with the
			// same name. If a field is renamed, GetField returns null and SetValue throws.
			foreach (string image in new[] { "prizeImage", "buckImage", "goldBarImage", "coinImage", "chipImage", "Diamondimage", "SpecialImage" })
			{
				UISprite sprite = SceneKit.Add<UISprite>(go, image);
				sprite.gameObject.SetActive(false);
				typeof(pQuestCellReferences).GetField(image).SetValue(cell, sprite);
			}
			// Row r is named "stars" + (r + 1), starts hidden, and holds r + 1 star sprites. The
			// array goes into field star1 to star8, so star3 holds three.
			cell.StarObjects = new GameObject[8];
			for (int row = 0; row < 8; row++)
			{
				cell.StarObjects[row] = SceneKit.Hidden(go, "stars" + (row + 1));
				UISprite[] stars = new UISprite[row + 1];
				for (int star = 0; star <= row; star++)
					stars[star] = SceneKit.Add<UISprite>(cell.StarObjects[row], "star" + star);
				typeof(pQuestCellReferences).GetField("star" + (row + 1)).SetValue(cell, stars);
			}
			return go;
		}
	}
}
