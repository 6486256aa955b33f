/*
 * Unity MonoBehaviour handlers for prize, karma, prize-cabinet and quest screens. Each one reacts
 * to a UI event (OnClick, Awake, Start, OnDrag, OnPress) by calling static controllers such as
 * cPrizeData, cPrizeCabinet, cQuest, cQuestCard, cShop and cUI, and keeps little state of its own.
 * Prize-cabinet scrolling tweens a content layer and a background layer between x=0 and x=-730. It
 * disables the clicked button's collider while moving and re-enables it in the tween's finished
 * callback. Selling either opens a confirmation dialog or sells at once, flies coin and bucks
 * icons toward a fixed point, and refreshes count labels after a short delay. Quest handlers open
 * cards, close dialogs and route to the shop, bank, cabinet or other screens, often setting cUI
 * and gSimulation redirect flags before switching.
 */
using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// Adds prize 5 to the current table three times, with third argument 0, 1 and 2, then refreshes
/// the player editor.
/// </summary>
public class ePrizePenguin : MonoBehaviour
{
	private void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 5, 0);
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 5, 1);
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 5, 2);
       	// Refresh runs once, after all three adds, so the editor picks up every change in one
       	// pass.
       	cPlayerEditor.Refresh();
	}
}

/// <summary>
/// Same pattern as the penguin handler, but for prize 2.
/// </summary>
public class ePrizePuppy : MonoBehaviour
{
	private void OnClick()
	{
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 2, 0);
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 2, 1);
		cPrizeData.AddPrize(cMasterPrefs.Instance.TableId, 2, 2);
       	cPlayerEditor.Refresh();
	}
}

public class eResetPrizeBar : MonoBehaviour
{
	private void OnClick()
	{
		// Only zeroes the stored counter; nothing on screen is refreshed here.
		cMasterPrefs.Instance.PrizeDropperCoins = 0;
	}
}

public class eSetKarma : MonoBehaviour
{
	/// <summary>
	/// Set per button in the inspector and passed through unchanged.
	/// </summary>
	public int karmaType;

	private void OnClick()
	{
		cTableCurrentKarmas.SetKarmaTypeForCurrentTable(karmaType);
		// The HUD is reopened after the karma change, so anything OnOpen reads sees the new type.
		cHud.OnOpen();
	}
}

public class eTemp : MonoBehaviour
{
	public void OnClick()
	{
	}


}
public class eConfirmCancel : MonoBehaviour{
    private void OnClick(){
        cPrizeCabinet.HideDialog();
    }
}
public class eConfirmSell : MonoBehaviour{
   
    /// <summary>
    /// Order: hide the dialog, start the floating icons, then perform the sale.
    /// </summary>
    private void OnClick ()
    {
        cPrizeCabinet.HideDialog();
        cPrizeCabinet.FloatCoinsAndBucks();
        cPrizeCabinet.SellSelectedPrize();
    }
   
}
/// <summary>
/// Yes hides the dialog and sells the prize whose ids cPrizeCabinet already holds, then floats the
/// icons; No only hides the dialog.
/// </summary>
public class eDialogClick : MonoBehaviour{
	public enum Type {Yes, No}
	public Type type;
	/// <summary>
	/// Filled only inside FloatCoinsAndBucks, from cPrizeCabinet.pcRefs.
	/// </summary>
	private pUIPrizeCabinetReferences refs;
	private void OnClick(){
		cPrizeCabinet.HideDialog();
		if(type == Type.Yes){
			// The ids come from cPrizeCabinet's stored fields, not from this button.
			cPrizeCabinet.SellPrize(cPrizeCabinet.currentPrizeId, 
			                        cPrizeCabinet.currentPrizeColor, 
			                        cPrizeCabinet.currentTableId);
            cPrizeCabinet.FloatCoinsAndBucks();
		}
		else{
            
        }
	}

