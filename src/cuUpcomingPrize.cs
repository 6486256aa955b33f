/*
 * Drives the dialog for changing the upcoming prize. It shows the player's gold bars and bucks,
 * and lets the player reroll the next prize for a fixed bucks price or switch it to a needed quest
 * prize. That price comes from the quest card in progress. Purchases deduct
 * cMasterPrefs.Instance.Dollars, change the prize through cNextBarPrize, and refresh the widgets.
 * A reroll plays cUpcomingPrizeAnim, which calls back PrizeChangeAnimCB by message. When the
 * player has too few bucks, a need-more dialog opens and sets which shop tab BuyMoreClicked will
 * snap to.
 */
using UnityEngine;
using System.Collections;

public class cuUpcomingPrize : MonoBehaviour
{
	public UILabel usersGoldBars;
	public UILabel usersBucks;

	public GameObject getQuestPrizeDescription;

	public GameObject topQuestPrizeWidParent;
	public GameObject topNonQuestPrizeWidParent;
	public GameObject topNonQuestPrizeBuyBtn;
	public UISprite topQuestPrizeSprite;
	public UISprite topNonQuestPrizeSprite;

	public UISprite needMoreDlgItemSprite;
	public UILabel needMoreDlgTitleLabel;

	public GameObject nextQuestPrizeBottom;
	public UILabel reqGoldBar;

	public GameObject buyBtnGoldBarE;
	public GameObject buyBtnGoldBarD;
	public UILabel buyBtnCostLbl;

	public GameObject prizeBox;
	public GameObject prize;
	public GameObject QuestIcon;
	public GameObject Arrow;
	public GameObject FreeBtn;
	public GameObject normalBtn;
	public GameObject boxPrefab;
	public GameObject notEnoughDlg;
	public UILabel requiredLabel;
	public GameObject noMoreLeftLabelBottom;
	public GameObject alreadyQuestPrizelbl;
	public GameObject giftBox;

	private string NOT_ENOUGH_GOLDBARS = "NOT ENOUGH \nGOLD BARS";
	private string NOT_ENOUGH_BUCKS =	 "NEED MORE \nPARTY BUCKS";
	/// <summary>
	/// Stored on the 0–255 scale and divided by 255 where applied, which gives an alpha of about
	/// 0.55.
	/// </summary>
	private float BUY_BTN_COST_DISABLED_ALPHA = 140f;


	// for camera snap on buying extra goldbars //
	private ShopCameraSnapTabs shopTabToOpen = ShopCameraSnapTabs.none;


	/// <summary>
	/// Set by ShowPurchasedEnabledWidgets and parented under prizeBox. AnimateBox uses it, and
	/// CloseClicked destroys it.
	/// </summary>
	GameObject questBox;

	public void Show()
	{
		UpdateUI();
		NGUITools.SetActive(nextQuestPrizeBottom, false);
		prize.transform.localPosition = new Vector3(-130, 90,0);

		bool neededPrizeAvailable = cPool.IsNeededPrizeAvailable();
		if( neededPrizeAvailable )
		{
			int price = GetPrice();
			// GetPrice returns 10 for card ids 0 to 10, so a price below 10 needs a card id of -9
			// or lower.
			if( price < 10 )
			{
				ShowPurchasedDisabledWidgets();
			}
			else
			{
				ShowPurchasedEnabledWidgets(price);
			}
		}
		else
		{
			ShowPurchasedDisabledWidgets();
		}
		// Runs without animation, so PrizeChangeAnimCB runs at once. It may replace this layout
		// with the quest-prize layout.
		UpdateTopUIWidgets(false);
		cAnalyticsInterface.PlayAreaNextPrizeOpen();
	}


	void ChangeBottomBuyBtnsToDisabled()
	{
		NGUITools.SetActive(buyBtnGoldBarE, false);
		NGUITools.SetActive(buyBtnGoldBarD, true);
		buyBtnCostLbl.alpha = BUY_BTN_COST_DISABLED_ALPHA/255f;
	}

