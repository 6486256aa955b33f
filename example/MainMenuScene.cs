// The main menu: the HUD, its dialogs and the first commit's main-menu scripts.
using UnityEngine;

namespace Host
{
	public static class MainMenuScene
	{
		public static void Build()
		{
			GameObject root = new GameObject("MainMenu");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pHudReferences hud = SceneKit.Holder<pHudReferences>(root, "HudReferences");
			hud.menuDialog.SetActive(false);
			hud.rateUsFairy.SetActive(false);
			SceneKit.Button<eQuestClicked>(root, "QuestButton");
			SceneKit.Label(root, "LabNotification");

			pHudDialogsReferences dialogs = SceneKit.HudDialogs(root);
			cNeedMoreCoinsDailog needMore = dialogs.needMoreCoinsDialog.AddComponent<cNeedMoreCoinsDailog>();
			needMore.video_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "VideoOption");
			eWatchVideoClick watch = SceneKit.Button<eWatchVideoClick>(needMore.video_dlg, "WatchVideoForCoins");
			watch.placement = AdPlacement.GetMore;
			watch.rewardType = RewardType.Coins;
			needMore.wheel_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "WheelOption");
			needMore.slot_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "SlotOption");
			needMore.buy_Coins_dlg = SceneKit.Child(dialogs.needMoreCoinsDialog, "BuyCoinsOption");
			needMore.timerText = SceneKit.Label(dialogs.needMoreCoinsDialog, "FreeCoinsTimer");

			GameObject fairyDialog = SceneKit.Hidden(root, "AdsConfirmationDialog");
			cAdsConfirmationDlg confirmation = fairyDialog.AddComponent<cAdsConfirmationDlg>();
			confirmation.RewardText = SceneKit.Label(fairyDialog, "RewardText");
			confirmation.IconLeft = SceneKit.Add<UISprite>(fairyDialog, "IconLeft");
			confirmation.IconRight = SceneKit.Add<UISprite>(fairyDialog, "IconRight");

			root.AddComponent<eMainMenuSceneLoad>();
		}
	}
}
