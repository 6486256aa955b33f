/*
 * Fills one quest card dialog from gEconomy.questCardsList and the player's progress in
 * cMasterPrefs.Instance.CurrentQuestCard. SetQuestCard is the entry point: it writes the header,
 * hides unused cells, and picks either the claim-reward group or a power-up progress bar. It then
 * sizes the dialog and moves its groups for the cell count, and shows the lock overlay for cards
 * beyond the player's current one. The reward area shows either a coin, potion or token reward, or
 * an explanation in powerpLbl, chosen by quest id. AnimateReward shrinks RewardGroup, then a
 * coroutine rebuilds it for card CurrentQuestCard - 1 and bounces it back in.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// This class builds quest cards
public class cQuestCardBuilder :MonoBehaviour
{
	private const string kSpinToken = "spin_token";
	private const string kCoinIcon = "img_icon_coin";
	private const string kPotion = "Potion";

	public UIGrid QuestCardGrid;
	public pQuestCardReferences questCellRefs;
	public UISprite questCardBg;
	public UISprite LockAlphaBg;
	public GameObject questCardDialog;
	public GameObject LockGroup;
	public GameObject RewardGroup;
	public GameObject ClaimRewardGroup;
	public GameObject PowerUpProgressBar;
	public GameObject ClaimRewardMsg;
	public GameObject ClaimRewardBottomNewsFeed;
	public UISprite[] ProgressFillBarSprites;
	public UISprite PowerupSprite;


	public UILabel headerLbl; 
	public UILabel rewardLbl; 
	public UISprite rewardImage;
	public UILabel powerpLbl;
	/// <summary>
	/// These three tables are indexed by layout bucket 0 to 3, which covers up to 3, 6, 9 and 12
	/// cells. POSITIONYOFREWARDGROUP supplies the y of both RewardGroup and
	/// ClaimRewardBottomNewsFeed.
	/// </summary>
	private int [] HEIGHTOFDIALOG = new int[]{420,600,730,860};
	private float[] POSITIONYOFLOCKGROUP = new float[]{350f,260f, 170f, 80f};
	private float[] POSITIONYOFREWARDGROUP = new float[]{193f,20f,-110f,-265f};


	public const string kDiamondUnlockedText = "Start your quest for ";
	/// <summary>
	/// The width of one cell in the grid's local units, used by SetXQuestCells to centre rows of
	/// one or two cells.
	/// </summary>
	private const float kXCelLength = 153f;
	// Set quest nim header and cards
	public void SetQuestCard( int currentQuest)
	{
		// currentQuest is used directly as the list index and also shown as the mission number, so
		// it must be a valid index into questCardsList.
		mQuestCard currentQuestObj = gEconomy.questCardsList[currentQuest];

		SetHeader (currentQuest);
		SetCells( currentQuestObj.questCells );
		SetClaimRewardBottomNewsFeed (currentQuest, currentQuestObj.questCells);
		
		// A card with 5 cells falls in bucket 1, giving a background height of 600, a lock group
		// at y 260 and reward groups at y 20. Only cards of 3 or fewer cells shift the grid
		// sideways. Above 12 cells the error is logged and the previous layout stays.
		if( currentQuestObj.questCells <= 3 )
		{
			SetQuestCardPostions(0);
			SetXQuestCells(currentQuestObj.questCells);
		}
		else if( currentQuestObj.questCells <= 6 )
		{
			SetQuestCardPostions(1);
		}
		else if( currentQuestObj.questCells <= 9 )
		{
			SetQuestCardPostions(2);
		}
		else if( currentQuestObj.questCells <= 12 )
		{
			SetQuestCardPostions(3);
		}
		else
		{
			Debug.LogError("Invalid Count of Cells :: " +  currentQuestObj.questCells);
		}
		LockQuests (currentQuest);
	}

	/// <summary>
	/// Moves the grid right to centre a short row: 1 cell adds 153 and 2 cells add 76.5, while 3
	/// cells fill the row. The offset is added to the current x, so each call shifts the grid
	/// again.
	/// </summary>
	void SetXQuestCells (int questCells )
	{
		if( questCells == 1)
		{			
			QuestCardGrid.transform.localPosition = new Vector3( QuestCardGrid.transform.localPosition.x + kXCelLength,QuestCardGrid.transform.localPosition.y,QuestCardGrid.transform.localPosition.z);
		}
		else if( questCells == 2 )
		{			
			QuestCardGrid.transform.localPosition = new Vector3( QuestCardGrid.transform.localPosition.x + (kXCelLength/2),QuestCardGrid.transform.localPosition.y,QuestCardGrid.transform.localPosition.z);
		}
		
	}
	void SetQuestCardPostions( int index)
	{
		questCardBg.height = HEIGHTOFDIALOG[index];
		LockGroup.transform.localPosition = new Vector3(LockGroup.transform.localPosition.x, POSITIONYOFLOCKGROUP[index], LockGroup.transform.localPosition.z);
		ClaimRewardBottomNewsFeed.transform.localPosition = new Vector3(ClaimRewardBottomNewsFeed.transform.localPosition.x, POSITIONYOFREWARDGROUP[index], ClaimRewardBottomNewsFeed.transform.localPosition.z);
		RewardGroup.transform.localPosition = new Vector3(RewardGroup.transform.localPosition.x, POSITIONYOFREWARDGROUP[index], RewardGroup.transform.localPosition.z);
	}
	// Setting Cells
	void SetCells( int cells )
	{
 
		// Hides the cells from index cells up to 11, so cellsList needs at least 12 entries; a
		// count of 12 hides nothing. Cells are only deactivated here, never switched back on.
		for( int index =  cells; index < 12 ; index++ )
		{
			questCellRefs.cellsList[index].SetActive(false);
		}
		
	}
	void LockQuests(int CurrentQuest)
	{
		// Only cards numbered past the player's current card get the lock overlay and dimmed
		// background.
		if(CurrentQuest > cMasterPrefs.Instance.CurrentQuestCard )
		{
			LockGroup.SetActive(true);
			LockAlphaBg.gameObject.SetActive(true);
		}
		else
		{
			LockGroup.SetActive(false);
			LockAlphaBg.gameObject.SetActive(false);
		}
	}
	// Setting rewards
	void SetRewardDetail(mQuestCard questCard)
	{
		ResetClaimRewardBottomNewsFeed ();
		// The branch order matters. Ids 1 to 3 show fixed guidance text only while the player has
		// not passed them. Multiples of 10 show the power-up description, and ids ending in 1
		// (other than 1) show the diamond text. Everything else shows the reward itself.
		if( questCard.id == 1 && cMasterPrefs.Instance.CurrentQuestCard == 1)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive(false);
			powerpLbl.gameObject.SetActive(true);			
			powerpLbl.text = "Bank 100 coins to begin the Soda quests.";
		}
		else if( questCard.id == 2 && cMasterPrefs.Instance.CurrentQuestCard <=2)
		{		
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive(false);
			powerpLbl.gameObject.SetActive(true);
			powerpLbl.text = "Let's go Party. Win once on Party Slots to proceed.";
		}
		else if( questCard.id == 3 && cMasterPrefs.Instance.CurrentQuestCard <= 3)
		{			
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive(false);
			powerpLbl.gameObject.SetActive(true);
			powerpLbl.text = "Collect one Red Farmer before it slips away.";
		}
		else if (questCard.id % 10 == 0)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive(false);
			powerpLbl.gameObject.SetActive(true);
			SetPowerUpDescription(questCard.id);
		}
		//Show diamond
		else if (questCard.id % 10 == 1 && questCard.id != 1)
		{
			rewardLbl.gameObject.SetActive(false);
			rewardImage.gameObject.SetActive(false);
			powerpLbl.gameObject.SetActive(true);
			// This passes the player's current card, not questCard.id, so the diamond text
			// reflects the player's progress rather than the card shown.
			SetDiamondDetailText(cMasterPrefs.Instance.CurrentQuestCard);
		}
		else
		{
			rewardLbl.gameObject.SetActive(true);
			rewardImage.gameObject.SetActive(true);
			powerpLbl.gameObject.SetActive(false);
			SetReward( questCard );
		}
	}
	
	private void SetPowerUpDescription(int questId)
	{
		// Quest 30 gives powerUpId 3, the fence text, which turns into the congratulation text
		// once CurrentQuestCard reaches 31. Ids of 80 or more match no branch and leave the label
		// unchanged.
		int powerUpId = questId / 10;
		
		if( powerUpId == 1)
		{
			powerpLbl.text  = "It will fire cannon on your table to bank maximum coins.";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 11)
			{
				powerpLbl.text = "Congratulations! \n\tNow you can bank more coins by shooting dice on your table.";
			}
		}
		else if( powerUpId == 2 )
		{
			powerpLbl.text = "Mega Dozer makes your dozer reach out farther on your table. ";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 21)
			{
				powerpLbl.text = "CONGRATULATIONS! \n\tNow you can make your dozer move to a farther distance.";
			}
		}
		else if( powerUpId == 3 )
		{
			powerpLbl.text = "It gets the Fences along the sides of your table shielding coins falling off from the sides. ";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 31)
			{
				powerpLbl.text = "Congratulations! \n\tNow you can use a Card Shield to save your coins from falling off the sides of the table.";
			}
		}
		else if( powerUpId == 4 )
		{
			powerpLbl.text = "It makes cannon fired on your table and coins rain on your table. ";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 41)
			{
				powerpLbl.text = "Congratulations! \n\tNow you can unleash dice on your table alongside a throw of coins.";
			}
		}
		else if( powerUpId == 5 )
		{
			powerpLbl.text = "Your Dozer can reach out farther with ability to activate a portal on the sides.";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 51)
			{
				powerpLbl.text = "CONGRATULATIONS! \n\tNow you can make the dozer reach out farther on your table and activate a portal along the sides.";
			}
		}
		else if( powerUpId == 6 )
		{
			powerpLbl.text = "It summons a Fence along sides of the table and makes the table move faster.";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 61)
			{
				powerpLbl.text = "Congratulations! Now you can summon cards along the sides of your table and make your dozer move faster.";
			}
		}
		else if( powerUpId == 7)
		{
			powerpLbl.text = "It summons swirling Vegas Winds on your table.";
			if( cMasterPrefs.Instance.CurrentQuestCard >= 71)
			{
				powerpLbl.text = "Congratulations! Now you can summon a whirling Vegas Winds to bank more coins. ";
			}
		}
	}
	
	void SetReward( mQuestCard questCard )
	{
		ResetClaimRewardBottomNewsFeed ();
		rewardLbl.text = "  Reward:        " +  questCard.rewardQuantity.ToString();

		// Cards the player has already passed read "You Won" instead of "Reward". A reward type
		// outside the three below keeps whatever sprite was set before.
		if(questCard.id < cMasterPrefs.Instance.CurrentQuestCard)
		{
			rewardLbl.text = "You Won :        " +  questCard.rewardQuantity.ToString();
		}
		rewardLbl.MakePixelPerfect();

		if( questCard.rewardType == QuestRewardTypes.Coins )
		{
			rewardImage.spriteName = kCoinIcon;
		}
		else if( questCard.rewardType == QuestRewardTypes.Potion )
		{
			rewardImage.spriteName = kPotion;
		}
		else if( questCard.rewardType == QuestRewardTypes.Token )
		{
			rewardImage.spriteName = kSpinToken;
		}
		rewardImage.MakePixelPerfect();		
	}

	public void AnimateReward()
	{
		// The first clause is implied by the third, so this holds for current cards 11, 21, 31 and
		// so on. With 21, SetPowerUpDescription computes 21 / 10 = 2 and, since 21 >= 21, shows
		// the Mega Dozer congratulation text.
		if((cMasterPrefs.Instance.CurrentQuestCard - 1) % 10 < 2 && cMasterPrefs.Instance.CurrentQuestCard > 3 && (cMasterPrefs.Instance.CurrentQuestCard - 1)%10 == 0)
		{
			SetPowerUpDescription(cMasterPrefs.Instance.CurrentQuestCard);
		}			
		TweenScale tweenscal = RewardGroup.GetComponent<TweenScale> ();
		tweenscal.to = new Vector3( 0f,0f,0f);
		tweenscal.style = UITweener.Style.Once; 
		tweenscal.from = new Vector3(1,1,1);
		tweenscal.method = UITweener.Method.Linear;				
		// The one-second shrink matches the WaitForSeconds(1f) in WaitAndRemove, so the group is
		// hidden only after it reaches zero scale.
		tweenscal.duration = 1.0f;
		tweenscal.Play(true);
		
		StartCoroutine(WaitAndRemove());
	}
	
	IEnumerator WaitAndRemove()
	{
		yield return new WaitForSeconds(1f);
		RewardGroup.SetActive(false);
		WaitAndAdd();
	}
	
	void WaitAndAdd()
	{
		RewardGroup.SetActive(true);
		// This reads the card just before the current one, so CurrentQuestCard must be at least 1.
		// For cards up to 4 it always shows the plain reward and skips the guidance-text branches
		// of SetRewardDetail.
		mQuestCard questcard = gEconomy.questCardsList[cMasterPrefs.Instance.CurrentQuestCard - 1];
		if(cMasterPrefs.Instance.CurrentQuestCard <= 4)
		{
			rewardLbl.gameObject.SetActive(true);
			rewardImage.gameObject.SetActive(true);
			powerpLbl.gameObject.SetActive(false);
			SetReward( questcard );
		}
		else
			SetRewardDetail(questcard);
		
		
		
		TweenScale tweenscal = RewardGroup.GetComponent<TweenScale> ();
		tweenscal.style = UITweener.Style.Once; 
		tweenscal.to = new Vector3(1f,1f,1f);
		tweenscal.from = new Vector3( 0f,0f,0f);
		tweenscal.method = UITweener.Method.BounceIn;
		tweenscal.duration = 1.5f;
		tweenscal.Play(true);
	}

	void SetQuestNumberHeader( int currentQuest )
	{			
		if(headerLbl == null)
		{
			Debug.LogError("Returning due to null :: HeaderLabel");
			return;
		}
		headerLbl.text = currentQuest.ToString();
	}

	void SetHeader (int currentQuest)
	{
		if(headerLbl == null)
		{
			Debug.LogError("Returning due to null :: HeaderLabel");
			return;
		}
		headerLbl.text = "MISSION " + currentQuest;
		// Turning off NGUI encoding keeps any bracketed text in the label from being read as
		// colour or markup codes.
		headerLbl.supportEncoding = false;
	}

	void SetClaimRewardBottomNewsFeed(int questId, int totalCells)
	{		
		// Cells that are ready to unlock are only counted when this card is the player's current
		// one. They are added to the unlocked count, so the claim group can appear before those
		// cells are opened.
		int readyToReciveCount = questId == cMasterPrefs.Instance.CurrentQuestCard ? cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest () : 0;
		// Cells of the current card that are ready to unlock count as already unlocked, so the
		// claim group can show before those cells are actually opened.
		int currentUnlockedCellsCount = cQuestData.GetUnlockedQuestCellsCount (questId) + readyToReciveCount;
		ResetClaimRewardBottomNewsFeed ();
		// For example, a 6-cell card with 4 unlocked and 2 ready gives 6 >= 6, so the claim group
		// shows; the claim message stays hidden for the first two cards.
		if(currentUnlockedCellsCount >= totalCells)
		{
			if( cMasterPrefs.Instance.CurrentQuestCard <= 2)
			{
				ClaimRewardMsg.SetActive( false );
			}
			ClaimRewardGroup.SetActive(true);
		}
		else
		{
			// If the card is not yet complete, the icon and fill bar show progress toward the
			// current power-up instead.
			SetKarmaSprite();
			PowerupSprite.MakePixelPerfect();
			SetKarmaProgressBar();
			PowerUpProgressBar.SetActive(true);
		}
	}

	void ResetClaimRewardBottomNewsFeed()
	{
		ClaimRewardGroup.SetActive(false);
		PowerUpProgressBar.SetActive(false);
	}

	void SetKarmaProgressBar()
	{
		// Progress uses the in-progress quest id for the Jungle table, reduced to its place within
		// a block of ten. Id 23 gives 3 and lights 2 segments, and id 30 gives 0, treated as 10,
		// and lights 9. ProgressFillBarSprites therefore needs at least 9 entries.
		int status = cQuestData.GetCurrentQuestCardInProgressId(gConstants.TableIdJungle);
		status %= 10;
		if(status == 0)
			status = 10;
		ResetProgressFillBarStatus ();
		SetProgressFillBarStatus (status - 1);
	}

	void ResetProgressFillBarStatus()
	{
		for( int index = 0; index < ProgressFillBarSprites.Length; index++)
		{
			ProgressFillBarSprites[index].gameObject.SetActive(false);
		}
	}
	void SetProgressFillBarStatus( int status )
	{
		for( int index = 0; index < status; index++)
		{
			ProgressFillBarSprites[index].gameObject.SetActive(true);
		}
	}

	
	void SetKarmaSprite()
	{		
		int status = cQuestData.GetCurrentQuestCardInProgressId(gConstants.TableIdJungle);
		
		// Ids 1 to 10 map to tier 1 and 11 to 20 map to tier 2, so 30 gives (29 / 10) + 1 = 3. An
		// id of 0 or above 70 falls to the warning.
		int tier = (status-1)/10 + 1;
		switch(tier)
		{
		case 1:
			PowerupSprite.spriteName = "pharaoh_magic";
			break;
		case 2:
			PowerupSprite.spriteName = "mega_dozer";
			PowerupSprite.MakePixelPerfect();
			break;
		case 3:
			PowerupSprite.spriteName = "Dozer_wall";
			break;
		case 4:
			PowerupSprite.spriteName = "SuperPharaohMagic";
			break;
		case 5:
			PowerupSprite.spriteName = "SuperMegaDozer";
			break;
		case 6:
			PowerupSprite.spriteName = "SuperDozerWall";
			break;
		case 7:
			PowerupSprite.spriteName = "sand_storm";
			break;
		default :
			Debug.LogWarning("Invalid Quest Id :: " + status);
			break;
		}
	}

	void SetDiamondDetailText(int currentQuest)
	{
		// Current card 21 gives tier (20 / 10) = 2, the Card Shield text. Cards above 70 clear the
		// label and log an error.
		int questTier = (currentQuest - 1) / 10;
		int questId = currentQuest % 10;
		if( questId == 0)
			questId = 10;
		
		if( questTier == 0 )
		{
			powerpLbl.text = "Start your quest for DICE ROLL";
		}
		else if( questTier == 1 )
		{
			powerpLbl.text = "Start your quest for MEGA DOZER";
		}
		else if( questTier == 2 )
		{
			powerpLbl.text = "Start your quest for CARD SHIELD";
		}
		else if( questTier == 3 )
		{
			powerpLbl.text = "Start your quest for SUPER DICE ROLL";
		}
		else if( questTier == 4 )
		{
			powerpLbl.text = "Start your quest for SUPER MEGA DOZER";
		}
		else if( questTier == 5 )
		{
			powerpLbl.text = "Start your quest for SUPER CARD SHIELD";
		}
		else if( questTier == 6 )
		{
			powerpLbl.text = "Start your quest for VEGAS WINDS";
		}
		else
		{
			powerpLbl.text = string.Empty;
			Debug.LogError("Invalid Quest ID");
		}
		powerpLbl.supportEncoding = false;
	}
}
