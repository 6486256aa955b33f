// The main menu: the HUD, its dialogs and the game's main-menu scripts.
using UnityEngine;

namespace Host
{
	public static class MainMenuScene
	{
		/// <summary>The quest prize's box, a prefab the upcoming-prize dialog instantiates.</summary>
		public static GameObject QuestPrizeBoxPrefab()
		{
			GameObject box = new GameObject("QuestPrizeBox");
			// The Animation component is added disabled, so the box plays nothing until some other
			// code enables it. The object's name matches the "QuestPrizeBox" resource that
			// UpcomingPrize loads.
			box.AddComponent<Animation>().enabled = false;
			return box;
		}

		public static void Build()
		{
			GameObject root = new GameObject("MainMenu");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pHudReferences hud = SceneKit.Holder<pHudReferences>(root, "HudReferences");
			// The menu dialog and the rate-us fairy are deactivated first, and their child buttons
			// are still wired afterwards.
			hud.menuDialog.SetActive(false);
			hud.rateUsFairy.SetActive(false);
			// Each rate-us button carries its cRateUs answer and a reference back to the fairy
			// that holds it.
			RateUsAnswer(hud.rateUsFairy, "RateReviewed", cRateUs.AppReviewd);
			RateUsAnswer(hud.rateUsFairy, "RateNever", cRateUs.NeverReview);
			RateUsAnswer(hud.rateUsFairy, "RateLater", cRateUs.ReviewLater);
			hud.prizeGlow.SetActive(false);
			SceneKit.Button<eUpcomingPrizeClicked>(root, "NextPrizeButton");
			SceneKit.Button<ePotionClicked>(root, "PotionButton");
			SceneKit.Button<eQuestClicked>(root, "QuestButton");
			SceneKit.Label(root, "LabNotification");
			SceneKit.Button<eEventSaleBoxClicked>(root, "EventSaleBox");

			pHudDialogsReferences dialogs = SceneKit.HudDialogs(root);
			// The handler lives on the dialog object itself. Its four option children and its
			// timer label are then looked up by name under that dialog.
			cNeedMoreCoinsDailog needMore = dialogs.needMoreCoinsDialog.AddComponent<cNeedMoreCoinsDailog>();
			needMore.video_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "VideoOption");
			eWatchVideoClick watch = SceneKit.Button<eWatchVideoClick>(needMore.video_dlg, "WatchVideoForCoins");
			// This button is fixed to the GetMore ad placement and to a coin reward.
			watch.placement = AdPlacement.GetMore;
			watch.rewardType = RewardType.Coins;
			needMore.wheel_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "WheelOption");
			needMore.slot_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "SlotOption");
			needMore.buy_Coins_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "BuyCoinsOption");
			needMore.timerText = SceneKit.Label(dialogs.needMoreCoinsDialog, "FreeCoinsTimer");

			UpcomingPrize(dialogs.upcomingPrizeDialog);
			TableScene.Build(root);
			DebugPanel(root);

			GameObject fairyDialog = SceneKit.Hidden(root, "AdsConfirmationDialog");
			cAdsConfirmationDlg confirmation = fairyDialog.AddComponent<cAdsConfirmationDlg>();
			confirmation.RewardText = SceneKit.Label(fairyDialog, "RewardText");
			// Wire order is the reverse of a quick read: the dialog object is created first so
			// that the Fairy opener and both of its inner buttons can hold a reference to it.
			confirmation.IconLeft = SceneKit.Add<UISprite>(fairyDialog, "IconLeft");
			confirmation.IconRight = SceneKit.Add<UISprite>(fairyDialog, "IconRight");
			SceneKit.Button<eFairyClicked>(root, "Fairy").adsConfirmationDialog = fairyDialog;
			eAdsConfirmationClicked watchFairy = SceneKit.Button<eAdsConfirmationClicked>(fairyDialog, "WatchFairyVideo");
			watchFairy.adsConfirmationDialog = fairyDialog;
			// Only WatchFairyVideo sets watchVideo. FairyClose uses the same component type with
			// watchVideo left at its default.
			watchFairy.watchVideo = true;
			SceneKit.Button<eAdsConfirmationClicked>(fairyDialog, "FairyClose").adsConfirmationDialog = fairyDialog;

			// The scene-load script is added last, after every reference above has been assigned.
			root.AddComponent<eMainMenuSceneLoad>();
		}

		/// <summary>The upcoming-prize dialog; its buttons reach its handlers through UIButtonMessage.</summary>
		static void UpcomingPrize(GameObject dialog)
		{
			// Every UIButtonMessage in this dialog targets the dialog object, because
			// cuUpcomingPrize and its handler methods sit there.
			cuUpcomingPrize upcoming = dialog.AddComponent<cuUpcomingPrize>();
			upcoming.usersGoldBars = SceneKit.Label(dialog, "usersGoldBars");
			upcoming.usersBucks = SceneKit.Label(dialog, "usersBucks");
			upcoming.getQuestPrizeDescription = SceneKit.Child(dialog, "getQuestPrizeDescription");
			upcoming.topQuestPrizeWidParent = SceneKit.Child(dialog, "topQuestPrize");
			upcoming.topQuestPrizeSprite = SceneKit.Add<UISprite>(upcoming.topQuestPrizeWidParent, "topQuestPrizeSprite");
			upcoming.topNonQuestPrizeWidParent = SceneKit.Child(dialog, "topNonQuestPrize");
			upcoming.topNonQuestPrizeSprite = SceneKit.Add<UISprite>(upcoming.topNonQuestPrizeWidParent, "topNonQuestPrizeSprite");
			cUpcomingPrizeAnim anim = upcoming.topNonQuestPrizeSprite.gameObject.AddComponent<cUpcomingPrizeAnim>();
			anim.endAnim = upcoming.topNonQuestPrizeSprite.gameObject.AddComponent<TweenScale>();
			// The scale tween is created disabled, so it waits for cUpcomingPrizeAnim, which holds
			// it as endAnim.
			anim.endAnim.enabled = false;
			upcoming.topNonQuestPrizeBuyBtn = Message(upcoming.topNonQuestPrizeWidParent, "ChangeRandom", dialog, "ChangeBucksClicked");
			upcoming.nextQuestPrizeBottom = SceneKit.Add<UISprite>(dialog, "nextQuestPrizeBottom").gameObject;
			upcoming.reqGoldBar = SceneKit.Label(dialog, "reqGoldBar");
			upcoming.buyBtnGoldBarE = Message(dialog, "BuyQuestPrize", dialog, "ChangeToQuestPrizeClicked");
			upcoming.buyBtnGoldBarD = SceneKit.Child(dialog, "BuyQuestPrizeDisabled");
			upcoming.buyBtnCostLbl = SceneKit.Label(dialog, "buyCost");
			upcoming.prizeBox = SceneKit.Child(dialog, "prizeBox");
			upcoming.prize = SceneKit.Child(dialog, "prize");
			TweenPosition prizeTween = upcoming.prize.AddComponent<TweenPosition>();
			prizeTween.enabled = false;
			// The prize rises 100 units, from y 90 to y 190 at x −130. When the tween finishes it
			// calls AnimateBox on the dialog. It is disabled so it does not play on creation.
			prizeTween.from = new Vector3(-130, 90, 0);
			prizeTween.to = new Vector3(-130, 190, 0);
			prizeTween.eventReceiver = dialog;
			prizeTween.callWhenFinished = "AnimateBox";
			upcoming.QuestIcon = SceneKit.Child(dialog, "QuestIcon");
			upcoming.Arrow = SceneKit.Child(dialog, "Arrow");
			upcoming.FreeBtn = Message(dialog, "FreeQuestPrize", dialog, "ChangeToFreeQuestPrizeClicked");
			// The free-prize button starts hidden.
			upcoming.FreeBtn.SetActive(false);
			upcoming.normalBtn = SceneKit.Child(dialog, "normalBtn");
			upcoming.boxPrefab = (GameObject)Resources.Load("QuestPrizeBox");
			upcoming.notEnoughDlg = SceneKit.Hidden(dialog, "notEnoughDlg");
			upcoming.needMoreDlgTitleLabel = SceneKit.Label(upcoming.notEnoughDlg, "needMoreTitle");
			upcoming.needMoreDlgItemSprite = SceneKit.Add<UISprite>(upcoming.notEnoughDlg, "needMoreItem");
			upcoming.requiredLabel = SceneKit.Label(upcoming.notEnoughDlg, "required");
			// The not-enough dialog's buttons send their messages to the outer dialog, not to
			// notEnoughDlg.
			Message(upcoming.notEnoughDlg, "BuyMore", dialog, "BuyMoreClicked");
			Message(upcoming.notEnoughDlg, "NeedMoreClose", dialog, "NeedMoreCloseClicked");
			upcoming.noMoreLeftLabelBottom = SceneKit.Child(dialog, "noMoreLeft");
			upcoming.alreadyQuestPrizelbl = SceneKit.Child(dialog, "alreadyQuestPrize");
			upcoming.giftBox = SceneKit.Child(dialog, "giftBox");
			Message(dialog, "CloseUpcoming", dialog, "CloseClicked");
		}

		static void RateUsAnswer(GameObject fairy, string name, string answer)
		{
			eRateUsAnswerClicked button = SceneKit.Button<eRateUsAnswerClicked>(fairy, name);
			button.answer = answer;
			button.rateUsFairy = fairy;
		}

		static GameObject Message(GameObject parent, string name, GameObject target, string functionName)
		{
			// With NGUI's UIButtonMessage, a click sends functionName to target. The button's
			// GameObject is returned so callers can store it or hide it.
			UIButtonMessage message = SceneKit.Button<UIButtonMessage>(parent, name);
			message.target = target;
			message.functionName = functionName;
			return message.gameObject;
		}

		/// <summary>The debug buttons and the player editor's view.</summary>
		static void DebugPanel(GameObject root)
		{
			GameObject panel = SceneKit.Child(root, "DebugPanel");
			SceneKit.Button<ePrizePenguin>(panel, "PrizePenguin");
			SceneKit.Button<ePrizePuppy>(panel, "PrizePuppy");
			SceneKit.Button<eResetPrizeBar>(panel, "ResetPrizeBar");
			// karmaType is set to 7 as it stands.
			SceneKit.Button<eSetKarma>(panel, "SetKarma7").karmaType = 7;
			SceneKit.Label(panel, "PlayerEditor");
		}
	}
}
