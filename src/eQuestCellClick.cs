/*
 * Handles a click on one cell of the current quest card. It checks the cell's requirement from
 * gEconomy against the player's balance, upgrade level, prize count or usage count. If the
 * requirement is not met, it opens the matching shortfall dialog and closes the card shortly
 * after. Dialog objects come from one shared pQuestDialogReferences found at Start, and prize,
 * chip and star sprites come from static name tables indexed by the cell's prizeId. A cell that
 * already meets its requirement only updates the revealed-cell fields on cQuestCard and refreshes
 * the arrows.
 */
using UnityEngine;
using System.Collections;

public class eQuestCellClick : MonoBehaviour
{
	/// <summary>
	/// This field is static, so every cell shares the references found by the last cell to run
	/// Start.
	/// </summary>
	public static pQuestDialogReferences dlgRefs;
	pQuestCellReferences cellRefs;
	/// <summary>
	/// The id is one-based, so Start reads cellsList[cellId - 1].
	/// </summary>
	public int cellId = 1;

	/// <summary>
	/// These are the gold key defaults; Start swaps them for the bronze and silver keys.
	/// </summary>
	string KeySpriteName = "golden_key";
	string price = "$14.99";

	mQuestCell cell =  new mQuestCell();
	
	static string[,] prizeCollection = 
	{
		{"prize_1_0", "prize_1_1", "prize_1_2"},
		{"prize_2_0", "prize_2_1", "prize_2_2"},
		{"prize_3_0", "prize_3_1", "prize_3_2"},
		{"prize_4_0", "prize_4_1", "prize_4_2"},
		{"prize_5_0", "prize_5_1", "prize_5_2"},
		{"prize_6_0", "prize_6_1", "prize_6_2"},
		{"prize_7_0", "prize_7_1", "prize_7_2"},
		{"prize_8_0", "prize_8_1", "prize_8_2"},
		{"prize_9_0", "prize_9_1", "prize_9_2"},
		{"prize_10_0", "prize_10_1", "prize_10_2"}
	};
	/// <summary>
	/// Rows are prizeId 1 to 10 and columns are prizeColor 0 to 2; ShowNotEnghPrizesDlg reads
	/// [prizeId - 1, prizeColor].
	/// </summary>
	static string[,] prizeCollectionJungle = 
	{
		{"prize_jungle_1_0", "prize_jungle_1_1", "prize_jungle_1_2"},
		{"prize_jungle_2_0", "prize_jungle_2_1", "prize_jungle_2_2"},
		{"prize_jungle_3_0", "prize_jungle_3_1", "prize_jungle_3_2"},
		{"prize_jungle_4_0", "prize_jungle_4_1", "prize_jungle_4_2"},
		{"prize_jungle_5_0", "prize_jungle_5_1", "prize_jungle_5_2"},
		{"prize_jungle_6_0", "prize_jungle_6_1", "prize_jungle_6_2"},
		{"prize_jungle_7_0", "prize_jungle_7_1", "prize_jungle_7_2"},
		{"prize_jungle_8_0", "prize_jungle_8_1", "prize_jungle_8_2"},
		{"prize_jungle_9_0", "prize_jungle_9_1", "prize_jungle_9_2"},
		{"prize_jungle_10_0", "prize_jungle_10_1", "prize_jungle_10_2"}
	};

	/// <summary>
	/// Coin and special upgrades index these tables by prizeId - 1. karmaChips has three extra
	/// entries that GetKarmaUpgradeSpriteName reaches by remapping ids 7 to 9.
	/// </summary>
	static string[] coinChips = new string[]{"img_icon_coin_1","img_icon_coin_2","img_icon_coin_3","img_icon_coin_4","img_icon_coin_5","img_icon_coin_6","img_icon_coin_7","img_icon_coin_8","img_icon_coin_9","img_icon_coin_10"};
	static string[] karmaChips = new string[]{"img_icon_karma_1","img_icon_karma_2","img_icon_karma_3","img_icon_karma_4","tornado","img_icon_karma_6","img_icon_karma_7","img_icon_karma_8","img_icon_karma_9","img_icon_karma_10", "img_icon_karma_11", "img_icon_karma_12", "img_icon_karma_13"};
	static string[] specialChips = new string[]{"img_icon_special_1","img_icon_special_2","img_icon_special_3","img_icon_special_4"};

	/// <summary>
	/// Set to the jungle table on every counted click and passed as the table id to the prize
	/// lookups.
	/// </summary>
	static int cardsTableId = 0;

	// Use this for initialization
	void Start()
	{
		cellRefs = this.gameObject.GetComponent<pQuestCellReferences>();
		// The cell is read from the tier active when Start runs; until then cell is an empty
		// mQuestCell.
		cell = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellId-1];
		dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();