	public void UpdateTopUIWidgets(bool withAnimation)
	{
		usersGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
		usersBucks.text = cMasterPrefs.Instance.Dollars.ToString();
		if(withAnimation)
		{
			// Passes this GameObject and the callback name, so the animation later calls
			// PrizeChangeAnimCB by SendMessage. Both buy colliders stay off until that callback
			// turns them back on.
			topNonQuestPrizeSprite.gameObject.GetComponent<cUpcomingPrizeAnim>().PlayAnim(GetNextPrizeSprite(), gameObject, "PrizeChangeAnimCB");
			topNonQuestPrizeSprite.MakePixelPerfect();
			topNonQuestPrizeBuyBtn.GetComponent<Collider>().enabled = false;
			buyBtnGoldBarE.GetComponent<Collider>().enabled = false;
		}
		else
		{
			topNonQuestPrizeSprite.spriteName = GetNextPrizeSprite();
			topNonQuestPrizeSprite.MakePixelPerfect();
			topNonQuestPrizeBuyBtn.GetComponent<Collider>().enabled = true;
			PrizeChangeAnimCB();
		}
	}
	
	/// <summary>
	/// If the next prize counts as important, switches to the quest-prize layout and disables the
	/// bottom buy button. Both buy colliders are re-enabled and the HUD fill bar is refreshed on
	/// either path.
	/// </summary>
	void PrizeChangeAnimCB()
	{
		mNextPrize item = cNextBarPrize.GetNextPrize();
		bool importantPrize  = cPrizeData.IsImportantPrize(cMasterPrefs.Instance.TableId, item.prizeId, item.prizeColor);
		if(importantPrize)
		{
			topQuestPrizeWidParent.SetActive(true);
			topNonQuestPrizeWidParent.SetActive(false);
			topQuestPrizeSprite.spriteName = GetNextPrizeSprite();
			topQuestPrizeSprite.MakePixelPerfect();
			ChangeBottomBuyBtnsToDisabled();
			alreadyQuestPrizelbl.SetActive(true);
			QuestIcon.SetActive(false);
			Arrow.SetActive(false);
			giftBox.SetActive(false);
			prize.SetActive(false);
			Arrow.SetActive(false);
			FreeBtn.SetActive(false);
			buyBtnGoldBarD.SetActive(true);
			buyBtnCostLbl.gameObject.SetActive(true);
			normalBtn.SetActive(true);
			nextQuestPrizeBottom.SetActive(false);
			prize.transform.localPosition = new Vector3(0, prize.transform.localPosition.y, 0);
		}
		else
		{
			topQuestPrizeWidParent.SetActive(false);
			topNonQuestPrizeWidParent.SetActive(true);
			alreadyQuestPrizelbl.SetActive(false);
		}
		topNonQuestPrizeBuyBtn.GetComponent<Collider>().enabled = true;
		buyBtnGoldBarE.GetComponent<Collider>().enabled = true;
		cHud.ShowNextPrizeOnFillBar2D();
	}
	
	void ShowPurchasedEnabledWidgets(int price)
	{
		reqGoldBar.text = price.ToString();
		NGUITools.SetActive(reqGoldBar.gameObject, true);
		NGUITools.SetActive(buyBtnGoldBarE, true);
		NGUITools.SetActive(buyBtnGoldBarD, false);
		buyBtnCostLbl.alpha = 1;
		noMoreLeftLabelBottom.SetActive(false);
		QuestIcon.SetActive(true);
		Arrow.SetActive(true);
		prize.SetActive(true);
		giftBox.SetActive(true);
		NGUITools.SetActive(prizeBox, true);
		// The box gets an ePrizeAnimate component, which AnimateBox later removes before playing
		// the box's Animation.
		questBox = Instantiate(boxPrefab) as GameObject;
		questBox.AddComponent<ePrizeAnimate>();
		questBox.transform.parent = prizeBox.transform;
		questBox.transform.localScale = new Vector3(70, 70, 70);
		questBox.transform.localPosition = Vector3.zero;
	}
	
	void ShowPurchasedDisabledWidgets()
	{
		NGUITools.SetActive(buyBtnGoldBarE, false);
		NGUITools.SetActive(buyBtnGoldBarD, false);
		noMoreLeftLabelBottom.SetActive(true);
		QuestIcon.SetActive(false);
		QuestIcon.transform.localPosition = new Vector3(0, QuestIcon.transform.localPosition.y, 0);
		Arrow.SetActive(false);
		giftBox.SetActive(false);
		prize.SetActive(false);
		NGUITools.SetActive(reqGoldBar.gameObject, false);
		prize.transform.localPosition = new Vector3(0, prize.transform.localPosition.y, 0);
	}

