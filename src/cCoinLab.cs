/*
 * Drives the upgrade lab screen: it shows three tabs of upgrade slots (Chip, Karma, Special),
 * fills each slot from the upgrade, recipe and prize data, and runs timed research, speed-up and
 * instant upgrades. OnOpen finds the scene's reference component and forces SetTab, which shows
 * the chosen tab, hides the others, calls LoadSlots and moves the scroll camera. Tick is called
 * repeatedly and, at most once a second, TickSlots advances research timers, redraws progress bars
 * and finishes upgrades whose time has run out. All state is static and shared: the current tab,
 * the pending camera offset and the list of open dialog objects. OnClose resets them so the next
 * open starts on the Chip tab.
 */
using System.Collections.Generic;
using UnityEngine;

public static class cCoinLab
{
	/// <summary>
	/// Set in OnOpen and cleared in OnClose; most methods dereference it without checking, so they
	/// can only run while the lab is open.
	/// </summary>
	public static pUICoinLabReferences refs;
	
	/// <summary>
	/// Tab that LoadSlots, TickSlots, StartResearch and DoUpgrade act on; OnClose sets it back to
	/// Chip.
	/// </summary>
	private static UpgradeType currentTab = UpgradeType.Chip;
	/// <summary>
	/// Seconds left per Chip upgrade id, written by TickSlots through UpdateNotificationInfo and
	/// emptied on each OnOpen.
	/// </summary>
	public static Dictionary<int, double> secondsLeftInUpgrade = new Dictionary<int, double>();

	/// <summary>
	/// Camera Y position used by the next UpdateCameraPosition, which then resets it to 0 so later
	/// tab switches start at the top.
	/// </summary>
	public static float dragCameraOffset = 1200f;
	/// <summary>
	/// False after SetTabToOpen; it stops OnOpen from overwriting the offset that call computed.
	/// </summary>
	public static bool isNormalNavigation = true;
	public static bool uiInitialized = false;

	/// <summary>
	/// Every object shown by Activate or ActivateWithTween, kept so HideDialog can turn them all
	/// off again.
	/// </summary>
	public static List<GameObject> activeDialogElements = new List<GameObject>();

	/// <summary>
	/// Static, so the chip achievement check in OnOpen happens once per run of the program, not
	/// once per opening.
	/// </summary>
	private static bool achievementsCheckedPerSession = false;

	/// <summary>
	/// Picks the tab and scroll position for the next OnOpen. Slot ids are turned into a row index
	/// and each row is 248 units. For Karma, id 5 becomes row 0 and id 7 becomes row 1, giving an
	/// offset of -248. For Chip, ids above 2 drop by one, so id 4 becomes row 3 and offset -744.
	/// The Special tab keeps the current offset here, and SetTab later sets it to 0.
	/// </summary>
	public static void SetTabToOpen(UpgradeType tab_, int id)
	{
		isNormalNavigation = false;
		currentTab = tab_;
		if(currentTab != UpgradeType.Special)
		{
			float offsetDelta = currentTab == UpgradeType.Karma ? -600 : -280;
			
			if( currentTab == UpgradeType.Karma )//we need this as the karma tab does not have an id of 5
			{
				if(id == 5)
				{
					id = 0;
				}
				else
				{
					id -= 6;
				}
			}
			if( currentTab == UpgradeType.Chip && id > 2 )//----We need this to bypass iValue when it is 3
			{				
				id--;
			}
			dragCameraOffset = 0 - ( 248 * id );
		}
	}

	public static void OnOpen(GameObject sceneGroup)
	{
		// Clears timers left over from the last session so only upgrades ticked from now on have
		// entries.
		secondsLeftInUpgrade.Clear();
		// Must run before SetTab, because SetTab and everything it calls read refs.
		refs = sceneGroup.transform.Find ("UICoinLabReferences").GetComponent<pUICoinLabReferences> ();
		// A normal open of the Chip tab on the jungle table ignores the 1200 default and starts
		// the camera at 0.
		if( cCoinLab.isNormalNavigation && currentTab == UpgradeType.Chip && cTable.IsJungleTable())
		{
			cCoinLab.dragCameraOffset = 0f;
		}
		// Forced, because currentTab often already equals the tab, and without force SetTab would
		// return without drawing anything.
		SetTab(currentTab,true);
		uiInitialized = true;
		refs.scrollDetector.enabled = true;
		cUI.openingUI = false;
		Resources.UnloadUnusedAssets( );
		if(!achievementsCheckedPerSession)
		{
			cLeaderboards.ValidateUpgradeChipsAchievement();
			achievementsCheckedPerSession = true;
		}

		setKarmaTextandLabels();
		cAnalyticsInterface.FTUEUpgradesOpened();
		cLoadingView.Hide();

		// The dollar balance is sent as a string property with the open event.
		Dictionary<string,object> properties = new Dictionary<string, object>();
		properties.Add("Dollars",cMasterPrefs.Instance.Dollars.ToString());
		cAnalyticsInterface.UIOpen("Upgrade UI Open",properties);
	}
	/// <summary>
	/// Drops the references and resets the tab and navigation flags, so a stray Tick while the lab
	/// is closed does not touch UI objects.
	/// </summary>
	public static void OnClose()
	{
		refs = null;
		uiInitialized = false;
		currentTab = UpgradeType.Chip;
		isNormalNavigation = true;
		activeDialogElements.Clear();
	}