    /// <summary>
    /// Shows both icons at this button's local position, then moves each one along a two-point path
    /// to a point near x=1004, one unit above the drag camera. The move takes 0.75 s with a cubic
    /// ease-out.
    /// </summary>
    private void FloatCoinsAndBucks()
    {
        refs = cPrizeCabinet.pcRefs;
        // iTween.Stop with no arguments stops every running iTween, so a repeat click restarts the
        // flight instead of overlapping it.
        iTween.Stop();
        refs.floatingBucks.SetActive(true);
        refs.floatingCoins.SetActive(true);
        refs.floatingBucks.transform.localPosition = this.gameObject.transform.localPosition;
        refs.floatingCoins.transform.localPosition = this.gameObject.transform.localPosition;
        Hashtable options = new Hashtable();
        // Example: with the drag camera at world y=10, the bucks end at (1004.22, 11, 0) and the
        // coins at (1004.10, 11, 0).
        Vector3[] targetPathBucks = new[]{refs.floatingBucks.transform.position, new Vector3(1004.22f, refs.dragCamera.transform.position.y + 1, 0)};
        Vector3[] targetPathCoin = new[] { refs.floatingBucks.transform.position, new Vector3(1004.10f, refs.dragCamera.transform.position.y + 1, 0) };
        options.Add( "time", 0.75f );
        options.Add ( "easetype", iTween.EaseType.easeOutCubic );
        options.Add ( "looptype", iTween.LoopType.none );
        options.Add ( "path", targetPathBucks);
        iTween.MoveTo ( refs.floatingBucks , options  );
       
        // Hashtable.Add throws on a duplicate key, so the table is emptied before the coin
        // settings are added again.
        options.Clear();
        options.Add( "time", 0.75f );
        options.Add ( "easetype", iTween.EaseType.easeOutCubic );
        options.Add ( "looptype", iTween.LoopType.none );
        options.Add ( "path", targetPathCoin);
        iTween.MoveTo ( refs.floatingCoins , options  );
    }