		if( cell.key == gConstants.kBronzeKey )
		{
			KeySpriteName = "bronze_key";
			price = "$4.99";
		}
		else if( cell.key == gConstants.kSilverKey )
		{
			KeySpriteName = "copper_key";
			price = "$9.99";
		}
	}
	
	void OnClick()
	{
		// Clicks are ignored on cells of type 0 and on cards of any tier other than the current
		// quest card.
		if( cell.type == 0 || gSimulation.currentTier != cMasterPrefs.Instance.CurrentQuestCard ) // Empty cell.
			return;

		// These are recorded before any check, so cQuestCard knows which cell was tapped whether
		// or not its requirement is met.
		cQuestCard.cellRevealedObj = this.gameObject;
		cQuestCard.cellRevealedId = cellId; 
		cardsTableId = gConstants.TableIdJungle;

		switch( cell.type )
		{
		case gConstants.kBonusCoinCell: // Gold.
		{
			bool isEnough = cData.HasEnoughBonusCoins(cell.quantity);	
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.goldBarsDialog,true);
				CloseQuestCard();
				// The count shows the shortfall against GoldBars: needing 50 while holding 20
				// shows 30.
				dlgRefs.countGoldBars.text = (cell.quantity - cMasterPrefs.Instance.GoldBars).ToString();
				ActivateTween(dlgRefs.goldBarsDialog);
			}
		}
		break;
		
		case gConstants.kBucksCell: // Cash.
		{
			bool isEnough = cData.HasEnoughPartyBucks(cell.quantity);
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.bucksDialog,true);
				CloseQuestCard();
				dlgRefs.countBucks.text = (cell.quantity - cMasterPrefs.Instance.Dollars).ToString();
				ActivateTween(dlgRefs.bucksDialog);
			}
		}
		break;
		
		case gConstants.kPrizeCell: // Prizes.
		{
			bool isEnough = cPrizeData.HasEnoughPrize(cardsTableId, cell.prizeId, cell.prizeColor, cell.quantity); // cPrizeData.quest_cards_table
			if( !isEnough )
			{
				ShowNotEnoughDialog();
				CloseQuestCard();
			}
		}
		break;

		case gConstants.kCoinUpgrade: // Chips. - Coins
		{
			// The requirement is met once the chip's upgrade level reaches the cell quantity, so
			// level 3 meets a quantity of 3.
			bool isEnough = cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cell.prizeId) >= cell.quantity;
			if( !isEnough )
			{
				ShowNotEnoughDialog();
				CloseQuestCard();
			}
		}
		break;
		
		case gConstants.kKarmaUpgrade: // Karma
		{
			bool isEnough = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cell.prizeId) >= cell.quantity;
			if( !isEnough )
			{
				ShowNotEnoughDialog();
				CloseQuestCard();
			}
		}
		break;
		
		case gConstants.kSpecialUpgrade: // Special Chips
		{
			bool isEnough = cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cell.prizeId) >= cell.quantity;
			if( !isEnough )
			{
				ShowNotEnoughDialog();
				CloseQuestCard();
			}
		}
		break;
		
		case gConstants.kCoinCell: // Wheel Coins
		{
			bool isEnough = cMasterPrefs.Instance.CoinScore >= cell.quantity;
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.CoinDialog,true);
				CloseQuestCard();
				// Only the coin case stores the required amount on cQuestCard.
				cQuestCard.CoinsRequiredForCellComplete = cell.quantity;
				dlgRefs.countCoins.text = (cell.quantity - cMasterPrefs.Instance.CoinScore).ToString();
				ActivateTween(dlgRefs.CoinDialog);
			}
		}
		break;
		
		case gConstants.kDimondCell:	// Wheel Gems
		{
			bool isEnough = cMasterPrefs.Instance.Diamonds >= cell.quantity;
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.diamondDialog,true);
				CloseQuestCard();
				dlgRefs.countDiamonds.text = (cell.quantity - cMasterPrefs.Instance.Diamonds).ToString();
				ActivateTween(dlgRefs.diamondDialog);
			}
		}
		break;
		
		case gConstants.kWinSlot:	// Slot Machine
		{
			// The slot, wheel and potion cells compare usage counts and open dialogs with no count
			// text.
			bool isEnough = cMasterPrefs.Instance.SlotWinUsedCount >= cell.quantity;
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.slotDialog,true);
				CloseQuestCard();
				ActivateTween(dlgRefs.slotDialog);
			}
		}
		break;
		
		case gConstants.kSpinWheel: // Wheel Spins
		{
			bool isEnough = cMasterPrefs.Instance.SpinWheelUsedCount >= cell.quantity;
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.wheelDialog,true);
				CloseQuestCard();
				ActivateTween(dlgRefs.wheelDialog);
			}
		}
		break;
		
		case gConstants.kBottle: // Karma Potion
		{
			bool isEnough = cMasterPrefs.Instance.InstantKarmaUsedCount >= cell.quantity;
			if( !isEnough )
			{
				NGUITools.SetActive(dlgRefs.blocker,true);
				NGUITools.SetActive(dlgRefs.PotionDialog,true);
				CloseQuestCard();
				ActivateTween(dlgRefs.PotionDialog);
			}
		}
		break;
		
		default:
		break;
		}

		// This runs after every counted click, whether or not a dialog was shown.
		cQuest.UpdateArrows();
	}

	// Name conflict with cQuestCard.
	void CloseQuestCard()
	{
		StartCoroutine(WaitAndCloseQuestCard());
	}

	/// <summary>
	/// The card closes 0.1 seconds after the dialog opens.
	/// </summary>
	IEnumerator WaitAndCloseQuestCard()
	{
		yield return new WaitForSeconds(0.1f);
		
		cQuestCard.CloseCardGoBackToQuest(false);
	}

	/// <summary>
	/// The blocker goes up first; prize cells then get the prize dialog, and all other cell types
	/// get the upgrade dialog.
	/// </summary>
	void ShowNotEnoughDialog()
	{
		NGUITools.SetActive(dlgRefs.blocker,true);

		if( cell.type == gConstants.kPrizeCell )	
			ShowNotEnghPrizesDlg();
		else
			ShowNotEnghUpgradeDlg();
	}

	void ShowNotEnghPrizesDlg()
	{
		// This always reads the jungle table, matching cardsTableId.
		dlgRefs.prize_img.spriteName = prizeCollectionJungle[cell.prizeId-1, cell.prizeColor];

		dlgRefs.prize_img.MakePixelPerfect();

		dlgRefs.count.text = (cell.quantity - cPrizeData.GetCountForPrizeWithColor(cardsTableId, cell.prizeId, cell.prizeColor)).ToString();

		NGUITools.SetActive(dlgRefs.prizesDialog,true);

		ActivateTween(dlgRefs.prizesDialog);
	}

	void ShowNotEnghUpgradeDlg()
	{
		// Hides every star row, then shows the row whose length equals the required level, so
		// quantity must be between 1 and stars.Length.
		for(int i = 0; i < dlgRefs.stars.Length; i++)
		{
			dlgRefs.stars[i].SetActive(false);
		}
		dlgRefs.stars[cell.quantity-1].SetActive(true);

		// The type stays Chip if the cell type matches none of the three upgrade kinds.
		UpgradeType type = UpgradeType.Chip;

		if( cell.type == gConstants.kCoinUpgrade ) // Coins
		{
			type = UpgradeType.Chip;
			dlgRefs.chip_img.spriteName = coinChips[cell.prizeId-1];
			dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cell.prizeId)).ToString();
		}
		else if( cell.type == gConstants.kKarmaUpgrade ) // Karma
		{
			type = UpgradeType.Karma;
			dlgRefs.chip_img.spriteName = GetKarmaUpgradeSpriteName(cell.prizeId);
			dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cell.prizeId)).ToString();
		}
		else if( cell.type == gConstants.kSpecialUpgrade ) // Special Chips
		{
			type = UpgradeType.Special;
			dlgRefs.chip_img.spriteName = specialChips[cell.prizeId-1];
			dlgRefs.count.text = (cell.quantity - cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cell.prizeId)).ToString();
		}

		GameObject go = dlgRefs.stars[cell.quantity-1];
		// Inactive children are included, so hidden star sprites are counted too.
		UISprite[] sprites = go.GetComponentsInChildren<UISprite>(true);

		int currentLevel = cUpgradesData.GetUpgradeLevel(type, cell.prizeId);
		for(int i = 0; i < sprites.Length; i++)
		{
			sprites[i].spriteName = "star"; 
		}
		// Levels already held keep the plain star and missing levels turn silver. For quantity 4
		// at level 2, sprites 2 and 3 change; at level 0 the loop starts at -1 and changes sprites
		// 0 to 3.
		for(int i = currentLevel -1; i < cell.quantity -1; i++)
		{
			sprites[i+1].spriteName = "silver_star_big";
			sprites[i+1].MakePixelPerfect();
		}

		// These calls take the zero-based index, unlike the one-based prizeId.
		dlgRefs.upgradeNowClickScript.SetUpgradesSnapInfo(type, cell.prizeId-1);

		string name = cData.GetNameStringForId(cell.prizeId-1, type);
		dlgRefs.upgradeName.text = name;
		
		dlgRefs.upgradesDialog.SetActive(true);

		ActivateTween(dlgRefs.upgradesDialog);
	}

	/// <summary>
	/// Ids 7, 8 and 9 switch to 11, 12 and 13 once quest card 41, 51 or 61 is revealed; for
	/// example, id 8 with card 51 revealed reads karmaChips[11].
	/// </summary>
	string GetKarmaUpgradeSpriteName(int cellID)
	{
		if( cellID == 7 && cQuestData.IsQuestCardRevealed(41) == true) // Need to re-arrange in quest_card_memo as 7 is not available in spreadsheet officially.
			cellID = 11;
		else if( cellID == 8 && cQuestData.IsQuestCardRevealed(51) == true)
			cellID = 12;
		else if( cellID == 9 && cQuestData.IsQuestCardRevealed(61) == true)
			cellID = 13;
		
		return karmaChips[cellID-1];
	}

	/// <summary>
	/// A dialog without a TweenScale is simply shown, with no pop-in.
	/// </summary>
	void ActivateTween(GameObject target)
	{
		TweenScale ts = target.GetComponent<TweenScale>();
		if( ts != null )
		{
			ts.ResetToBeginning();
			ts.Play(true);
		}
	}
}