	/// <summary>
	/// When the given quest cards are revealed, swaps the sprite and label of karma slots 7, 8 and
	/// 9 to their upgraded look. It is re-applied at the end of every LoadSlots and in OnOpen.
	/// </summary>
	private static void setKarmaTextandLabels()
	{
		if(cQuestData.IsQuestCardRevealed(41)) //Dice Roll
		{
			refs.karmaSprite_7.spriteName = "karma_super_magic_pharaoh";
			refs.karmaLabel_7.text = "Super\nDice Roll";
			refs.karmaLabel_7.MakePixelPerfect();
		}
		if( cQuestData.IsQuestCardRevealed(51)) //Super Mega Dozer
		{
			refs.karmaSprite_8.spriteName = "karma_super_mega_dozer";
			refs.karmaLabel_8.text = "Super\nMega Dozer";
			refs.karmaLabel_8.MakePixelPerfect();
		}
		if(cQuestData.IsQuestCardRevealed(61)) //Super Dozer Wall
		{
			refs.karmaSprite_9.spriteName = "karma_super_dozer_wall";
			refs.karmaLabel_9.text = "Super\nCard Shield";
			refs.karmaLabel_9.MakePixelPerfect();
		}

		
	}

	/// <summary>
	/// Null-checked, so it can be called while the lab is closed and then does nothing.
	/// </summary>
	public static void RefreshBucks()
	{
		if( refs != null)
		{
			refs.dollars.text = cMasterPrefs.Instance.Dollars.ToString();
		}
	}
	/// <summary>
	/// Rebuilds every slot of one tab from the data. Slot objects are walked in order while
	/// upgradeId counts from 1. On the Special tab id 3 is skipped, so the slots map to ids 1, 2,
	/// 4, 5 and so on. Karma names come from a separate counter that starts at 0.
	/// </summary>
	public static void LoadSlots(UpgradeType type)
	{
		refs.dollars.text = cMasterPrefs.Instance.Dollars.ToString();

		List<GameObject> slots;
		if (type == UpgradeType.Chip)
		{
			// Each branch first sets the ready glow for its tab, then picks that tab's slot list.
			UpdateCoinCellsBgNeon();
			slots = refs.coin_slot_set;
		}
		else if (type == UpgradeType.Karma)
		{
			UpdateKarmaCellsBgNeon();
			slots = refs.karma_slot_set;
		}
		else
		{
			UpdateSpecialsCellsBgNeon();
			slots = refs.special_slot_set; 
		}

		int upgradeId = 1;
		int karmaIndex = 0; 		//this hack is because the karma tab does not have a 5th upgrade and that screws up the model
									//such that an object index of 5 expects a value of 6 (or something like that)
		foreach (GameObject obj in slots)
		{
			pSlotReferences slotRefs = obj.GetComponent<pSlotReferences>();
			// Clears every dynamic widget first, so only the ones chosen below are visible for the
			// slot's current state.
			HideDynamic(slotRefs);

			if (type == UpgradeType.Karma)
			{
				slotRefs.lblName.text = cData.GetNameStringForId(karmaIndex, UpgradeType.Karma);
				karmaIndex++;
			}
			else if (type == UpgradeType.Special && upgradeId == 3)
			{
				upgradeId++;
			}

			int upgradeLevel = cUpgradesData.GetUpgradeLevel(type, upgradeId);
			slotRefs.lblLevel.text = "Level " + upgradeLevel;
			// One star per level gained; levelStars must hold at least as many entries as the
			// maximum level.
			for (int level = 0; level < upgradeLevel; ++level)
			{
				NGUITools.SetActive(slotRefs.levelStars[level] , true);
			}

			int tableId = gConstants.TableIdJungle;

			// The prize counts come from the jungle table with color indices 0, 1 and 2, one for each
			// recipe line.
			mRecipe recipeToBeatForThisUpgrade = cData.GetRecipeForUpgrade(type, upgradeId, upgradeLevel);
			int count1 = cPrizeData.GetCountForPrizeWithColor(tableId, recipeToBeatForThisUpgrade.prize1, 0);
			int count2 = cPrizeData.GetCountForPrizeWithColor(tableId, recipeToBeatForThisUpgrade.prize2, 1);
		 	int count3 = cPrizeData.GetCountForPrizeWithColor(tableId, recipeToBeatForThisUpgrade.prize3, 2);

			// Each recipe line shows a check instead of a counter once its owned count meets the
			// requirement, or when the slot is maxed or researching. For example, 3 owned of 5
			// needed shows "3/5".
			int researchStatus = cUpgradesData.GetUpgradeState(type, upgradeId);
			
			if (count1 >= recipeToBeatForThisUpgrade.prize1Count || upgradeLevel == gConstants.UPGRADE_MAX_LEVEL || researchStatus == gConstants.SLOT_STATE_RESEARCHING){
				NGUITools.SetActive(slotRefs.checks[0] , true);
				NGUITools.SetActive(slotRefs.lblCount1.gameObject, false);
			} else {
				slotRefs.lblCount1.text = count1 + "/" + recipeToBeatForThisUpgrade.prize1Count;
				NGUITools.SetActive(slotRefs.lblCount1.gameObject, true);
			}
			if (count2 >= recipeToBeatForThisUpgrade.prize2Count || upgradeLevel == gConstants.UPGRADE_MAX_LEVEL || researchStatus == gConstants.SLOT_STATE_RESEARCHING){
				NGUITools.SetActive(slotRefs.checks[1] , true);
				NGUITools.SetActive(slotRefs.lblCount2.gameObject, false);
			} else {
				slotRefs.lblCount2.text = count2 + "/" + recipeToBeatForThisUpgrade.prize2Count;
				NGUITools.SetActive(slotRefs.lblCount2.gameObject, true);
			}
			if (count3 >= recipeToBeatForThisUpgrade.prize3Count || upgradeLevel == gConstants.UPGRADE_MAX_LEVEL || researchStatus == gConstants.SLOT_STATE_RESEARCHING){
				NGUITools.SetActive(slotRefs.checks[2] , true);
				NGUITools.SetActive(slotRefs.lblCount3.gameObject, false);
			} else {
				slotRefs.lblCount3.text = count3 + "/" + recipeToBeatForThisUpgrade.prize3Count;
				NGUITools.SetActive(slotRefs.lblCount3.gameObject, true);
			}

			// Only one state block shows: maxed, idle with research and instant buttons, or
			// researching with the fill bar and speed-up button. Costs are read from the speed-up
			// table entry for the next level.
			if (upgradeLevel == gConstants.UPGRADE_MAX_LEVEL) {
				NGUITools.SetActive(slotRefs.maxedOut , true);
			}
			else if (researchStatus == gConstants.SLOT_STATE_NONE) {
				NGUITools.SetActive(slotRefs.btnResearch , true);
				NGUITools.SetActive(slotRefs.btnInstant , true);
				NGUITools.SetActive(slotRefs.lblInstantCost.gameObject, true);
				slotRefs.lblInstantCost.text = gEconomy.researchSpeedups[upgradeLevel + 1].instantCost.ToString();
			}
			else if (researchStatus == gConstants.SLOT_STATE_RESEARCHING) {
				NGUITools.SetActive(slotRefs.fillBarObj , true);
				NGUITools.SetActive(slotRefs.fillBarCover , true);
				NGUITools.SetActive(slotRefs.btnSpeedUp , true);
				NGUITools.SetActive(slotRefs.lblTime.gameObject, true);
				NGUITools.SetActive(slotRefs.btnSpeedUp , true);
				NGUITools.SetActive(slotRefs.lblSpeedUpCost.gameObject, true);
				slotRefs.lblSpeedUpCost.text = gEconomy.researchSpeedups[upgradeLevel + 1].dollars.ToString();
			}

			upgradeId++;
		}
		setKarmaTextandLabels();
	}