    /// <summary>
    /// Waits 0.35 s, then refreshes the counts. It is static, so it runs on whichever MonoBehaviour
    /// starts it as a coroutine.
    /// </summary>
    public static IEnumerator RefreshLables ()
    {
        yield return new WaitForSeconds(.35f);
         cPrizeCabinet.RefreshCountLables ();
    }
		
}
public class ePCCloseClicked : MonoBehaviour{
    public void OnClick () {

        // Closing the cabinet always returns to the main menu.
        cUI.SetUI ( cUI.UI.mainMenu );
    }
}
public class ePCSceneHelper : MonoBehaviour
{
    private void Awake()
    {
        // Hands this scene object to cPrizeCabinet during Awake, before any Start runs;
        // ePCSceneLoad does the same.
        cPrizeCabinet.OnOpen(gameObject);
    }
}
public class ePCSceneLoad : MonoBehaviour
{	
	private void Awake()
	{
		cPrizeCabinet.OnOpen(gameObject);
	}	
	
}
public class ePrizeCabinateScroll : MonoBehaviour {
	public GameObject horizontalScroll;
	public GameObject horizontalScrollBgs;
	public GameObject dragCamera;
	/// <summary>
	/// Bounds for the content layer's x. ScrollLeft acts only while x &lt; 0, and ScrollRight only
	/// while x &gt; -730.
	/// </summary>
	private static float finalLeftPos = 0f;
	private static float finalRightPos = -730f;
	/// <summary>
	/// Which way this button scrolls; set per button.
	/// </summary>
	public ScrollDirectiion Direction;
	private bool enableScroll;
	public GameObject leftButton;
	public GameObject rightButton;
	/// <summary>
	/// The side being moved to, read when the tween ends to choose the table textures.
	/// </summary>
	private ScrollDirectiion currentPosition;
	/// <summary>
	/// Captured in Start and restored after every finished scroll.
	/// </summary>
	private Vector3 dragCamDefaultPos;
	// Use this for initialization
	void Start () 
	{
		dragCamDefaultPos = dragCamera.transform.localPosition;
		// Ocean places both layers at x=0, uses dim ambient light and greys the left button.
		// Jungle places the content at -730 and the backgrounds at -720, uses brighter light and
		// greys the right button. Any other table leaves positions and buttons unchanged.
		if (cTable.IsOceanTable())
		{
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1.0f);
			horizontalScroll.transform.localPosition = new Vector3(0.0f , 0.0f , 0.0f);
			horizontalScrollBgs.transform.localPosition = new Vector3(0.0f , 0.0f , 0.0f);
			
			DisableButton(leftButton);
			EnableButton(rightButton);
		}
		else if (cTable.IsJungleTable())
		{
			RenderSettings.ambientLight = new Color(0.6f, 0.6f, 0.6f, 1.0f);
			horizontalScroll.transform.localPosition = new Vector3(-730f , 0.0f , 0.0f);
			horizontalScrollBgs.transform.localPosition = new Vector3(-720.0f , 0.0f , 0.0f);
			DisableButton(rightButton);
			EnableButton(leftButton);
		}	
	}

	/// <summary>
	/// Reads both TweenPosition components on every click. A Direction other than Left or Right
	/// does nothing.
	/// </summary>
	public void OnClick()
	{
		TweenPosition horizontalScrollTween = horizontalScroll.GetComponent<TweenPosition>();
		TweenPosition horizontalScrollBgTween = horizontalScrollBgs.GetComponent<TweenPosition>();
		if (Direction == ScrollDirectiion.Left)
		{
		    ScrollLeft(horizontalScrollTween, horizontalScrollBgTween);
		}
		else
		if (Direction == ScrollDirectiion.Right)
		{
		    ScrollRight(horizontalScrollTween,horizontalScrollBgTween);
		}
	}
	
	/// <summary>
	/// Example: with the content at x=-730, the check passes and over 0.3 s the content tweens to
	/// x=0 and the backgrounds to 77.63671. With the content already at 0, the click is ignored.
	/// </summary>
	void ScrollLeft(TweenPosition horizontalScrollTween, TweenPosition horizontalScrollBgTween)
	{
		if(horizontalScroll.transform.localPosition.x < finalLeftPos)
		{
			// Snaps the drag camera's y to 1956.310 and keeps its x and z.
			cPrizeCabinet.pcRefs.dragCamera.transform.localPosition = 
			    new Vector3(cPrizeCabinet.pcRefs.dragCamera.transform.localPosition.x,1956.310f,cPrizeCabinet.pcRefs.dragCamera.transform.localPosition.z);
			RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1.0f);
			
			// Blocks further clicks on this button until TweenFinished turns the collider back on.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			currentPosition = ScrollDirectiion.Left;
			horizontalScrollTween.from = horizontalScroll.transform.localPosition;
			// Only the content tween reports completion. The background tween's receiver is
			// cleared, so TweenFinished fires once per scroll.
			horizontalScrollTween.eventReceiver = gameObject;
			horizontalScrollTween.callWhenFinished = "TweenFinished";
			horizontalScrollBgTween.from = horizontalScrollBgs.transform.localPosition;
			horizontalScrollBgTween.eventReceiver = null;
			horizontalScrollBgTween.callWhenFinished = string.Empty;	
			horizontalScrollTween.to = new Vector3(0.0f , horizontalScroll.transform.localPosition.y , horizontalScroll.transform.localPosition.z);
			horizontalScrollBgTween.to = new Vector3(77.63671f , horizontalScrollBgs.transform.localPosition.y , horizontalScrollBgs.transform.localPosition.z);
			horizontalScrollBgTween.duration = .3f;
			horizontalScrollTween.duration = .3f;
			horizontalScrollBgTween.Play(true);
			horizontalScrollTween.Play(true);
		}
	}
	
	/// <summary>
	/// Mirror of ScrollLeft: content goes from 0 to -730 and backgrounds to -720, with ambient
	/// light 0.6. The click is ignored when the content is already at -730 or further.
	/// </summary>
	void ScrollRight(TweenPosition horizontalScrollTween, TweenPosition horizontalScrollBgTween)
	{
		if(horizontalScroll.transform.localPosition.x > finalRightPos)
		{
			cPrizeCabinet.pcRefs.dragCamera.transform.localPosition = 
			    new Vector3(cPrizeCabinet.pcRefs.dragCamera.transform.localPosition.x,1956.310f,cPrizeCabinet.pcRefs.dragCamera.transform.localPosition.z);
			
			RenderSettings.ambientLight = new Color(0.6f, 0.6f, 0.6f, 1.0f);
			
			gameObject.GetComponent<BoxCollider>().enabled = false;
			currentPosition = ScrollDirectiion.Right;
			
			horizontalScrollTween.from = horizontalScroll.transform.localPosition;
			horizontalScrollTween.eventReceiver = gameObject;
			horizontalScrollTween.callWhenFinished = "TweenFinished";
			horizontalScrollBgTween.from = horizontalScrollBgs.transform.localPosition;
			horizontalScrollBgTween.eventReceiver = null;
			horizontalScrollBgTween.callWhenFinished = string.Empty;
			horizontalScrollTween.to = new Vector3(-730.0f , horizontalScroll.transform.localPosition.y , horizontalScroll.transform.localPosition.z);
			horizontalScrollBgTween.to = new Vector3(-720f , horizontalScrollBgs.transform.localPosition.y , horizontalScrollBgs.transform.localPosition.z);
			horizontalScrollBgTween.duration = .3f;
			horizontalScrollTween.duration = .3f;
			horizontalScrollBgTween.Play(true);
			horizontalScrollTween.Play(true);
		}
	}

	/// <summary>
	/// Removes the SpringPosition component from the drag camera and puts the camera back at the
	/// position saved in Start.
	/// </summary>
	void ResetCameraPos()
	{
		Destroy(dragCamera.GetComponent<SpringPosition>());
		dragCamera.transform.localPosition = dragCamDefaultPos;
	}


	/// <summary>
	/// Called by name through callWhenFinished. It re-enables the collider, greys this button and
	/// activates the opposite one.
	/// </summary>
	void TweenFinished()
	{
		gameObject.GetComponent<BoxCollider>().enabled = true;
		DisableButton(gameObject);
		if (Direction == ScrollDirectiion.Left)
		{
			EnableButton(rightButton);
		}
		else if (Direction == ScrollDirectiion.Right)
		{
			EnableButton(leftButton);
		}
		enableScroll = true;
		ResetCameraPos();
		// Textures are updated last, after the camera reset.
		UpdateTableSpecificTxtrs();
	}

	//activate after call back received
	void UpdateTableSpecificTxtrs()
	{
		// Left maps to the ocean table id and Right to the jungle id.
		int tableIndex = (currentPosition == ScrollDirectiion.Left) ? gConstants.TableIdOcean : gConstants.TableIdJungle;
		cPrizeCabinet.UpdateTableSpecificTxtrs(tableIndex);
	}
	
	/// <summary>
	/// All three button states and the child sprite get the same name, so hover or press shows no
	/// change. The object must carry a UIImageButton and a child UISprite.
	/// </summary>
	void DisableButton(GameObject button)
	{
		button.GetComponent<UIImageButton>().normalSprite = "aero_inactive";
		button.GetComponent<UIImageButton>().hoverSprite = "aero_inactive";
		button.GetComponent<UIImageButton>().pressedSprite = "aero_inactive";
		button.GetComponentInChildren<UISprite>().spriteName = "aero_inactive";
	}
	
	void EnableButton(GameObject button)
	{
		button.GetComponent<UIImageButton>().normalSprite = "aero_active";
		button.GetComponent<UIImageButton>().hoverSprite = "aero_active";
		button.GetComponent<UIImageButton>().pressedSprite = "aero_active";
		button.GetComponentInChildren<UISprite>().spriteName = "aero_active";
	}
	
}
public class eSellPrizeBtn : MonoBehaviour{
	public int prizeId;
	public int colorId;
	private pUIPrizeCabinetReferences refs;
    public int  tableId;