	void UpdateUI()
	{
		mNextPrize item = cNextBarPrize.GetNextPrize();
		string sprite = cQuestCard.GetPrizeSpriteName(cMasterPrefs.Instance.TableId, item.prizeId, item.prizeColor);
		nextQuestPrizeBottom.GetComponent<UISprite>().spriteName = sprite;
		nextQuestPrizeBottom.GetComponent<UISprite>().MakePixelPerfect();
	}

	void BuyMoreClicked()
	{
		gSimulation.isMenuRedirected = false;
		cShop.SetCameraSnap(shopTabToOpen);
		// The shop returns to the main menu on close, with out-of-coins recorded as the sender.
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.outOfCoins;
		gSimulation.isMenuOpened = false;
		cUI.SetUI(cUI.UI.shop);
		cAudio.PlaySound(cAudio.Sound.dropBox);
	}

	string GetNextPrizeSprite()
	{
		mNextPrize item = cNextBarPrize.GetNextPrize();
		return cQuestCard.GetPrizeSpriteName(cMasterPrefs.Instance.TableId, item.prizeId, item.prizeColor);
	}
	

	bool CanUserBuy(int price)
	{
		return cMasterPrefs.Instance.Dollars >= price;
	}

	void ChangeBucksClicked()
	{
		int price = gConstants.UPCOMING_RANDOM_BUY_PRICE_BUCKS;
		if(cMasterPrefs.Instance.Dollars >= price)
		{
			cMasterPrefs.Instance.Dollars -= price;
			// The bucks are deducted before the prize changes, and the animated refresh follows.
			cNextBarPrize.ChangeNextToRandomOnBuy();
			UpdateTopUIWidgets(true);
		}
		else
		{
			// The dialog shows the shortfall: a price of 20 with 12 bucks shows 8.
			int diff = price - cMasterPrefs.Instance.Dollars;
			ShowNotEnoughDlg(false, diff);
		}
	}

	void ChangeToQuestPrizeClicked()
	{

		int price = GetPrice();
		if(CanUserBuy(price))
		{
			bool neededPrizeAvailable = cPool.IsNeededPrizeAvailable();
			// If no needed prize is available, only the bottom sprite is refreshed and nothing is
			// charged.
			if( ! neededPrizeAvailable )
			{
				UpdateUI();
			}
			else
			{
				cNextBarPrize.ChangeNextToNeeded();
				cHud.ShowNextPrizeOnFillBar2D();
				// Bucks are deducted only after the prize has switched to the needed one.
				cMasterPrefs.Instance.Dollars -= price;
				NGUITools.SetActive(QuestIcon, false);
				NGUITools.SetActive(Arrow, false);
				NGUITools.SetActive(nextQuestPrizeBottom, false);
				NGUITools.SetActive(buyBtnGoldBarE, false);
				NGUITools.SetActive(buyBtnGoldBarD, true);
				buyBtnCostLbl.alpha = BUY_BTN_COST_DISABLED_ALPHA/255f;
				TweenPosition prizeTween = prize.GetComponent<TweenPosition>();
				prizeTween.enabled = true;
				prizeTween.duration = 0.3f;
				prizeTween.ResetToBeginning();

				cAnalyticsInterface.PlayAreaNextPrizeBuy(price);
				cHud.ShowGlowOnPrizeChange();
				topNonQuestPrizeBuyBtn.GetComponent<Collider>().enabled = false;
			}
		}
		else
		{
			int diff = price - cMasterPrefs.Instance.Dollars;
			ShowNotEnoughDlg(false, diff);
		}
	}

