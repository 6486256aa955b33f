/*
 * Drives the quest map screen, which is a static controller whose OnOpen must run first because it
 * looks up the scene's reference components that every other method reads. OnOpen marks tutorial
 * progress, starts quest music, places the current-quest arrow and ready-cell counter, and can
 * jump straight into the current quest card. Unlocking or completing a card happens in two steps:
 * SetQuestCardLocked or RefresCellUnLockedLabel records the quest id and a flag. Later, delayed
 * Invoke calls on the refs component refresh the matching island objects. Dialog methods show a
 * shared blocker with a dialog and its scale tween, and CloseQuestDialog hides them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public static class cQuest
{

	/// <summary>
	/// Scene component found by name in OnOpen; null until OnOpen has run, so the other methods
	/// depend on that call order.
	/// </summary>
	public static pQuestReferences refs;
	private static bool mainCamDisabled = false;
	static pAudioReferences audioReferences;
	public static pQuestDialogReferences dlgRefs;  //unlocking jungle quest dialog reference


	/// <summary>
	/// Static, so the quest-card achievement check runs once per app run rather than on every
	/// screen open.
	/// </summary>
	private static bool achievementsCheckedPerSession = false;

	public static bool isQuestCompleted = false;
	public static bool isNewCardUnlocked = false;
	public static bool isNewCompleted = false;

	/// <summary>
	/// Quest id consumed by InvokedUnlockNewQuestCard after the delayed Invoke fires; set by
	/// SetQuestCardLocked.
	/// </summary>
	[HideInInspector]
	public static int newCardQuestId = 1;
	[HideInInspector]
	public static int newCompletedQuestId = 1;

	public static void OnOpen ()
	{

		cTutorialData.MarkTutorialStepComplete (TutorialSteps.tStepSecondQuestComplete);

		// GameObject.Find returns only active objects, so these three objects must be active in
		// the scene when the screen opens.
		audioReferences = GameObject.Find ("AudioReferences").GetComponent<pAudioReferences> ();
		refs = GameObject.Find ("quest_references").GetComponent<pQuestReferences> ();
		dlgRefs = GameObject.Find ("quest_dialogs_references").GetComponent<pQuestDialogReferences> ();

		if (cMasterPrefs.Instance.IsOpeningQuestFirstTime) {
			ShowTutorialDialog ();
			cAnalyticsInterface.TutorialVisitQuest ();
			cMasterPrefs.Instance.IsOpeningQuestFirstTime = false;
		}
			
		cAudio.UpdateMusicOnQuestScene (true);

		NGUITools.SetActiveSelf (refs.miniFireWorks, false);

		Resources.UnloadUnusedAssets ();


		if (!achievementsCheckedPerSession) {
			cLeaderboards.ValidateQuestCardsAchievement ();
			achievementsCheckedPerSession = true;
		}

		setCurrentQuestArrow ();
		cLoadingView.Hide();


		// Set elsewhere when another scene sends the player to the quest; OpenCard clears it so
		// the redirect happens once.
		if(gSimulation.isRedirectedToQuest){
			OpenCard ();
		}

		SetReadyCellCounter();
		cAnalyticsInterface.UIOpen("Quest UI Open");
		refs.scrollerBlocker.SetActive (false);
	}


	static void SetReadyCellCounter(){
		
		if(refs.CounterQuestReady == null){
			return;
		}
		// If the current id is out of range of questCardsList, the exception is swallowed and this
		// default card is used for the questCells comparison below.
		mQuestCard questCard = new mQuestCard();
		try{
			questCard = gEconomy.questCardsList[cMasterPrefs.Instance.CurrentQuestCard];
		}catch(Exception){
		}
		int count = cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest() + cQuestData.GetUnlockedQuestCellsCount(cMasterPrefs.Instance.CurrentQuestCard);
		//If Quest banner id 1,11,21....61(ons that show prev quest complete state) doesnt show the ready counter
		if (cMasterPrefs.Instance.CurrentQuestCard % 10 == 1 && cMasterPrefs.Instance.CurrentQuestCard != 1) {
			refs.CounterQuestReady.SetActive (false);
		}else if (count > 0 && (((cMasterPrefs.Instance.CurrentQuestCard - 1) / 10)%2) != 0) {
			refs.countQuestReadylbl.text = count.ToString ();
			refs.CounterQuestReady.SetActive (true);
			refs.CounterQuestReady.transform.localScale = new Vector3(-1,1,1);
		}else if (count > 0) {
			refs.countQuestReadylbl.text = count.ToString ();
			refs.CounterQuestReady.transform.localScale = new Vector3(1,1,1);
			refs.CounterQuestReady.SetActive (true);
		} else {
			refs.CounterQuestReady.SetActive (false);
		}
		// Reaching the card's cell total shows a white label on a green sprite, while fewer ready
		// cells show a red label on a white sprite.
		if (count >= questCard.questCells && count > 0) {
			refs.countQuestReadylbl.color = Color.white;
			if(refs.CounterQuestReady.GetComponentInChildren<UISprite>()){
				refs.CounterQuestReady.GetComponentInChildren<UISprite>().color = Color.green;
			}
		} else if (count > 0){
			refs.countQuestReadylbl.color = Color.red;
			refs.CounterQuestReady.GetComponentInChildren<UISprite>().color = Color.white;
		}
	}


	public static void HideTutorialArrow(){
		NGUITools.SetActive(refs.questTutorialArrow, false);
		NGUITools.SetActive(refs.questCardTutorialArrow, false);
	}
	public static void unlockNewQuestCard()
	{
		refs.scrollerBlocker.SetActive (true);
		// MonoBehaviour.Invoke calls the named methods on the refs component after the delay; the
		// scroller stays blocked until InvokedUnlockNewQuestCard clears it.
		refs.Invoke ("CallUnlockNewQuestCard", 1.2f);
		refs.Invoke ("CallPlayBiteSound", 0.2f);
	}

	public static void InvokedUnlockNewQuestCard(){
		// Islands are indexed from zero, so id - 1 is the quest's own island and id is the next
		// one; the upper bound keeps the next index below 70.
		if (newCardQuestId > 0 && newCardQuestId < 70) {
			cAudio.PlaySound (cAudio.Sound.candyWrapperSound);
			SetQuestCardLockedSprite (newCardQuestId);
			refs.questIslands [newCardQuestId - 1].RefreshQuestState ();
			refs.questIslands [newCardQuestId].RefreshQuestState ();
		}
		refs.scrollerBlocker.SetActive (false);
	}
	public static void completedPrvsQuestCard()
	{
		refs.Invoke ("CallCompletePrvsQuestCard", 0.2f);
	}


	public static void InvokedCompletedPrvsQuestCard(){
		// Unlike the unlock path, id 70 is allowed here because only index id - 1 is touched.
		if (newCompletedQuestId > 0 && newCompletedQuestId <= 70) {
			refs.questIslands [newCompletedQuestId - 1].RefreshQuestState ();
		}
	}

	public static void PlayBiteSound(){
		cAudio.PlaySound (cAudio.Sound.candyBiteSound);
	}



	public static void UpdateArrows(){

		NGUITools.SetActive(refs.questTutorialArrow, false);
		NGUITools.SetActive(refs.questCardTutorialArrow, false);

	}


	private static void UpdateClickArrows()
	{
	}


	private static void UpdateTweenPosition()
	{
	}


	private static void UpdateBackBtnTexture()
	{
		string spriteName = string.Empty;
		// The ocean table leaves the sprite as it is.
		switch(cMasterPrefs.Instance.TableId)
		{
		case gConstants.TableIdOcean:
			return;
		case gConstants.TableIdJungle:
			spriteName = "back_button_jungle";
			break;
		}

		refs.backBtnQuest.GetComponentsInChildren<UISprite>()[0].spriteName = spriteName;
	}


	private static void CheckAndUlockJungleTable()
	{
		bool lastJungleCastleIs18 = false;


		if (IsJungleTableUnlocked() && cMasterPrefs.Instance.TableId != gConstants.TableIdJungle)
		{
			lastJungleCastleIs18 = true;
		}
	}

	public static bool IsJungleTableUnlocked()
	{
		return true;
	}

	public static void RefreshForUnlockedCastles()
	{
	}

	public static void ShowJungleTableUnlockDlg()
	{
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.jungleUnlockedDialog, true);

		ActivateTween(dlgRefs.jungleUnlockedDialog);
	}

	/// <summary>
	/// Coroutine that waits 0.1 s before hiding the camera. The static flag matters because Find
	/// cannot locate the camera again once it is inactive.
	/// </summary>
	public static IEnumerator DeactivateMainCamera()
	{
		yield return new WaitForSeconds(.1f);
		if (!mainCamDisabled){

            GameObject.Find("MainGameCamera").SetActive(false);
            mainCamDisabled = true;
        }
	}

	public static void OnClose ()
	{
		cAudio.UpdateMusicOnQuestScene (false);
		Input.multiTouchEnabled = true;
	}

	/// <summary>
	/// Clears the redirect flag first, so a later OnOpen does not reopen the card.
	/// </summary>
	public static void OpenCard()
	{
		gSimulation.isRedirectedToQuest = false;
		eQuestIslandClick.LoadCard (eQuestIslandClick.QUESTCARDPREFAB, cMasterPrefs.Instance.CurrentQuestCard);
	}

	public static void OpenCard(int questID)
	{
		gSimulation.isRedirectedToQuest = false;
		eQuestIslandClick.LoadCard (eQuestIslandClick.QUESTCARDPREFAB, questID);
	}

	public static void showISlandLockedDialog()
	{
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.lockedIslandDialog, true);

		ActivateTween(dlgRefs.lockedIslandDialog);
	}


	public static void showJungleCastleLockDialog()
	{
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.jungleLockedDialog, true);

		ActivateTween(dlgRefs.jungleLockedDialog);

	}

	/// <summary>
	/// Plays the dialog's scale tween forward over 0.2 s if it has one; dialogs without a
	/// TweenScale just appear.
	/// </summary>
	private static void ActivateTween(GameObject target)
	{
		TweenScale dlgTween = target.GetComponent<TweenScale>();
		if(dlgTween != null)
		{
			dlgTween.enabled = true;
			dlgTween.duration = 0.2f;
			dlgTween.Play(true);
		}
	}

	/// <summary>
	/// Hides the button's parent, so the close button must be a direct child of the dialog root.
	/// </summary>
	public static void CloseQuestDialog( GameObject closingButton){

		closingButton.transform.parent.gameObject.SetActive (false);
		dlgRefs.blocker.SetActive (false);
	}



	/// <summary>
	/// Stores the id even when it is out of range, but sets the flag and plays the reward animation
	/// only for 1 to 69.
	/// </summary>
	public static void SetQuestCardLocked(int questID){
		newCardQuestId = questID;
		if (questID > 0 && questID < 70) {
			isNewCardUnlocked = true;
			cQuestCard.AnimateReward ();
		}
	}

	/// <summary>
	/// Out-of-range ids leave both the stored id and the flag unchanged.
	/// </summary>
	public static void RefresCellUnLockedLabel(int questID){
		if (questID > 0 && questID <= 70) {
			newCompletedQuestId = questID;
			isNewCompleted = true;
		}
	}


	public static void SetQuestCardLockedSprite (int questID){

		if (questID >= 0 && questID < 70 && questID % 10 == 0) {
			for (int i = questID; i < questID + 10; i++) {
			}

		}


	}

	/// <summary>
	/// Places the arrow over the current quest's island on its page of ten, and leaves it hidden
	/// when the id is above 70 or has no island.
	/// </summary>
	public static void setCurrentQuestArrow(){
		if(refs.CurrentCellArrow == null){
			return;
		}
		int questid = cMasterPrefs.Instance.CurrentQuestCard;
		if (questid > 70) {
			refs.CurrentCellArrow.SetActive (false);
			return;
		} else {
			refs.CurrentCellArrow.SetActive (false);
		}
		if (questid >= 1 && (questid - 1) < refs.questIslands.Length) {
			// Maps ids 1 to 10 to page 0: id 25 gives 25/10 = 2, and id 10 gives 10/10 = 1, minus
			// 1 for an exact multiple, so page 0; id 70 gives page 6.
			int pageNumber = questid;
			bool wholeNumber = false;
			if (pageNumber % 10 == 0) {
				wholeNumber = true;
			}
			pageNumber = pageNumber / 10;
			if (wholeNumber) {
				pageNumber = pageNumber - 1;
			}
			if (pageNumber >= 0 && pageNumber <= 6) {
				GameObject PageGO = refs.PagesParent [pageNumber];
				GameObject islandGO = refs.questIslands [questid - 1].gameObject;
				// Uses the island's local position plus 45 units up; this only lines up because
				// the arrow is reparented to the same page before the position is set.
				Vector3 arrowPosition = new Vector3 (islandGO.transform.localPosition.x, islandGO.transform.localPosition.y + 45f, 1f);
				refs.CurrentCellArrow.transform.parent = PageGO.transform;
				refs.CurrentCellArrow.transform.localPosition = arrowPosition;
				refs.CurrentCellArrow.SetActive (true);
			}
		}
	}


	public static void SetCrownPosition(){
	}


	/// <summary>
	/// Shown only on the first visit to the quest screen, from OnOpen.
	/// </summary>
	public static void ShowTutorialDialog(){
		NGUITools.SetActive(dlgRefs.blocker, true);
		NGUITools.SetActive(dlgRefs.questTutorialDialog, true);
	}



}