	void Start(){
		// refs is looked up by scene object name in Start, so OnClick needs Start to have run
		// first.
		refs = GameObject.Find("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();
	}
	
	void OnClick(){
        // The selection is stored first, so the dialog path and the direct sale both act on this
        // button's prize.
        cPrizeCabinet.SetSelectedPrizeInfo
            (this.prizeId, this.colorId, this.tableId);
		// Important prizes record this button's position and open the confirmation dialog, where
		// the confirm handlers finish the sale. Other prizes sell immediately.
		if(cPrizeData.IsImportantPrize(this.tableId, this.prizeId, this.colorId)){
            cPrizeCabinet.sellbuttonPos =  this.gameObject.transform.localPosition; 
			cPrizeCabinet.ShowSellConfirmationDialog(prizeId, colorId, tableId);
		}
		else{

            cPrizeCabinet.SellSelectedPrize ();
            FloatCoinsAndBucks();
            // The counts refresh 0.35 s after the sale, while the 0.75 s icon flight is still
            // under way.
            refs.StartCoroutine(RefreshLables());
            
		}
	}

    /// <summary>
    /// Same animation as in eDialogClick, using refs from Start.
    /// </summary>
    private void FloatCoinsAndBucks()
    {
        iTween.Stop();
        refs.floatingBucks.SetActive(true);
        refs.floatingCoins.SetActive(true);
        refs.floatingBucks.transform.localPosition = this.gameObject.transform.localPosition;
        refs.floatingCoins.transform.localPosition = this.gameObject.transform.localPosition;
        Hashtable options = new Hashtable();
        Vector3[] targetPathBucks = new[]{refs.floatingBucks.transform.position, new Vector3(1004.22f, refs.dragCamera.transform.position.y + 1, 0)};
        Vector3[] targetPathCoin = new[] { refs.floatingBucks.transform.position, new Vector3(1004.10f, refs.dragCamera.transform.position.y + 1, 0) };
        options.Add( "time", 0.75f );
        options.Add ( "easetype", iTween.EaseType.easeOutCubic );
        options.Add ( "looptype", iTween.LoopType.none );
        options.Add ( "path", targetPathBucks);
        iTween.MoveTo ( refs.floatingBucks , options  );
       
        options.Clear();
        options.Add( "time", 0.75f );
        options.Add ( "easetype", iTween.EaseType.easeOutCubic );
        options.Add ( "looptype", iTween.LoopType.none );
        options.Add ( "path", targetPathCoin);
        iTween.MoveTo ( refs.floatingCoins , options  );
    }

    public static IEnumerator RefreshLables ()
    {
        yield return new WaitForSeconds(.35f);
         cPrizeCabinet.RefreshCountLables ();
    }

}
public class eCoinSCoreInstantUnlock : MonoBehaviour{
	private void OnClick(){
	}
}
public class eQuestClicked: MonoBehaviour{
    public bool isMainMenuRedirect;
    private void OnClick(){
        // While a power-up is active, the click only plays a sound and the quest screen is not
        // opened.
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Quest");
        // The redirect flag is stored before the UI switch.
        gSimulation.isMenuRedirected = isMainMenuRedirect;
        cUI.SetUI(cUI.UI.quest);
    }
}
public class eQuestCloseClick : MonoBehaviour
{
	void OnClick(){
        // Quest teardown runs before the switch to the main menu.
        cQuest.OnClose();
        cUI.SetUI(cUI.UI.mainMenu);
	}
}
public class eQuestDialogCloseClick : MonoBehaviour{
	void OnClick(){
		pQuestDialogReferences qdr = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
		gameObject.transform.parent.gameObject.SetActive(false);
        qdr.blocker.SetActive(false);
        // The mask is a single bit for the UIQuest layer; for example, layer 9 gives 512. The
        // current quest card is then reloaded.
        cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
        eQuestIslandClick.LoadCard(eQuestIslandClick.QUESTCARDPREFAB, cMasterPrefs.Instance.CurrentQuestCard);
	}
}
public class eQuestDialogOkClick : MonoBehaviour{