	/// <summary>
	/// Swaps the three button sprites for jungle versions. On the ocean table it returns early and
	/// leaves the default sprites. For any other table id the names stay empty and are still
	/// assigned.
	/// </summary>
	private static void UpdateBtnTextures(pSlotReferences slotRefs)
	{
		string upgrade = string.Empty;
		string instant = string.Empty;
		string speedUp = string.Empty;

		switch ( cMasterPrefs.Instance.TableId )
		{
			case gConstants.TableIdOcean:	// GreenTable
				// Default textures are for GreenTable
				return;
			case gConstants.TableIdJungle:
				upgrade = "j.upgrade_btn";
				instant = "j.instant_upgrade_btn";
				speedUp = "j.speedup_btn";
				break;
		}

		UISprite spriteToChange = null;

		spriteToChange = slotRefs.btnResearch.GetComponentInChildren<UISprite>();
		if( spriteToChange != null)
		{
			spriteToChange.spriteName = upgrade;
			spriteToChange.MakePixelPerfect();
		}

		spriteToChange = slotRefs.btnInstant.GetComponentInChildren<UISprite>();
		if( spriteToChange != null)
		{
			spriteToChange.spriteName = instant;
			spriteToChange.MakePixelPerfect();
		}

		spriteToChange = slotRefs.btnSpeedUp.GetComponentInChildren<UISprite>();
		if( spriteToChange != null)
		{
			spriteToChange.spriteName = speedUp;
			spriteToChange.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Same table switch as UpdateBtnTextures, applied to the fill bar animation prefix and cover
	/// sprite.
	/// </summary>
	private static void UpdateFillBarTextures(pSlotReferences slotRefs)
	{
		string animationNamePrefix = string.Empty;
		string spriteName = string.Empty;

		switch ( cMasterPrefs.Instance.TableId )
		{
			case gConstants.TableIdOcean:	// GreenTable
				// Default textures are for GreenTable
				return;
			case gConstants.TableIdJungle:
				animationNamePrefix = "j.anim_";
				spriteName = "j.upgrading_bar";
				break;
		}

		UISpriteAnimation anim = slotRefs.fillBarObj.GetComponent<UISpriteAnimation>();
		if( anim != null)
		{
			anim.namePrefix = animationNamePrefix;
		}

		UISprite sprite = slotRefs.fillBarCover.GetComponent<UISprite>();
		if( sprite != null)
		{
			sprite.spriteName = spriteName;
			sprite.MakePixelPerfect();
		}
	}


	/// <summary>
	/// Time.time of the last TickSlots run; starting at 0 means no ticks happen during the first
	/// second of play.
	/// </summary>
	private static float coinTickStamp;
	public static void Tick()
	{
		float now = Time.time;
		// Throttle: calls less than one second apart are ignored, so timers and labels update once
		// a second.
		if( now - coinTickStamp < 1f)
		{
			return;
		}

		coinTickStamp = now;
		TickSlots();
	}
	/// <summary>
	/// For each upgrade id of the current tab that is researching, computes the seconds left from
	/// the wall-clock start time and the research time for the next level. It redraws the bar if
	/// the lab is showing, and completes the upgrade once less than one second remains. It also
	/// runs while the lab is closed, using only data calls.
	/// </summary>
	private static void TickSlots()
	{
		int slotCellCount = GetTotalCellsForTab();
		// Null while the lab is not the active, initialized UI; it is only indexed inside the
		// matching checks below.
		List<GameObject> upgradeSlots = GetSlotCellsForTab();
		for(int i = 1; i <= slotCellCount; ++i)
		{
			int upgradeId = i;
			mUpgradeState stateObj = cUpgradesData.GetUpgrade(currentTab, upgradeId);
			int upgradeLevel = stateObj.upgradelevel;
			if(stateObj.slotState == gConstants.SLOT_STATE_RESEARCHING)
			{
				System.DateTime now = System.DateTime.Now;
				System.DateTime researchStart = stateObj.GetResearchTime();
				System.TimeSpan timeElapsed = now.Subtract(researchStart);
				float researchPeriod = gEconomy.researchSpeedups[upgradeLevel + 1].researchTime;
				double timeLeft = researchPeriod - timeElapsed.TotalSeconds;
				int arrayIndex = upgradeId - 1;
				// Only Chip upgrades feed the notification timers; during the incomplete upgrade
				// tutorial step their duration is replaced by the fixed tutorial time.
				if( currentTab == UpgradeType.Chip )
				{
					if(cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeComplete))
					{
						timeLeft = gConstants.TUTORIAL_UPGRADE_TIME - timeElapsed.TotalSeconds;
						cLabNotification.UpdateTutorialUpgradeTimer((int)timeLeft+1);
					}
					UpdateNotificationInfo(upgradeId,timeLeft);
				}
				else if( currentTab == UpgradeType.Special )
				{
					// Maps the id to a slot index past the skipped id 3, so id 4 maps to index 2
					// and id 5 to index 3, matching LoadSlots.
					arrayIndex = upgradeId >=4 ? upgradeId - 2 : upgradeId - 1;
				}
				if( cUI.activeId == cUI.UI.coinLab && uiInitialized )
				{
					pSlotReferences slotRefs = upgradeSlots[arrayIndex].GetComponent<pSlotReferences>();					
					UpdateResearchBar(slotRefs, timeElapsed, researchPeriod, timeLeft);
				}
				// Finishing below one second instead of zero avoids showing "00:00:00" for a tick;
				// the level is bumped locally so the notification shows the new level.
				if (timeLeft < 1.0) {
					cUpgradesData.IncrementUpgradeLevel(currentTab, upgradeId);
					++upgradeLevel;
					cLabNotification.ShowNotification(currentTab,upgradeId,upgradeLevel);
					cAnalyticsInterface.UpgradCompleted(currentTab,upgradeId);
					if(refs != null)
					{
						NGUITools.SetActive( upgradeSlots[arrayIndex].GetComponent<pSlotReferences>().bgNeon , false);
					}
					if( cUI.activeId == cUI.UI.coinLab && uiInitialized )
					{
						LoadSlots(currentTab);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the visible slot list for the current tab, or null when the lab is not open and
	/// initialized.
	/// </summary>
	private static List<GameObject> GetSlotCellsForTab()
	{
		if(cUI.activeId == cUI.UI.coinLab && uiInitialized &&  refs != null)
		{
			if (currentTab == UpgradeType.Chip)
			{
				return refs.coin_slot_set;
			}
			if (currentTab == UpgradeType.Karma)
			{
				return refs.karma_slot_set;
			}
			else
			{
				return refs.special_slot_set; 
			}
		}
		return null;
	}
	/// <summary>
	/// The counts come from constants, not from the slot lists, so they bound the ids TickSlots
	/// checks on every call.
	/// </summary>
	private static int GetTotalCellsForTab()
	{
		if (currentTab == UpgradeType.Chip)
		{
			return gConstants.kSizeCoinUpgrades;
		}
		if (currentTab == UpgradeType.Karma)
		{
			return gConstants.kSizeKarmaUpgrades;
		}
		//	specials
		return gConstants.kSizeSpecialUpgrades;
	}

	/// <summary>
	/// Overwrites any earlier value for the id; Remove and then Add avoids the exception Add throws
	/// on a duplicate key.
	/// </summary>
	private static void UpdateNotificationInfo(int upgradeId, double timeLeft)
	{
		if(secondsLeftInUpgrade.ContainsKey(upgradeId))
		{
			secondsLeftInUpgrade.Remove(upgradeId);
		}
		secondsLeftInUpgrade.Add(upgradeId,timeLeft);
	}

	/// <summary>
	/// Formats the time left as hours, minutes and seconds with two digits each; 3725 seconds gives
	/// "01:02:05". The Hours component drops whole days. The bar is split into 7 lights: 150 of 600
	/// seconds gives 0.25 × 7 = 1.75, truncated to 1 light.
	/// </summary>
	private static void UpdateResearchBar(pSlotReferences slotRefs, System.TimeSpan elapsedTime,float researchPeriod, double timeLeft)
	{ 
		System.TimeSpan spentTime = System.TimeSpan.FromSeconds(timeLeft);
		string timeRemaining = string.Format("{0,2:D2}", spentTime.Hours);
		timeRemaining += ":" + string.Format("{0,2:D2}", spentTime.Minutes);
		timeRemaining += ":" + string.Format("{0,2:D2}", spentTime.Seconds);
		slotRefs.lblTime.text = timeRemaining;
		// Capped at 1 so at most 7 lights are lit; fillBarLights needs at least 7 entries for that
		// case.
		float ratio = Mathf.Min(1f, (float)elapsedTime.TotalSeconds / researchPeriod);
		ratio *= 7f; 
		
		// All lights are turned off first, because the lit count is only ever set upward from
		// index 0.
		ResetResearchBarStatus(slotRefs);
		
		SetResearchBarStatus(slotRefs, (int)(ratio));
	}

	private static void ResetResearchBarStatus(pSlotReferences slotRefs)
	{
		for(int i = 0; i<slotRefs.fillBarLights.Length; i++)
			slotRefs.fillBarLights[i].SetActive(false);
	}

	private static void SetResearchBarStatus(pSlotReferences slotRefs, int status)
	{
		for(int i = 0; i<status; i++)
			slotRefs.fillBarLights[i].SetActive(true);
	}

	/// <summary>
	/// Turns off every widget LoadSlots may turn on, so reused slot objects carry no state from a
	/// previous tab or refresh.
	/// </summary>
	public static void HideDynamic(pSlotReferences slotRefs)
	{
		foreach (GameObject obj in slotRefs.levelStars) {
			NGUITools.SetActive(obj, false);
		}
		foreach (GameObject obj in slotRefs.checks) {
			NGUITools.SetActiveSelf(obj, false);
		}
		NGUITools.SetActive(slotRefs.fillBarObj, false);
		NGUITools.SetActive(slotRefs.fillBarCover, false);
		NGUITools.SetActive(slotRefs.btnResearch, false);
		NGUITools.SetActive(slotRefs.btnSpeedUp, false);
		NGUITools.SetActive(slotRefs.maxedOut, false);
		NGUITools.SetActive(slotRefs.lblTime.gameObject, false);
		NGUITools.SetActive(slotRefs.btnInstant, false);
		NGUITools.SetActive(slotRefs.lblInstantCost.gameObject, false);
		NGUITools.SetActive(slotRefs.lblSpeedUpCost.gameObject, false);
	}

	/// <summary>
	/// Does nothing when the tab is already current unless forceTab is set. Otherwise it shows the
	/// tab, restyles the tab buttons and applies the pending camera offset.
	/// </summary>
	public static void SetTab(UpgradeType id, bool forceTab = false)
	{
		if ( (currentTab == id) && !forceTab )
		{
			return;
		}
	
		currentTab = id;
		if (currentTab == UpgradeType.Chip)
		{
			SetCoinTab();
		}
		else if ( currentTab == UpgradeType.Karma )
		{
			SetKarmaTab();
		}
		else
		{
			SetSpecialsTab();
			// The Special tab always opens scrolled to the top, whatever SetTabToOpen computed.
			dragCameraOffset = 0f;
		}
		UpdateTabButtonsState();
		UpdateCameraPosition();
	}

	/// <summary>
	/// Shows the coin tab and its slots, hides the other tabs' slots, fills the coin slots and
	/// updates the tutorial arrow.
	/// </summary>
	private static void SetCoinTab()
	{
		NGUITools.SetActive(refs.tab_coins, true);
		NGUITools.SetActive(refs.tab_karma, false);
		NGUITools.SetActive(refs.tab_special, false);
		
		foreach (GameObject slot in refs.coin_slot_set) {
			NGUITools.SetActive(slot, true);
		}
		
		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Chip);
		
		SetTutorialArrowState();
	}

	/// <summary>
	/// All three tab backgrounds are tinted gray, and then only the current one is set back to
	/// white.
	/// </summary>
	private static void UpdateTabButtonsState() 
	{
		Color grayColor = new Color(0.627451f, 0.627451f, 0.627451f, 1f);
		refs.bg_coins.color = grayColor;
		refs.bg_karma.color = grayColor;
		refs.bg_special.color = grayColor;
		
		if (currentTab == UpgradeType.Chip)
		{
			refs.bg_coins.color = Color.white;
		}
		else if (currentTab == UpgradeType.Karma)
		{
			refs.bg_karma.color = Color.white;
		}
		else
		{
			refs.bg_special.color = Color.white;
		}
	}

	/// <summary>
	/// Turns each coin slot's glow on when its upgrade is ready, counting ids from 1 in slot order.
	/// It returns early unless the lab is active and the references are set.
	/// </summary>
	private static void UpdateCoinCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}
		
		int upgradeSlotId = 1;
		foreach (GameObject slot in refs.coin_slot_set) {
			NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, cUpgradesData.IsUpgradeReady(UpgradeType.Chip, upgradeSlotId));
			upgradeSlotId++;
		}
	}

	private static void SetKarmaTab()
	{
		NGUITools.SetActive(refs.tab_coins, false);
		NGUITools.SetActive(refs.tab_karma, true);
		NGUITools.SetActive(refs.tab_special, false);
		
		// Counting starts at 5 so the switch cases line up with the karma ids used by
		// SetTabToOpen; the slot for id 5 is never locked.
		int upgradeSlotId = 5;
		foreach (GameObject slot in refs.karma_slot_set) {
			NGUITools.SetActive(slot, true);
			// Unlock quest upgradeSlotCells if all required quests are completed.
			switch (upgradeSlotId)
			{
				case 5:	// First upgradeSlotCell is always unlocked
					UpdateLockedCellUI (slot, true);
					break;
				
				case 6:
					UpdateLockedCellUI (slot, cQuestData.IsQuestCardRevealed (11));
					break;
				
				case 7:
					UpdateLockedCellUI (slot, cQuestData.IsQuestCardRevealed (21));
					break;

				case 8:
					UpdateLockedCellUI (slot, cQuestData.IsQuestCardRevealed (31));
					break;
				
				case 9:
					UpdateLockedCellUI (slot, cQuestData.IsQuestCardRevealed (71));
					break;
			}
			upgradeSlotId++;
		}

		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Karma);
	}

	/// <summary>
	/// A revealed slot shows its unlocked widgets; a locked one shows only its quest button.
	/// </summary>
	private static void UpdateLockedCellUI (GameObject slot, bool isRevealed)
	{
		NGUITools.SetActive(slot.GetComponent<pSlotReferences>().unlockStates, isRevealed);
		NGUITools.SetActive(slot.GetComponent<pSlotReferences>().btnQuest, !isRevealed);
	}

	private static void UpdateKarmaCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}

