// The slot machine and grand wheel screens: their bet, pay table and dialog buttons, the "more"
// buttons to each shop tab, and the slot's win animation.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the slot machine and grand wheel scenes, which share the "more currency" buttons.
	/// </summary>
	public static class SlotAndWheelScenes
	{
		/// <summary>
		/// Hides the win stars and the four dialogs, then adds the "more" buttons, the win
		/// animation and, last, the load script.
		/// </summary>
		public static void SlotMachine()
		{
			GameObject root = new GameObject("SlotMachine");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pSlotMachineReferences refs = SceneKit.Holder<pSlotMachineReferences>(root, "SlotMachineReferences");
			refs.winStars.AddComponent<TweenScale>().enabled = false;
			SceneKit.Button<eBet>(root, "Bet");
			SceneKit.Button<eBetBucks>(root, "BetBucks");
			SceneKit.Button<ePayTable>(root, "PayTable");
			SceneKit.Button<eOkBtnClick>(refs.diamondDialog, "DiamondOk");
			SceneKit.Button<eMoreGoldBarDialogOKClick>(refs.moreGoldBarDialog, "MoreGoldOk");
			SceneKit.Button<eMoreGoldBarsDialogClose>(refs.moreGoldBarDialog, "MoreGoldClose");
			SceneKit.Button<eMorePartyBucksDialogOKClick>(refs.morePartyBucksDialog, "MoreBucksOk");
			SceneKit.Button<eMoreBucksDialogClose>(refs.morePartyBucksDialog, "MoreBucksClose");
			// The two buttons share a script and are told apart by type: 0 for gold bars, 1 for
			// bucks.
			SceneKit.Button<eMoreGoldBarsOk>(root, "GetGoldBars").type = 0;
			SceneKit.Button<eMoreGoldBarsOk>(root, "GetBucks").type = 1;
			foreach (GameObject dialog in new[] { refs.winStars, refs.payTableDialog, refs.diamondDialog, refs.moreGoldBarDialog, refs.morePartyBucksDialog })
				dialog.SetActive(false);
			MoreButtons(root, eMoreCurrencyOk.CurrentScene.Slot);
			WinAnimation(root);
			root.AddComponent<eSlotSceneLoad>();
		}

		/// <summary>
		/// The wheel has one dialog, its diamond OK button, and the same "more" buttons marked with
		/// the wheel scene.
		/// </summary>
		public static void GrandWheel()
		{
			GameObject root = new GameObject("GrandWheel");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pWheelReferences refs = SceneKit.Holder<pWheelReferences>(root, "WheelReferences");
			SceneKit.Button<eOkWheelBtnClick>(refs.diamondDialog, "WheelDiamondOk");
			refs.diamondDialog.SetActive(false);
			MoreButtons(root, eMoreCurrencyOk.CurrentScene.Wheel);
			root.AddComponent<eWheelSceneLoad>();
		}

		static void MoreButtons(GameObject root, eMoreCurrencyOk.CurrentScene scene)
		{
			// One button per NavigateTo value, named "More" plus the value. Each records the scene
			// it sits in so its click knows where it came from.
			foreach (eMoreCurrencyOk.NavigateTo tab in System.Enum.GetValues(typeof(eMoreCurrencyOk.NavigateTo)))
			{
				eMoreCurrencyOk more = SceneKit.Button<eMoreCurrencyOk>(root, "More" + tab);
				more.currentScene = scene;
				more.navigateTo = tab;
			}
		}

		/// <summary>
		/// The animation root starts hidden. Every tween is added disabled so none plays until game
		/// code enables it.
		/// </summary>
		static void WinAnimation(GameObject root)
		{
			GameObject win = SceneKit.Hidden(root, "WinAnimation");
			SlotMachineWInAnimation animation = win.AddComponent<SlotMachineWInAnimation>();
			animation.winSprite = SceneKit.Add<UISprite>(win, "winSprite").gameObject;
			animation.winSprite.transform.localPosition = new Vector3(0, 80, 0);
			// Scales up from zero over 0.3 s.
			TweenScale scale = animation.winSprite.AddComponent<TweenScale>();
			scale.from = Vector3.zero;
			scale.duration = 0.3f;
			scale.enabled = false;
			// A full turn on z, repeating.
			TweenRotation rotation = animation.winSprite.AddComponent<TweenRotation>();
			rotation.to = new Vector3(0, 0, 360);
			rotation.style = UITweener.Style.Loop;
			rotation.enabled = false;
			// Pulses alpha toward 0.2 and back every 0.1 s.
			TweenAlpha fade = animation.winSprite.AddComponent<TweenAlpha>();
			fade.to = 0.2f;
			fade.style = UITweener.Style.PingPong;
			fade.duration = 0.1f;
			fade.enabled = false;
			// Starts at y 80, where the sprite was placed above, and rises to y 200 over 0.5 s.
			TweenPosition move = animation.winSprite.AddComponent<TweenPosition>();
			move.from = new Vector3(0, 80, 0);
			move.to = new Vector3(0, 200, 0);
			move.duration = 0.5f;
			move.enabled = false;
			animation.boxes = SceneKit.Hidden(win, "boxes");
			animation.winBoxLeft = SceneKit.Add<UISprite>(animation.boxes, "winBoxLeft");
			animation.winBoxRight = SceneKit.Add<UISprite>(animation.boxes, "winBoxRight");
			foreach (UISprite box in new[] { animation.winBoxLeft, animation.winBoxRight })
			{
				// Each box fades in from zero alpha over 0.3 s.
				TweenAlpha boxFade = box.gameObject.AddComponent<TweenAlpha>();
				boxFade.from = 0;
				boxFade.duration = 0.3f;
				boxFade.enabled = false;
			}
			// The label and the shine start hidden.
			animation.label = SceneKit.Hidden(win, "winLabel");
			animation.winShine = SceneKit.Hidden(win, "winShine");
		}
	}
}