	/// <summary>
	/// Passed to cShop.SetCameraSnap before the shop opens; the default is none.
	/// </summary>
	public ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;
    pQuestDialogReferences dlgRefs;

    public void Start()
    {
        dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
    }

    void OnClick()
    {

        // The camera mask is reset before any branch runs.
        cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
        // The parent's tag picks the branch. bucksDialog leaves for the shop, keysDialog closes
        // the quest dialogs and opens the bank on the bronze key, and any other dialog just closes.
        if (gameObject.transform.parent.gameObject.CompareTag("bucksDialog"))
        {
            cQuest.OnClose();
            cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            // The return target and redirect flag are set before the shop opens.
            cUI.redirectOnCloseUI = cUI.UI.quest;
            gSimulation.isRedirectedToQuest = true;
            cShop.SetCameraSnap(shopCameraSnap);
            cUI.SetUI(cUI.UI.shop);
        }
        else if (gameObject.transform.parent.gameObject.CompareTag("keysDialog"))
        {
            NGUITools.SetActive(dlgRefs.prizesDialog, false);
            NGUITools.SetActive(dlgRefs.upgradesDialog, false);
            NGUITools.SetActive(dlgRefs.blocker, false);
            cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            // The sender is set to questCard before the bank opens and the bronze key is bought.
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen();
            cShop.BuyBronzeKey();
        }
        else
        {
            cQuest.CloseQuestDialog(gameObject);
        }
    }
}
public class eQuestIslandClick : MonoBehaviour
{
 	public const string QUESTCARDPREFAB = "QuestCard";