	/// <summary>
	/// Same switch as ChangeToQuestPrizeClicked, but it charges nothing and swaps the free button
	/// for the normal one.
	/// </summary>
	void ChangeToFreeQuestPrizeClicked()
	{
		NGUITools.SetActive(FreeBtn, false);
		NGUITools.SetActive(normalBtn, true);
		bool neededPrizeAvailable = cPool.IsNeededPrizeAvailable();
		if( ! neededPrizeAvailable )
		{
			UpdateUI();
		}
		else
		{
			cNextBarPrize.ChangeNextToNeeded();
			cHud.ShowNextPrizeOnFillBar2D();
			NGUITools.SetActive(QuestIcon, false);
			NGUITools.SetActive(Arrow, false);
			NGUITools.SetActive(nextQuestPrizeBottom, false);
			NGUITools.SetActive(buyBtnGoldBarE, false);
			buyBtnCostLbl.alpha = BUY_BTN_COST_DISABLED_ALPHA/255f;
			NGUITools.SetActive(buyBtnGoldBarD, true);
			TweenPosition prizeTween = prize.GetComponent<TweenPosition>();
			prizeTween.enabled = true;
			prizeTween.duration = 0.3f;
			prizeTween.ResetToBeginning();
			cHud.ShowGlowOnPrizeChange();
			topNonQuestPrizeBuyBtn.GetComponent<Collider>().enabled = false;
		}
		// Runs on both paths and sets PrizeDropperCoins to the drop rate of the player's current
		// level.
		cMasterPrefs.Instance.PrizeDropperCoins = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
		
	}

	/// <summary>
	/// Sets both the dialog text and the shop tab that BuyMoreClicked later snaps to.
	/// </summary>
	void ShowNotEnoughDlg(bool isGoldBarDlg, int amount)
	{
		if( isGoldBarDlg)
		{
			shopTabToOpen = ShopCameraSnapTabs.snapGoldBar;
			needMoreDlgTitleLabel.text = NOT_ENOUGH_GOLDBARS;
			needMoreDlgItemSprite.spriteName = "goldbars";
		} else {
			shopTabToOpen = ShopCameraSnapTabs.snapBucks;
			needMoreDlgTitleLabel.text = NOT_ENOUGH_BUCKS;
			needMoreDlgItemSprite.spriteName = "bucks";
		}
		requiredLabel.text = amount.ToString();
		notEnoughDlg.SetActive(true);
	}

	/// <summary>
	/// Ten quest cards share each price step, starting at 10. For example, card 23 gives (23 - 1) /
	/// 10 = 2, then 3, for a price of 20.
	/// </summary>
	int GetPrice()
	{
		int currQuestCardId = cQuestData.GetCurrentQuestCardInProgressId(cMasterPrefs.Instance.TableId);
		currQuestCardId = (currQuestCardId-1)/10;
		currQuestCardId ++;
		return 5 + 5 * currQuestCardId;
	}
	/// <summary>
	/// Expects questBox to exist, so ShowPurchasedEnabledWidgets must have run first. HideBox runs
	/// 1.2 seconds later and restores the bottom prize view.
	/// </summary>
	public void AnimateBox()
	{
		Destroy (questBox.GetComponent<ePrizeAnimate>());
		Animation animation =questBox.GetComponent<Animation>();
		animation.enabled = true;
		animation.Play();
		StartCoroutine("HideBox");
	}
	IEnumerator HideBox()
	{
		yield return new WaitForSeconds(1.2f);
		NGUITools.SetActive(prizeBox, false);
		// Destroys the first child of prizeBox, which is questBox when that is its only child.
		Destroy(prizeBox.transform.GetChild(0).gameObject);
		NGUITools.SetActive(nextQuestPrizeBottom, true);
		UpdateUI();
		UpdateTopUIWidgets(false);
	}

	void NeedMoreCloseClicked()
	{
		notEnoughDlg.SetActive(false);
	}

	/// <summary>
	/// Stops any running shuffle so no later SendMessage reaches this dialog. The HUD prize display
	/// and dropper bar are then refreshed.
	/// </summary>
	void CloseClicked()
	{
		if(questBox)
		{
			Destroy(questBox);
		}
		cUpcomingPrizeAnim anim = topNonQuestPrizeSprite.gameObject.GetComponent<cUpcomingPrizeAnim>();
		if(anim != null)
		{
			anim.StopAnim();
		}
		cHud.ShowNextPrizeOnFillBar2D();
		cHudDialogs.HideChangeUpcomingDialog();
		cHud.UpdatePrizeDropperBar();
	}
}