		int upgradeSlotId = 1;
		foreach (GameObject slot in refs.karma_slot_set) {
			NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, cUpgradesData.IsUpgradeReady(UpgradeType.Karma, upgradeSlotId));
			upgradeSlotId++;
		}
	}

	private static bool IsLabSceneAndRefrencesSet ()
	{
		// Checks karma_slot_set as a sign that the references are filled in.
		return (cUI.activeId == cUI.UI.coinLab && refs != null && refs.karma_slot_set != null);
	}

	private static void SetSpecialsTab()
	{
		NGUITools.SetActive(refs.tab_coins, false);
		NGUITools.SetActive(refs.tab_karma, false);
		NGUITools.SetActive(refs.tab_special, true);

		foreach (GameObject slot in refs.special_slot_set) {
			NGUITools.SetActive(slot, true);
		}

		UpdateBackground();
		HideOtherTabWidgets();
		LoadSlots(UpgradeType.Special);
	}

	private static void UpdateSpecialsCellsBgNeon()
	{
		if (!IsLabSceneAndRefrencesSet())
		{
			return;
		}
		
		int upgradeSlotId = 1;
		foreach (GameObject slot in refs.special_slot_set) {
			// Same id 3 skip as in LoadSlots, so each glow matches the slot that displays that id.
			if (upgradeSlotId == 3) // Skipping because it is iValue which is not currently being used
			{
				upgradeSlotId++;
			}
			bool isNeonOn = cUpgradesData.IsUpgradeReady(UpgradeType.Special, upgradeSlotId);
			NGUITools.SetActive(slot.GetComponent<pSlotReferences>().bgNeon, isNeonOn);
			upgradeSlotId++;
		}
	}

	private static void UpdateBackground() {
	}
	
	/// <summary>
	/// Hides the slot objects of the two tabs that are not current; the current tab's slots were
	/// already turned on by its Set method.
	/// </summary>
	private static void HideOtherTabWidgets() {
		if (currentTab == UpgradeType.Chip) {
			foreach (GameObject slot in refs.karma_slot_set) {
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.special_slot_set) {
				NGUITools.SetActive(slot, false);
			}
		}
		else if (currentTab == UpgradeType.Karma) {
			foreach (GameObject slot in refs.coin_slot_set) {
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.special_slot_set) {
				NGUITools.SetActive(slot, false);
			}
		}
		else {
			foreach (GameObject slot in refs.karma_slot_set) {
				NGUITools.SetActive(slot, false);
			}
			foreach (GameObject slot in refs.coin_slot_set) {
				NGUITools.SetActive(slot, false);
			}
		}
	}
	
	/// <summary>
	/// Removes any SpringPosition on the camera first so its spring does not pull the camera away
	/// from the new position. It then places the camera at the pending offset and uses the offset
	/// up by setting it to 0.
	/// </summary>
	private static void UpdateCameraPosition()
	{
		SpringPosition sp = refs.draggable_camera.GetComponent<SpringPosition>();
		if (sp != null) {
			Object.Destroy(sp);
		}
		refs.draggable_camera.GetComponent<Camera>().transform.localPosition = new Vector3(0f, dragCameraOffset, 0f);
		dragCameraOffset = 0f;
	}

	/// <summary>
	/// Starts timed research if the player holds every recipe item, otherwise opens the need-recipe
	/// dialog. The items are taken from the jungle table before the state changes. The slot glow is
	/// turned off, the slots are reloaded and TickSlots runs at once so the bar and timer appear
	/// without waiting a second.
	/// </summary>
	public static void StartResearch(int upgradedId)
	{
		int currentUpgradeLevel = cUpgradesData.GetUpgradeLevel(currentTab, upgradedId);
		mRecipe recipeForUpgrade = cData.GetRecipeForUpgrade(currentTab,upgradedId, currentUpgradeLevel);
		bool checkForJungleRecipe = false;
		int tableId = gConstants.TableIdJungle;
		if (!PlayerHasItems(recipeForUpgrade,checkForJungleRecipe))
		{
			ShowNeedRecipeDialog();
		}
		else
		{
			cPrizeData.ConsumePrizeWithRecipe(tableId, recipeForUpgrade);
			int cellId = upgradedId-1;
			cUpgradesData.StartUpgradeResearch(currentTab, upgradedId);
			if(currentTab == UpgradeType.Chip)
			{
				NGUITools.SetActive(refs.coin_slot_set[cellId].GetComponent<pSlotReferences>().bgNeon , false);
			}
			else if(currentTab == UpgradeType.Karma)
			{
				NGUITools.SetActive(refs.karma_slot_set[cellId].GetComponent<pSlotReferences>().bgNeon , false);
			}
			else
			{
				// Moves Special ids past the skipped id 3, as in TickSlots.
				cellId = cellId >= 3 ? cellId - 1 : cellId;
				NGUITools.SetActive(refs.special_slot_set[cellId].GetComponent<pSlotReferences>().bgNeon, false);
			}
			LoadSlots(currentTab);
			TickSlots();
			cLabNotification.ShowNotification(currentTab,upgradedId,currentUpgradeLevel+1,true);
			// The first research in the tutorial hides the arrow, marks the step done and sends
			// the player back to the main menu.
			if(cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted))
			{
				refs.tutorialArrow.SetActive(false);
				cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeStarted);
				gSimulation.isMenuRedirected = false;
				cUI.SetUI(cUI.UI.mainMenu);
			}
		}
	}

	/// <summary>
	/// True only when all three recipe lines are met, each counted on the jungle table with its own
	/// color index 0, 1 or 2. An empty line with a required count of 0 always passes.
	/// </summary>
	public static bool PlayerHasItems (mRecipe recipe, bool checkJungleRecipe = false)
	{
		int tableId = gConstants.TableIdJungle;
		bool hasPrize1 = false;
		bool hasPrize2 = false;
		bool hasPrize3 = false;
		
		hasPrize1 = cPrizeData.GetCountForPrizeWithColor(tableId, recipe.prize1, 0) >= recipe.prize1Count;
		hasPrize2 = cPrizeData.GetCountForPrizeWithColor(tableId, recipe.prize2, 1) >= recipe.prize2Count;
		hasPrize3 = cPrizeData.GetCountForPrizeWithColor(tableId, recipe.prize3, 2) >= recipe.prize3Count;

		return hasPrize1 && hasPrize2 && hasPrize3;
	}

	/// <summary>
	/// Shows the need-dollars blocker and dialog, records each object for HideDialog, and blocks
	/// scrolling input.
	/// </summary>
	public static void ShowNeedDollarsDialog()
	{
		Activate(refs.DialogueBlockerDollar);
		foreach (GameObject gameObject in refs.dlgNeedDollarsRegular) {
			Activate(gameObject);
		}
		foreach (GameObject gameObject in refs.dlgNeedDollarsTweenables) {
			ActivateWithTween(gameObject);
		}
		DisableMasks();
	}

	public static void ShowNeedRecipeDialog()
	{
		Activate(refs.DialogueBlockerRecepie);
		foreach (GameObject gameObject in refs.dlgNeedRecipeRegular) {
			Activate(gameObject);
		}
		foreach (GameObject gameObject in refs.dlgNeedRecipeTweenables) {
			ActivateWithTween(gameObject);
		}
		DisableMasks();
	}

	/// <summary>
	/// An event mask of 0 stops both lab cameras from sending input events while a dialog is open;
	/// HideDialog restores them.
	/// </summary>
	private static void DisableMasks()
	{
		refs.camScroller.eventReceiverMask = 0;
		refs.camBackground.eventReceiverMask = 0;
	}

	/// <summary>
	/// Speed-up charges the research's dollar cost, while the instant upgrade charges its instant
	/// cost; both raise the level at once.
	/// </summary>
	public static void DoSpeedUpUpgrade(int upgradeId)
	{
		DoUpgrade(true, upgradeId, currentTab);
	}
	
	public static void DoInstantUpgrade(int upgradeId)
	{
		DoUpgrade(false, upgradeId, currentTab);
	}

	/// <summary>
	/// Upgrades immediately for dollars, priced from the speed-up entry for the next level. Maxed
	/// slots return silently. If dollars are short, the need-dollars dialog opens and nothing is
	/// charged. Otherwise dollars are deducted, the level is raised and the new level is read back
	/// for the notification and analytics.
	/// </summary>
	private static void DoUpgrade(bool isSpeedUp, int upgradeId, UpgradeType upgradeType)
	{
		int currentUpgradeLevel = cUpgradesData.GetUpgradeLevel(upgradeType, upgradeId);
		if (currentUpgradeLevel >= gConstants.UPGRADE_MAX_LEVEL)
			return;
		int deductInstantCost = 0;
		if (isSpeedUp)
		{
			deductInstantCost = gEconomy.researchSpeedups[currentUpgradeLevel + 1].dollars;
			cAnalyticsInterface.BucksConsSpeedTry(currentTab.ToString() + upgradeId, deductInstantCost);
		}
		else
		{
			deductInstantCost = gEconomy.researchSpeedups[currentUpgradeLevel + 1].instantCost;
			cAnalyticsInterface.BucksConsTry(upgradeType.ToString() + upgradeId, deductInstantCost);
		}
		
		if (deductInstantCost > cMasterPrefs.Instance.Dollars) {
			ShowNeedDollarsDialog();
			return;
		}
		
		// An instant or speed-up on the first Chip upgrade also completes the upgrade tutorial
		// step, and the arrow is hidden.
		if( cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepUpgradeStarted) &&
		   upgradeId == 1 && upgradeType == UpgradeType.Chip)
		{
			cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepUpgradeStarted);
			SetTutorialArrowState();
		}
		
		cMasterPrefs.Instance.Dollars -= deductInstantCost;
		cUpgradesData.IncrementUpgradeLevel(currentTab, upgradeId);

		int upgradeLevel = cUpgradesData.GetUpgradeLevel(currentTab, upgradeId);
		cLabNotification.ShowNotification(currentTab,upgradeId,upgradeLevel,false,true);
		cAnalyticsInterface.UpgradCompleted(currentTab,upgradeId);
		LoadSlots(currentTab);
		if (isSpeedUp)
		{
			cAnalyticsInterface.BucksConsSpeedSuccess(currentTab.ToString() + upgradeId, deductInstantCost);
		}
		else
		{
			cAnalyticsInterface.BucksConsSuccess(upgradeType.ToString() + upgradeId, deductInstantCost);
		}
	}

	public static void DialogClosed()
	{
		HideDialog();
	}

	/// <summary>
	/// Turns off every recorded dialog object, gives each camera back its culling mask as its event
	/// mask, and empties the list.
	/// </summary>
	private static void HideDialog()
	{
		foreach (GameObject gameObject in activeDialogElements) {
			NGUITools.SetActive(gameObject, false);
		}
		refs.camScroller.eventReceiverMask = refs.camScroller.GetComponent<Camera>().cullingMask;
		refs.camBackground.eventReceiverMask = refs.camBackground.GetComponent<Camera>().cullingMask;
		activeDialogElements.Clear();
	}

	private static void Activate(GameObject dlgItem)
	{
		NGUITools.SetActive(dlgItem, true);
		activeDialogElements.Add(dlgItem);
	}

	/// <summary>
	/// Needs a TweenScale on the object; it enables it with a 0.2 second duration to play the
	/// pop-in.
	/// </summary>
	private static void ActivateWithTween(GameObject dlgItem)
	{
		NGUITools.SetActive(dlgItem, true);
		TweenScale tween = dlgItem.GetComponent<TweenScale>();
		tween.enabled = true;
		tween.duration = 0.2f;
		activeDialogElements.Add(dlgItem);
	}

	/// <summary>
	/// Fills the shared info label with the text for the pressed info button and opens the info
	/// dialog. An index outside 0–23 leaves whatever text was there before. Cases 19, 21 and 22
	/// choose between two texts depending on whether a quest card is revealed.
	/// </summary>
	public static void ShowInfoDialog(int buttonIndex)
	{
		UILabel infoLabel = refs.infoText.GetComponent<UILabel>();
		GameObject dlgBg = refs.infoDlgBg;
		
		switch (buttonIndex) {
		case 0:
			infoLabel.text = "Banking a Gold Bar Chip gives you gold bars that are used to unlock some quest squares. Upgrading this chip increases the chance for getting two Gold Bars instead of one.";
			break;
		case 1:
			infoLabel.text = "Banking an XP Chip gives you bonus XP. Upgrading this chip increases the amount of XP that you will get.";
			break;
		case 2:
			infoLabel.text = "Banking a Karma chip will give you bonus Karma with an enhanced ability to use the Powerups. Upgrading this chip increases the amount of Karma that you will get.";
			break;
		case 3:
			infoLabel.text = "A Blitz Chip drops a shower of free coins onto the table. Upgrading this chip increases the number coins in the shower.";
			break;
		case 4:
			infoLabel.text = "A Comet Chip summons a comet that lands on the table and helps you bank coins. Upgrading this chip increases the number of comets that land.";
			break;
		case 5:
			infoLabel.text = "A Portal Chip creates a portal on the sides of the table and coins that fall off the sides will be banked instead of lost while the portal is on. Upgrading this chip increases the amount of time that the portal remains on.";
			break;
		case 6:
			infoLabel.text = "A Prize Chip instantly spawns prizes on the table. Upgrading this chip increases the rarity of the prize that spawns and if you upgrade to level 5 and above, you will get two prizes to spawn.";
			break;
		case 7:
			infoLabel.text = "A Buck Chip gives you Party Bucks that are used for instant upgrades and to unlock some quest squares. Upgrading this chip increases the chance for getting two Bucks instead of one.";
			break;
		case 8:
			infoLabel.text = "A Joker Chip spawns a mix of special chips. Upgrading this chip increases the chance for getting more powerful chips in the mix, for example Prize Chips instead of XP Chips.";
			break;
		case 9:
			infoLabel.text = "This powerup will summon cards along the sides of your table to help saving coins from falling off the sides of your table. Upgrading this will make the cards stay longer.";
			break;
		case 10:
			infoLabel.text = "It will cause a shake on your table to help you bank more coins. Upgrading this power will increase the time and intensity of the shake.";
			break;
		case 11:
			infoLabel.text = "It makes your dozer reach out to a farther distance. Upgrading this powerup will make your dozer to move even more farther than before.";
			break;
		case 12:
			infoLabel.text = "Dice Roll powerup shoot dice on your table to bank more coins. Upgrading it will increase the number of dice fired on your table.";
			break;
		case 13:
			infoLabel.text = "Vegas Winds will bring a whirling wind on your table to help you bank more coins. Upgrading this power increases the intensity of the Vegas Winds on your table.";
			break;
		case 14:
			infoLabel.text = "Offline Regen determines the time after which your coins are regenerated, while you are away from the game. Upgrading this chip decreases the time after your coins will be regenerated.";
			break;
		case 15:
			infoLabel.text = "Regen Max decides how many coins you can regenerate at most while you are away. Upgrading this ability increases the total number of coins you can regenerate while away.";
			break;
		case 16:
			infoLabel.text = "Prize Luck decides how often prizes appear on the table. Upgrading this ability increases the chance for prizes to spawn on the table.";
			break;
		case 17:
			infoLabel.text = "Chips Luck decides how often rare chips appear on the table. Upgrading this ability increases the chance for rare chips to spawn on the table.";
			break;
		case 18:
			infoLabel.text = "Banking an XP Chip gives you bonus XP.Upgrading this chip increases the amount of XP that you will get.";
			break;
		case 19:
			if(cQuestData.IsQuestCardRevealed(51)) // super mega dozer
			{
				infoLabel.text = "This powerup will summon cards along the sides of your table and makes your dozer move faster. Upgrading it will make the cards stay longer.";
			}
			else
			{
				infoLabel.text = "This powerup will summon cards along the sides of your table to help saving coins from falling off the sides of your table. Upgrading this will make the cards stay longer.";
			}
			break;
		case 20:
			infoLabel.text = "It will cause a shake on your table to help you bank more coins. Upgrading this power will increase the time and intensity of the shake.";
			break;
		case 21:
			if(cQuestData.IsQuestCardRevealed(51)) // super mega dozer
			{
				infoLabel.text = "It makes the dozer reach to reach farther on the table plus it activates portal on the sides to prevent the coins falling off the sides. Upgrading it makes the dozer reach out farther than before and the portal to stay longer.";
			}
			else
			{
				infoLabel.text = "It makes your dozer reach out to a farther distance. Upgrading this powerup will make your dozer to move even more farther than before.";
			}
			break;
		case 22:
			if(cQuestData.IsQuestCardRevealed(41)) // dice roll
			{
				infoLabel.text = "It makes you shoot dice on your table alongside a throw of coins. Upgrading it increases the number of dice fired and coins thrown.";
			}
			else
			{
				infoLabel.text = "Dice Roll powerup shoot dice on your table to bank more coins. Upgrading it will increase the number of dice fired on your table.";
			}
			break;
		case 23:
			infoLabel.text = "Vegas Winds will bring a whirling wind on your table to help you bank more coins. Upgrading this power increases the intensity of the Vegas Winds on your table.";
			break;
		default:
			break;
		}

		// Line limits are set on every call so long texts wrap the same way whichever entry was
		// chosen.
		infoLabel.maxLineCount = 7;
		infoLabel.lineWidth = 350;
		Activate(refs.infoDialog);
		Activate(refs.dlgBlocker);
	}

	/// <summary>
	/// Shows the tutorial arrow only while the upgrade tutorial step should still be shown.
	/// </summary>
	private static void SetTutorialArrowState()
	{
		if(cTutorialData.ShouldShowTutorial(TutorialSteps.tStepUpgradeStarted))
		{
			refs.tutorialArrow.SetActive(true);
		}
		else
		{
			refs.tutorialArrow.SetActive(false);
		}
	}
}