    /// <summary>
    /// Index into gEconomy.questCardsList, compared against cMasterPrefs.Instance.CurrentQuestCard.
    /// </summary>
    public int QuestID;
	public UISprite QuestLocked;
	public UILabel QuestNumber;
	public GameObject completedSprite;
    public UISprite backgroundSprite;
	public UISprite CurrentSprite;
    private bool isScaleValueSet = false;
    /// <summary>
    /// Set by any drag and cleared when the press is released; OnClick returns early while it is
    /// set.
    /// </summary>
    private bool shouldIgnoreTouch;
	
	#region Events
	private void OnDrag(Vector2 delta)
	{
		
		shouldIgnoreTouch = true;
	}
	
	private void OnPress(bool isPressed)
	{
		if(!isPressed)
		{
			shouldIgnoreTouch = false;
		}
	}
	#endregion
	
	private void Start()
	{
        RefreshQuestState();
	}
	
	/// <summary>
	/// Removes every TweenScale, then picks one of three cases. QuestID below the current card
	/// shows as completed, QuestID equal to it shows the current sprite, and anything higher shows
	/// the lock.
	/// </summary>
	public void RefreshQuestState()
	{
		mQuestCard questCard = gEconomy.questCardsList[QuestID];	
		bool questLocked = false;
		bool questCompleted = false;
		TweenScale[] ts = this.gameObject.GetComponents<TweenScale>();
		if(ts != null)
		{
			for(int i=0; i < ts.Length; i++)
			{
				Destroy(ts[i]);
			}
		}
		
		UIButtonScale bs = this.gameObject.GetComponent<UIButtonScale>();
		
		if(QuestID < cMasterPrefs.Instance.CurrentQuestCard)
		{
			QuestLocked.gameObject.SetActive(false);
			QuestNumber.gameObject.SetActive(true);
			QuestNumber.text = QuestID.ToString();
			questLocked = true;   
			questCompleted = true;

			if (QuestID%10 == 1 && QuestID > 10)
			{
				backgroundSprite.gameObject.SetActive(true);
                completedSprite.gameObject.SetActive ( true );
                CurrentSprite.gameObject.SetActive(false);

            }
            else
            {
                
                backgroundSprite.gameObject.SetActive(true);
                completedSprite.gameObject.SetActive(true);
                CurrentSprite.gameObject.SetActive(false);
				
            }			
        }
        else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.gameObject.SetActive(true);
            CurrentSprite.gameObject.SetActive(true);
            backgroundSprite.gameObject.SetActive(true);
            QuestNumber.text = QuestID.ToString();
            questLocked = true;   
            questCompleted = false;

        }
        else
        {
        	QuestLocked.gameObject.SetActive(true);
            backgroundSprite.gameObject.SetActive(false);
            QuestNumber.gameObject.SetActive(false);
            CurrentSprite.gameObject.SetActive(false);
            QuestNumber.text = QuestID.ToString();
            questCompleted = false;
        }

        // Every id ending in 1 except 1 (11, 21, ...) overrides the cases above. Example: with
        // current card 15, island 21 is locked, yet here it gets its background and loses the lock
        // sprite, while its number stays hidden.
        if (QuestID % 10 == 1 && QuestID != 1)
        {
            backgroundSprite.gameObject.SetActive(true);
            QuestLocked.gameObject.SetActive(false);
        }
        if (QuestID > 70) //there is no more icons coming so CurrentSprite reached to end hence.
        {
            CurrentSprite.gameObject.SetActive(false);
            cQuest.refs.CrownObject.SetActive(false);
            destroyLastQuestScale();
           
        }
	}

    /// <summary>
    /// Removes the TweenScale from the last entry of cQuest.refs.questIslands, whichever island
    /// this component sits on.
    /// </summary>
    public void destroyLastQuestScale()
    {
        
        GameObject island = cQuest.refs.questIslands[cQuest.refs.questIslands.Length - 1].gameObject;
        if (this.gameObject != null)
        {
            
            TweenScale ts = island.GetComponent<TweenScale>();
            if (ts != null)
            {
                GameObject.Destroy(ts);
                
            }
        }
        
    }

