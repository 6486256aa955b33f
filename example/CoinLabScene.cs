// The coin lab: ten chip slots, five karma slots and three special slots (ids 1, 2 and 4), each
// with its stars, recipe checks, research bar and buttons; the tab, info and dialog buttons.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the coin lab scene. The holder's slot lists are assigned here because Holder fills an
	/// array or list only when its size is given.
	/// </summary>
	public static class CoinLabScene
	{
		/// <summary>
		/// Builds the root, its holder, cameras and dialogs, then the eighteen slots and the three
		/// tab buttons. The load script is added last, once every reference it may read is set.
		/// </summary>
		public static void Build()
		{
			GameObject root = new GameObject("CoinLab");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			SceneKit.Label(root, "LabNotification");
			SceneKit.Label(root, "TutorialUpgradeTimer");
			// Each of the four dialog fields is sized 1, so Holder creates one child for each and
			// the [0] reads below are valid. Array and list fields missing from this dictionary
			// stay unfilled.
			pUICoinLabReferences refs = SceneKit.Holder<pUICoinLabReferences>(root, "UICoinLabReferences", new Dictionary<string, int>
			{
				{ "dlgNeedDollarsRegular", 1 }, { "dlgNeedDollarsTweenables", 1 }, { "dlgNeedRecipeRegular", 1 }, { "dlgNeedRecipeTweenables", 1 }
			});
			// 1 << 8 is the mask for layer 8 alone, and 1 << 9 for layer 9, so each camera draws
			// only its own layer.
			refs.camScroller.gameObject.AddComponent<Camera>().cullingMask = 1 << 8;
			refs.camBackground.gameObject.AddComponent<Camera>().cullingMask = 1 << 9;
			refs.draggable_camera.AddComponent<Camera>();
			refs.infoText.AddComponent<UILabel>();
			refs.infoText.transform.parent = refs.infoDialog.transform;
			refs.infoDlgBg.transform.parent = refs.infoDialog.transform;
			SceneKit.Button<eLabDialogClosed>(refs.infoDialog, "InfoClose");
			SceneKit.Button<eLabDialogClosed>(refs.dlgNeedDollarsRegular[0], "NeedBucksClose");
			SceneKit.Button<eLabDialogClosed>(refs.dlgNeedRecipeRegular[0], "NeedRecipeClose");
			foreach (GameObject tweenable in new[] { refs.dlgNeedDollarsTweenables[0], refs.dlgNeedRecipeTweenables[0] })
				tweenable.AddComponent<TweenScale>().enabled = false;
			// Everything here starts inactive. GameObject.Find and the host's show command skip
			// inactive objects, so none of these can be clicked until game code activates it.
			foreach (GameObject dialog in new[] { refs.infoDialog, refs.dlgBlocker, refs.DialogueBlockerDollar, refs.DialogueBlockerRecepie,
				refs.dlgNeedDollarsRegular[0], refs.dlgNeedDollarsTweenables[0], refs.dlgNeedRecipeRegular[0], refs.dlgNeedRecipeTweenables[0], refs.tutorialArrow })
				dialog.SetActive(false);

			refs.coin_slot_set = new List<GameObject>();
			// Chip ids 1 to 9 get info index id - 1 (id 3 gets 2). Id 10 gets 18 instead of 9.
			for (int id = 1; id <= 10; id++)
				refs.coin_slot_set.Add(Slot(refs.tab_coins, UpgradeType.Chip, id, id == 10 ? 18 : id - 1));
			refs.karma_slot_set = new List<GameObject>();
			// Info indices by karma id: id 1 gets 10, 2 gets 12, 3 gets 11, 4 gets 9 and 5 gets
			// 13.
			int[] karmaInfo = { 10, 12, 11, 9, 13 };
			for (int id = 1; id <= 5; id++)
				refs.karma_slot_set.Add(Slot(refs.tab_karma, UpgradeType.Karma, id, karmaInfo[id - 1]));
			refs.special_slot_set = new List<GameObject>();
			// Only ids 1, 2 and 4 are built. Each gets info index 13 + id, giving 14, 15 and 17.
			foreach (int id in new[] { 1, 2, 4 })
				refs.special_slot_set.Add(Slot(refs.tab_special, UpgradeType.Special, id, 13 + id));

			string[] tabs = { "TabChips", "TabKarma", "TabSpecials" };
			for (int i = 0; i < tabs.Length; i++)
				SceneKit.Button<eLabTabClicked>(root, tabs[i]).tab = (UpgradeType)i;
			root.AddComponent<eCoinLabSceneLoad>();
		}

		/// <summary>
		/// Builds one slot and names it from the type and id, e.g. Chip and 3 give "SlotChip3" and
		/// "ResearchChip3". The click scripts get only the id, so Chip1, Karma1 and Special1 share
		/// an upgradeId and differ only by name.
		/// </summary>
		static GameObject Slot(GameObject tab, UpgradeType type, int upgradeId, int infoIndex)
		{
			string name = type.ToString() + upgradeId;
			// Holder makes ten star children (levelStars0 to levelStars9), three checks and seven
			// fill-bar lights, each named after its field plus an index.
			pSlotReferences slot = SceneKit.Holder<pSlotReferences>(tab, "Slot" + name, new Dictionary<string, int>
			{
				{ "levelStars", 10 }, { "checks", 3 }, { "fillBarLights", 7 }
			});
			slot.fillBarObj.AddComponent<UISpriteAnimation>();
			foreach (GameObject light in slot.fillBarLights)
				light.transform.parent = slot.fillBarObj.transform;
			slot.btnQuest.SetActive(false);
			slot.fillBarCover.AddComponent<UISprite>();
			slot.btnResearch.name = "Research" + name;
			slot.btnResearch.AddComponent<BoxCollider>();
			slot.btnResearch.AddComponent<eResearchClicked>().upgradeId = upgradeId;
			slot.btnInstant.name = "Instant" + name;
			slot.btnInstant.AddComponent<BoxCollider>();
			slot.btnInstant.AddComponent<eInstantUpgradeClicked>().upgradeId = upgradeId;
			slot.btnSpeedUp.name = "SpeedUp" + name;
			slot.btnSpeedUp.AddComponent<BoxCollider>();
			slot.btnSpeedUp.AddComponent<eSpeedUpClicked>().upgradeId = upgradeId;
			foreach (GameObject button in new[] { slot.btnResearch, slot.btnInstant, slot.btnSpeedUp })
				SceneKit.Add<UISprite>(button, "icon");
			// The ten stars come first, then the three buttons, then eight labels.
			List<GameObject> unlocked = new List<GameObject>(slot.levelStars) { slot.btnResearch, slot.btnInstant, slot.btnSpeedUp };
			foreach (UILabel label in new[] { slot.lblName, slot.lblLevel, slot.lblCount1, slot.lblCount2, slot.lblCount3, slot.lblTime, slot.lblInstantCost, slot.lblSpeedUpCost })
				unlocked.Add(label.gameObject);
			// Moving every widget under unlockStates lets the whole group be shown or hidden by
			// activating or deactivating that one object.
			foreach (GameObject widget in unlocked)
				widget.transform.parent = slot.unlockStates.transform;
			// The slot's info button carries the info index from Build, not the upgrade id.
			SceneKit.Button<eInfoClicked>(slot.gameObject, "Info" + name).buttonIndex = infoIndex;
			return slot.gameObject;
		}
	}
}