    /// <summary>
    /// Writes a cells fraction. Example with questCells 9: a completed card shows "9/9", the
    /// current card shows "3/9" when 3 cells are unlocked, and a locked card shows "0/9".
    /// </summary>
    public void CompleteQuest()
    {
        mQuestCard questCard = gEconomy.questCardsList[QuestID];

        if (QuestID < cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = questCard.questCells + "/" + questCard.questCells;
        }
        else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard)
        {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = cQuestData.GetUnlockedQuestCellsCount(QuestID) + "/" + questCard.questCells;
        }
        else
        {
            QuestLocked.gameObject.SetActive(true);
            QuestNumber.text = "0" + "/" + questCard.questCells;
        }
    }
	
	public void OnClick()
	{
        // The tween cleanup runs even when the click is then ignored.
        playClickTween ( this.gameObject );
		// Dragged touches and every island other than the current card stop here.
		if(shouldIgnoreTouch || !ShouldLoadCard())
			return;
		// The tier is set before the card loads.
		gSimulation.currentTier = QuestID;
        cQuest.HideTutorialArrow();
		LoadCard(QUESTCARDPREFAB,QuestID);
		// The first-open analytics event fires once, and then the flag is cleared.
		if(cMasterPrefs.Instance.IsOpeningQuestCardFirstTime==true)
		{
			cAnalyticsInterface.TutorialOpenQuest(QuestID);
			cMasterPrefs.Instance.IsOpeningQuestCardFirstTime=false;	
		}
		
		cAnalyticsInterface.FTUEQuestOpened(QuestID);
    }

    void playClickTween(GameObject target)
    {
        
        // The current island keeps its scale tweens; all other islands lose them.
        if (QuestID == cMasterPrefs.Instance.CurrentQuestCard) return;
        
        TweenScale[] ts = target.GetComponents<TweenScale>();
        if (ts != null)
        {
            for (int i = 0; i < ts.Length; i++)
            {
                Destroy(ts[i]);
            }
        }

    }

    /// <summary>
    /// Replaces every scale tween with one that shrinks x and y by 0.05 over 0.1 s and sets z to 1.
    /// For example, a scale of 1.0 goes to 0.95.
    /// </summary>
    void playBackScale(UITweener target)
    {
        TweenScale[] ts = target.gameObject.GetComponents<TweenScale>();
        if (ts != null)
        {
            for (int i = 0; i < ts.Length; i++)
            {
                Destroy(ts[i]);
            }
        }
        TweenScale tw = target.gameObject.AddComponent<TweenScale>();
        tw.duration = 0.1f;
        tw.from = target.transform.localScale;
        tw.to = new Vector3(target.transform.localScale.x - 0.05f, target.transform.localScale.y - 0.05f, 1f);
        tw.style = UITweener.Style.Once;
        tw.method = UITweener.Method.EaseInOut;
        tw.Play(true);
    }

	/// <summary>
	/// Disables this collider, writes the new table id, resets the island to 0 and the tier to
	/// previousTier, then closes the quest screen to the main menu.
	/// </summary>
	private void OpenMainMenu(int newTableId)
	{
		GetComponent<BoxCollider>().enabled = false;
		gSimulation.isMenuRedirected = false;
		//if you are on the other table we must reload this one. 
		bool loadTable = (cMasterPrefs.Instance.TableId != newTableId);
		cMasterPrefs.Instance.TableId = newTableId;
		gSimulation.currentQuestIsland = 0;
		gSimulation.currentTier = gSimulation.previousTier;
		cQuest.OnClose();
		cUI.SetUI(cUI.UI.mainMenu);
	}	
	
	private bool ShouldLoadCard()
	{
		// Only the island matching CurrentQuestCard can open a card.
		if(cMasterPrefs.Instance.CurrentQuestCard == QuestID)
		{
			return true;
		
		}
		
		return false;
	}
	
	/// <summary>
	/// Marks questCard as the active UI, instantiates the named Resources prefab, configures it
	/// through cQuestCardBuilder and passes it to cQuestCard.OnOpen. If no resource has that name,
	/// Load returns null and Instantiate throws.
	/// </summary>
	public static void LoadCard(string cardPrefab, int currentCard)
	{	cUI.activeId=cUI.UI.questCard;
		GameObject card = Instantiate(Resources.Load(cardPrefab)) as GameObject;
		card.GetComponent<cQuestCardBuilder>().SetQuestCard(currentCard);
		cQuestCard.OnOpen(card, null , currentCard);
    }

}
public class eQuestSceneLoad : MonoBehaviour {	

	void Awake()
	{
		// Quest setup runs in Awake, before the analytics event.
		cQuest.OnOpen();
		cAnalyticsInterface.FTUEHudQuestClicked();

	}
}
public class eQuestTutorialDialogCloseClick : MonoBehaviour{
	void OnClick(){
		// Hides only the tutorial dialog and the blocker.
		pQuestDialogReferences qdr = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
		qdr.questTutorialDialog.SetActive( false );
		qdr.blocker.SetActive( false );
	}
}
public class eScrollAnimation : MonoBehaviour{
}
public class eDialogPrizeClick : MonoBehaviour{
	public enum PrizeType {prize, chip, Diamond, CoinScore, SpinWheel, SpinSlot, Potion}
	public PrizeType type;
    UpgradeType snapTab;
    int idToSnap;

    /// <summary>
    /// Stores the tab and id that only the chip branch uses.
    /// </summary>
    public void SetUpgradesSnapInfo( UpgradeType tab_, int id )
    {
        this.snapTab = tab_;
        this.idToSnap = id;
    }
	

    public void OnClick()
    {
        // CoinScore closes the coin dialog and blocker and opens the bank on the bronze key. Every
        // other type first sets the return-to-quest flags and then routes by type.
        if (type == PrizeType.CoinScore)
        {
            pQuestDialogReferences qdr = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
            NGUITools.SetActive(qdr.CoinDialog, false);
            NGUITools.SetActive(qdr.blocker, false);

            cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);

            //go to shop->keys
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen(); //for both diamonds and keys





            // cellRevealedId is read as one-based: id 1 reads cellsList[0], and an id of 0 would
            // throw.
            int id = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;
                cShop.BuyBronzeKey();



        }
        else
        {

            // These flags are set for every non-CoinScore type; the Potion branch resets them.
            cUI.redirectOnCloseUI = cUI.UI.quest;
            gSimulation.isRedirectedToQuest = true;
            cUI.sender = cUI.UI.questCard;

            if (type == PrizeType.prize)
            {
                cUI.SetUI(cUI.UI.prizeCabinet);
            }
            else if (type == PrizeType.chip)
            {
                cCoinLab.SetTabToOpen(this.snapTab, this.idToSnap);
                cUI.SetUI(cUI.UI.coinLab);

            }
            else if (type == PrizeType.Diamond)
            {
                
                // Diamond and SpinSlot both open the slot machine.
                cUI.SetUI(cUI.UI.slotMachine);
            }
            else if (type == PrizeType.SpinWheel)
            {
                cUI.SetUI(cUI.UI.grandWheel);
            }
            else if (type == PrizeType.SpinSlot)
            {
                cUI.SetUI(cUI.UI.slotMachine);
            }
            else if (type == PrizeType.Potion)
            {
                // Potion undoes the redirect flags and returns to the main menu.
                cAudio.UpdateMusicOnQuestScene(false);
                cUI.redirectOnCloseUI = cUI.UI.none;
                gSimulation.isRedirectedToQuest = false;
                cUI.sender = cUI.UI.none;
                cUI.SetUI(cUI.UI.mainMenu);
            }
        }
    }
}
public class eQuestCardCloseClick : MonoBehaviour
{
    pQuestReferences refs;
	void Start()
	{
		// Multi-touch is switched on when this close button starts.
		Input.multiTouchEnabled = true;
	}
	void OnClick()
	{
        // The card closes first. Each pending unlock or completion flag is cleared before its
        // follow-up call, so that call runs once per flag.
        cQuestCard.CloseCardGoBackToQuest(false);
		if(cQuest.isNewCardUnlocked)
		{
			cQuest.isNewCardUnlocked = false;
			cQuest.unlockNewQuestCard();
		}
		if(cQuest.isNewCompleted)
		{
			cQuest.isNewCompleted = false;
			cQuest.completedPrvsQuestCard();
		}
	}
	
    
}//End of class
public class eQuestCardSceneLoad : MonoBehaviour {
	
	void Awake()
	{
		
	}	
}
