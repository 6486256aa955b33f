/*
 * Builds and runs the quest card screen. OnOpen attaches the card prefab to the quest panel,
 * positions it by cell count, and calls InitializeCells. InitializeCells draws each cell of the
 * tier's card data: it sets the icon, the description and a "have/need" progress label from the
 * player's stored balances, then marks the cell locked or completed. ClaimRewardRevealCells walks
 * the unlocked cells. Locked ones go through RevealCell, which unlocks the cell, spends its cost
 * and starts the flip animation; the others only animate. Static fields such as cellRevealedObj,
 * cellRevealedId, isCellPurchased and cellRevealAnimPlaying carry state between these calls, and a
 * revealed card ends in RevealCard's fireworks and karma update.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// All state is static, so opening another card overwrites the references and counters of the
/// previous one.
/// </summary>
public static class cQuestCard
{

    #region Fields
    // Cell descriptions
    const string kCollectBucks = "Collect Bucks";
    const string kCollectGoldBar = "Collect Bars";
    const string kCollectCoin = "Collect Coins";
    const string kCollectPrize = "Collect Prize";
    const string kWinSlot = "Win Slot";
    const string kWinWheel = "Spin Wheel";
    const string kUpgrade = "Upgrade";
    const string kPotion = "Use Potion";
    const string kCollectDiamond = "Collect Diamond";
    const string buyString = "BUY";

    // Cells List
    static List<GameObject> cellsList;

    // Quest Card (Panel on which every thing is present)
    public static GameObject questCard;

    // Counter for remaining cells
    static int remainingCellsCount;

    // Item References
    public static pQuestCardReferences refs;
    /// <summary>
    /// questRefs and dlgRefs are found by scene object name in OnOpen, so those objects must exist
    /// and be active before a card opens.
    /// </summary>
    public static pQuestReferences questRefs;
    public static pQuestDialogReferences dlgRefs;
    public static pQuestCardBottomBarReferences barRefs;
    /// <summary>
    /// The cell currently being revealed. ClaimRewardRevealCells sets it before each RevealCell or
    /// PlayCompleteCellAnimation call, because both read it instead of taking a parameter.
    /// </summary>
    public static GameObject cellRevealedObj;
    /// <summary>
    /// One-based, so card data is read at cellRevealedId - 1: the first cell (i = 0) gets id 1.
    /// </summary>
    public static int cellRevealedId;
    #endregion

    #region PrizeCollectionMatrix
    /// <summary>
    /// Sprite names indexed as [prizeId - 1, prizeColor]. For example, prizeId 3 with color 2 gives
    /// row 2, column 2. Valid prizeId is 1 to 10 and color 0 to 2; anything else throws
    /// IndexOutOfRangeException.
    /// </summary>
    static string[,] prizeCollection = new string[,]
    {
            { "prize_1_0", "prize_1_1", "prize_1_2" },
            { "prize_2_0", "prize_2_1", "prize_2_2" },
            { "prize_3_0", "prize_3_1", "prize_3_2" },
            { "prize_4_0", "prize_4_1", "prize_4_2" },
            { "prize_5_0", "prize_5_1", "prize_5_2" },
            { "prize_6_0", "prize_6_1", "prize_6_2" },
            { "prize_7_0", "prize_7_1", "prize_7_2" },
            { "prize_8_0", "prize_8_1", "prize_8_2" },
            { "prize_9_0", "prize_9_1", "prize_9_2" },
            { "prize_10_0", "prize_10_1", "prize_10_2" }
    };

    /// <summary>
    /// Same [prizeId - 1, prizeColor] layout as prizeCollection, used for the jungle table.
    /// </summary>
    static string[,] prizeCollectionJungle = new string[,]
    {
            { "prize_jungle_1_0", "prize_jungle_1_1", "prize_jungle_1_2" },
            { "prize_jungle_2_0", "prize_jungle_2_1", "prize_jungle_2_2" },
            { "prize_jungle_3_0", "prize_jungle_3_1", "prize_jungle_3_2" },
            { "prize_jungle_4_0", "prize_jungle_4_1", "prize_jungle_4_2" },
            { "prize_jungle_5_0", "prize_jungle_5_1", "prize_jungle_5_2" },
            { "prize_jungle_6_0", "prize_jungle_6_1", "prize_jungle_6_2" },
            { "prize_jungle_7_0", "prize_jungle_7_1", "prize_jungle_7_2" },
            { "prize_jungle_8_0", "prize_jungle_8_1", "prize_jungle_8_2" },
            { "prize_jungle_9_0", "prize_jungle_9_1", "prize_jungle_9_2" },
            { "prize_jungle_10_0", "prize_jungle_10_1", "prize_jungle_10_2" }
    };
    #endregion

    #region UpgradeChipList
    /// <summary>
    /// Indexed by prizeId - 1 for coin upgrade cells, so prizeId must be 1 to 10.
    /// </summary>
    static string[] coinChips = new string[]{
                                            "img_icon_coin_1",
                                            "img_icon_coin_2",
                                            "img_icon_coin_3",
                                            "img_icon_coin_4",
                                            "img_icon_coin_5",
                                            "img_icon_coin_6",
                                            "img_icon_coin_7",
                                            "img_icon_coin_8",
                                            "img_icon_coin_9",
                                            "img_icon_coin_10"
                                        };
    #endregion

    #region KarmaChipList
    /// <summary>
    /// Indexed by KarmaID - 1 in GetKarmaUpgradeSpriteName. Its 13 entries mean the karma id after
    /// any swap must be 1 to 13.
    /// </summary>
    static string[] karmaChips = new string[]{

                        "img_icon_karma_1",
                        "img_icon_karma_2",
                        "img_icon_karma_3",
                        "img_icon_karma_4",
                        "tornado",
                        "img_icon_karma_6",
                        "img_icon_karma_7",
                        "img_icon_karma_8",
                        "img_icon_karma_9",
                        "img_icon_karma_10",
                        "img_icon_karma_11",
                        "img_icon_karma_12",
                        "img_icon_karma_13" };
    #endregion

    #region SpecialChipsList
    /// <summary>
    /// Indexed by prizeId - 1 for special upgrade cells, so prizeId must be 1 to 4.
    /// </summary>
    static string[] specialChips = new string[]{
                        "img_icon_special_1",
                        "img_icon_special_2",
                        "img_icon_special_3",
                        "img_icon_special_4"
                        };
    #endregion

    /// <summary>
    /// While true, RevealCell skips spending gold bars, dollars or prizes for the cell. It does not
    /// skip diamonds. RevealCell sets it back to false after every reveal.
    /// </summary>
    public static bool isCellPurchased = false;

    /// <summary>
    /// Overwritten by each prize cell drawn in InitializeCells, so after a pass it holds the table
    /// id set by the last prize cell.
    /// </summary>
    public static int cardsTableId = 0;

    public static int CoinsRequiredForCellComplete = 0;

    #region BuildCardFunctions
    /// <summary>
    /// Must run before any other method here, because it sets questCard, questRefs, dlgRefs, refs
    /// and cellsList, which everything else dereferences.
    /// </summary>
    public static void OnOpen(GameObject cardGameObject, GameObject bottomBar, int questTier)
    {
        questCard = cardGameObject;
        questRefs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
        dlgRefs = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
        refs = questCard.GetComponentInChildren<pQuestCardReferences>();

        cAudio.PlaySound(cAudio.Sound.islandOpen);
        // cellsList is the prefab's own list, not a copy.
        cellsList = refs.cellsList;
        // InitializeCells resets this counter again, so the counter only ever reflects the latest
        // draw.
        remainingCellsCount = 0;
        questRefs.questCardUI.SetActive(true);
        // Reparenting keeps the world scale, so localScale is reset to 1 for the card to take the
        // panel's own scale.
        questCard.transform.parent = questRefs.questCardPanel.transform;
        questCard.transform.localScale = new Vector3(1f, 1f, 1f);

        // Lower Card Rows
        int rowCount = gEconomy.questCardsList[questTier].questCells;
        if (rowCount <= 3)
            questCard.transform.localPosition = new Vector3(0, -300, 0);
        else if (rowCount <= 6)
            questCard.transform.localPosition = new Vector3(0, -200, 0);
        else if (rowCount <= 9)
            questCard.transform.localPosition = new Vector3(0, -175, 0);
        else
            questCard.transform.localPosition = new Vector3(0, -125, 0);

        // Cells are drawn before the reveal effect is hidden. That way a reopened card never shows
        // a leftover effect over freshly drawn cells.
        InitializeCells(questTier);
        dlgRefs.cellRevealEffect.SetActive(false);
    }

    /// <summary>
    /// Tiers 1 to 4 get the carnival header/footer and the "back_button" sprite. Every other tier
    /// gets the vodo header/footer, the jungle back sprite and a card shifted to y = 13. The sprite
    /// set is the second UISprite under the back button in hierarchy order, so at least two must
    /// exist.
    /// </summary>
    static void ShowTableHeaderFooter(GameObject card)
    {
        string backBtnSprName = string.Empty;
        if (gSimulation.currentTier == 1 || gSimulation.currentTier == 2 || gSimulation.currentTier == 3 || gSimulation.currentTier == 4)
        {
            backBtnSprName = "back_button";
            questRefs.questCardCarnivalHF.SetActive(true);
            questRefs.questCardVodoHF.SetActive(false);
        }
        else
        {
            backBtnSprName = "back_button_jungle";
            card.transform.localPosition = new Vector3(0, 13, 0);
            questRefs.questCardVodoHF.SetActive(true);
            questRefs.questCardCarnivalHF.SetActive(false);
        }
        questRefs.backBtnCard.GetComponentsInChildren<UISprite>()[1].spriteName = backBtnSprName;
    }
    /// <summary>
    /// Destroying the card also destroys the cells held in cellsList and cellRevealedObj. Unity's
    /// == then treats them as null, which the null checks in PlayCompleteCellAnimation, RevealCell,
    /// WaitAndCompleteCell and AnimateReward rely on.
    /// </summary>
    public static void OnClose()
    {
        UnityEngine.Object.Destroy(questCard);
        cFireworks.StopFireworks();
        questRefs.questCardUI.SetActive(false);
        cUI.activeId = cUI.UI.quest;
    }
    #endregion

    #region CellAppearance
    /// <summary>
    /// Draws every cell of the tier and recounts remaining locked cells. It is called on open and
    /// again after each reveal animation, so it must be safe to repeat. If a cell object is null it
    /// logs and returns at once, leaving later cells undrawn and remainingCellsCount counting only
    /// the cells before it.
    /// </summary>
    public static void InitializeCells(int questTier)
    {
        pQuestCellReferences Cellrefs;
        remainingCellsCount = 0;
        mQuestCell cellData;
        mQuestCard cardData = gEconomy.questCardsList[questTier];

        for (int i = 0; i < cardData.questCells; i++)
        {
            // Lock state is read before drawing but applied after the type branch, so it overrides
            // the tick and label the branch set.
            bool isLocked = cQuestData.IsQuestCellLocked(questTier, i);

            GameObject Cell = cellsList[i];
            if (Cell == null)
            {
                DebugUtility.Debug.LogError("Returning Due to null");
                return;
            }
            cellData = cardData.cellsList[i];
            Cellrefs = Cell.GetComponent<pQuestCellReferences>();

            // Default text only. Most branches replace it with "have/need", and the upgrade
            // branches hide the label.
            Cellrefs.costLabel.text = cellData.quantity.ToString();
            
            // The tick and prize image are hidden first so a redraw after a reveal starts from a
            // clean state; the branches below turn them back on as needed.
            NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, false);

            NGUITools.SetActiveSelf(Cellrefs.prizeImage.gameObject, false);

            if (cellData.type == gConstants.kBucksCell)
            {
                NGUITools.SetActive(Cellrefs.buckImage.gameObject, true);
                Cellrefs.cell_Descripton.text = kCollectBucks;
                Cellrefs.costLabel.gameObject.SetActive(true);

                // The label shows the balance against the requirement: 120 dollars against a
                // quantity of 300 reads "120/300". Once the balance reaches the quantity, the
                // label is hidden and the tick is shown instead.
                Cellrefs.costLabel.text = cMasterPrefs.Instance.Dollars.ToString() + "/" + cellData.quantity;
                
                if (cMasterPrefs.Instance.Dollars >= cellData.quantity)
                {
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                    Cellrefs.costLabel.gameObject.SetActive(false);
                }
            }
            else if (cellData.type == gConstants.kBonusCoinCell)
            {
                NGUITools.SetActive(Cellrefs.goldBarImage.gameObject, true);
                Cellrefs.cell_Descripton.text = kCollectGoldBar;
                
                Cellrefs.costLabel.text = cMasterPrefs.Instance.GoldBars.ToString() + "/" + cellData.quantity;
                Cellrefs.costLabel.gameObject.SetActive(true);
                
                if (cMasterPrefs.Instance.GoldBars >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
            }
            else if (cellData.type == gConstants.kPrizeCell)
            {

                NGUITools.SetActiveSelf(Cellrefs.prizeImage.gameObject, true);
                Cellrefs.cell_Descripton.text = kCollectPrize;

                if (questTier >= 0)
                {
                    // The prize sprite comes from the jungle grid at row prizeId - 1 and column
                    // prizeColor. cardsTableId is set here for the prize count lookups just below.
                    Cellrefs.prizeImage.spriteName = prizeCollectionJungle[cellData.prizeId - 1, cellData.prizeColor];
                    cardsTableId = gConstants.TableIdJungle;
                }
                else
                {
                    Cellrefs.prizeImage.spriteName = prizeCollection[cellData.prizeId - 1, cellData.prizeColor];
                    cardsTableId = gConstants.TableIdOcean;
                }
                Cellrefs.prizeImage.MakePixelPerfect();

                // Owned count of this prize and color on the chosen table against the required
                // quantity, for example "2/5".
                Cellrefs.costLabel.text = cPrizeData.GetCountForPrizeWithColor(cardsTableId, cellData.prizeId, cellData.prizeColor).ToString()
                    + "/" + cellData.quantity.ToString();

                Cellrefs.costLabel.gameObject.SetActive(true);

                // HasEnoughPrize, not the displayed count, decides whether the tick replaces the
                // label.
                if (cPrizeData.HasEnoughPrize(cardsTableId, cellData.prizeId, cellData.prizeColor, cellData.quantity))
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
            }
            else if (cellData.type == gConstants.kCoinUpgrade)
            {
                Cellrefs.cell_Descripton.text = kUpgrade;
                NGUITools.SetActiveSelf(Cellrefs.chipImage.gameObject, true);
                // The coin chip icon is looked up by prizeId - 1. The cell's quantity is the
                // upgrade level required, not an amount to pay.
                Cellrefs.chipImage.spriteName = coinChips[cellData.prizeId - 1];
                Cellrefs.chipImage.gameObject.transform.localScale = new Vector3(73, 73, 1);
                Cellrefs.chipImage.MakePixelPerfect();

                NGUITools.SetActiveSelf(Cellrefs.costLabel.gameObject, false);

                // Reaching the required level shows the tick. Otherwise UpdateStars shows the star
                // row for the required level and greys out the missing stars.
                if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cellData.prizeId) >= cellData.quantity)
                {
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                else
                {
                    UpdateStars(cellData.quantity, Cellrefs, cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cellData.prizeId));
                }

            }
            else if (cellData.type == gConstants.kKarmaUpgrade)
            {
                Cellrefs.cell_Descripton.text = kUpgrade;

                NGUITools.SetActiveSelf(Cellrefs.chipImage.gameObject, true);
                // The karma sprite may belong to a different karma id than prizeId once certain
                // cards are revealed; see GetKarmaUpgradeSpriteName.
                Cellrefs.chipImage.spriteName = GetKarmaUpgradeSpriteName(cellData.prizeId);
                Cellrefs.chipImage.gameObject.transform.localScale = new Vector3(73, 73, 1);
                Cellrefs.chipImage.MakePixelPerfect();
                NGUITools.SetActiveSelf(Cellrefs.costLabel.gameObject, false);

                if (cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cellData.prizeId) >= cellData.quantity)
                {
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                else
                {
                    UpdateStars(cellData.quantity, Cellrefs, cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cellData.prizeId));
                }
            }
            else if (cellData.type == gConstants.kSpecialUpgrade)
            {
                Cellrefs.cell_Descripton.text = kUpgrade;

                NGUITools.SetActiveSelf(Cellrefs.chipImage.gameObject, true);
                Cellrefs.chipImage.spriteName = specialChips[cellData.prizeId - 1];
                Cellrefs.chipImage.gameObject.transform.localScale = new Vector3(73, 73, 1);
                Cellrefs.chipImage.MakePixelPerfect();
                NGUITools.SetActiveSelf(Cellrefs.costLabel.gameObject, false);

                if (cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cellData.prizeId) >= cellData.quantity)
                {
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                else
                {
                    UpdateStars(cellData.quantity, Cellrefs, cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cellData.prizeId));
                }

            }
            else if (cellData.type == gConstants.kDimondCell) //diamond
            {
                Cellrefs.cell_Descripton.text = kCollectDiamond;
                // Diamond cells draw progress like the bucks cells, but from the diamond balance.
                NGUITools.SetActive(Cellrefs.Diamondimage.gameObject, true);
                Cellrefs.Diamondimage.spriteName = "diamond_icon";
                Cellrefs.costLabel.gameObject.SetActive(true);

                Cellrefs.costLabel.text = cMasterPrefs.Instance.Diamonds.ToString() + "/" + cellData.quantity;
                if (cMasterPrefs.Instance.Diamonds >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    // Once met, the text is clamped to "need/need" (50 diamonds against 30 reads
                    // "30/30") even though the label is hidden.
                    Cellrefs.costLabel.text = cellData.quantity.ToString() + "/" + cellData.quantity.ToString();
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
            }

            else if (cellData.type == gConstants.kCoinCell) // coins
            {
                Cellrefs.cell_Descripton.text = kCollectCoin;
                NGUITools.SetActive(Cellrefs.coinImage.gameObject, true);
                Cellrefs.costLabel.gameObject.SetActive(true);

                Cellrefs.costLabel.text = cMasterPrefs.Instance.CoinScore.ToString() + "/" + cellData.quantity;
                if (cMasterPrefs.Instance.CoinScore >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    Cellrefs.costLabel.text = cellData.quantity.ToString() + "/" + cellData.quantity.ToString();
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
            }

            else if (cellData.type == gConstants.kWinSlot)
            {
                Cellrefs.cell_Descripton.text = kWinSlot;
                NGUITools.SetActive(Cellrefs.SpecialImage.gameObject, true);
                Cellrefs.SpecialImage.spriteName = "Slot";

                // Progress counts stored uses of slot wins, not a balance, so it is never deducted
                // on reveal.
                Cellrefs.costLabel.text = cMasterPrefs.Instance.SlotWinUsedCount.ToString() + "/" + cellData.quantity;
                Cellrefs.costLabel.gameObject.SetActive(true);

                if (cMasterPrefs.Instance.SlotWinUsedCount >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    Cellrefs.costLabel.text = cellData.quantity.ToString() + "/" + cellData.quantity.ToString();
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                Cellrefs.SpecialImage.MakePixelPerfect();
            }

            else if (cellData.type == gConstants.kSpinWheel)
            {
                Cellrefs.cell_Descripton.text = kWinWheel;
                NGUITools.SetActive(Cellrefs.SpecialImage.gameObject, true);
                Cellrefs.SpecialImage.spriteName = "Spin_Wheel";

                // Same use-count progress as the slot cell, using the spin wheel count.
                Cellrefs.costLabel.text = cMasterPrefs.Instance.SpinWheelUsedCount.ToString() + "/" + cellData.quantity;
                Cellrefs.costLabel.gameObject.SetActive(true);

                if (cMasterPrefs.Instance.SpinWheelUsedCount >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    Cellrefs.costLabel.text = cellData.quantity.ToString() + "/" + cellData.quantity.ToString();
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                Cellrefs.SpecialImage.MakePixelPerfect();
            }

            else if (cellData.type == gConstants.kBottle)
            {
                Cellrefs.cell_Descripton.text = kPotion;
                NGUITools.SetActive(Cellrefs.SpecialImage.gameObject, true);
                Cellrefs.SpecialImage.spriteName = "Potion";
                Cellrefs.costLabel.gameObject.SetActive(true);

                // Same use-count progress, using the instant karma use count.
                Cellrefs.costLabel.text = cMasterPrefs.Instance.InstantKarmaUsedCount.ToString() + "/" + cellData.quantity;
                if (cMasterPrefs.Instance.InstantKarmaUsedCount >= cellData.quantity)
                {
                    Cellrefs.costLabel.gameObject.SetActive(false);
                    Cellrefs.costLabel.text = cellData.quantity.ToString() + "/" + cellData.quantity.ToString();
                    NGUITools.SetActiveSelf(Cellrefs.greenTick.gameObject, true);
                }
                Cellrefs.SpecialImage.MakePixelPerfect();
            }

            // A locked cell keeps its collider and stays tappable, and it counts toward
            // GetUnrevealedCellsCount.
            if (isLocked)
            {
                LockedCell(Cell, questTier);
                remainingCellsCount++;
            }
            else
            {
                // An unlocked cell always ends with the tick shown and the label hidden, whatever
                // the branch above set.
                CompletedCell(Cell);
            }


        }
    }

    /// <summary>
    /// Returns the chip sprite for a karma upgrade. Each of three karma ids is swapped for another
    /// once the quest card with the id in its check is revealed; if no check matches, the id is
    /// used as it is. The final id indexes karmaChips at id - 1.
    /// </summary>
    static string GetKarmaUpgradeSpriteName(int KarmaID)
    {
        if (KarmaID == (int)KarmaType.Ground && cQuestData.IsQuestCardRevealed(41))
            KarmaID = (int)KarmaType.Jungle;

        else if (KarmaID == (int)KarmaType.Cossack && cQuestData.IsQuestCardRevealed(51))
            KarmaID = (int)KarmaType.Pharao; 

        else if (KarmaID == (int)KarmaType.Tiki && cQuestData.IsQuestCardRevealed(61))
            KarmaID = (int)KarmaType.Sail;

        return karmaChips[KarmaID - 1];
    }

    /// <summary>
    /// Re-enables the collider so the cell can be tapped. The tick is hidden only when this card's
    /// tier is above the player's current quest card, so locked cells on the current or earlier
    /// cards keep a tick that shows their requirement is met.
    /// </summary>
    static void LockedCell(GameObject Cell, int questTier)
    {
        pQuestCellReferences refs = Cell.GetComponent<pQuestCellReferences>();
        if (questTier > cMasterPrefs.Instance.CurrentQuestCard)
        {
            NGUITools.SetActive(refs.greenTick.gameObject, false);
        }

        Cell.GetComponent<BoxCollider>().enabled = true;
        NGUITools.SetActive(refs.CompeltedImage.gameObject, false);
    }


    /// <summary>
    /// Disabling the collider stops further taps on a cell that is already unlocked.
    /// </summary>
    static void CompletedCell(GameObject Cell)
    {
        Cell.GetComponent<BoxCollider>().enabled = false;
        pQuestCellReferences refs = Cell.GetComponent<pQuestCellReferences>();
        NGUITools.SetActive(refs.greenTick.gameObject, true);
        NGUITools.SetActive(refs.CompeltedImage.gameObject, false);
        NGUITools.SetActive(refs.costLabel.gameObject, false);
    }

    /// <summary>
    /// StarObjects holds one star group per required level, and only group quantity - 1 is shown.
    /// Within that group, sprites from index UpgradeLevel to quantity - 1 become silver. For
    /// example, quantity 3 at level 1 runs i = 0..1 and greys stars[1] and stars[2]. quantity must
    /// be 1 to 8, or stars stays null and the loop throws.
    /// </summary>
    static void UpdateStars(int quantity, pQuestCellReferences cellRefs, int UpgradeLevel)
    {
        for (int i = 0; i < cellRefs.StarObjects.Length; i++)
            NGUITools.SetActive(cellRefs.StarObjects[i], false);

        NGUITools.SetActive(cellRefs.StarObjects[quantity - 1], true);

        if (UpgradeLevel < quantity)
        {
            UISprite[] stars = null;

            if (quantity == 1)
            {
                stars = cellRefs.star1;
            }
            else if (quantity == 2)
            {
                stars = cellRefs.star2;
            }
            else if (quantity == 3)
            {
                stars = cellRefs.star3;
            }
            else if (quantity == 4)
            {
                stars = cellRefs.star4;
            }
            else if (quantity == 5)
            {
                stars = cellRefs.star5;
            }
            else if (quantity == 6)
            {
                stars = cellRefs.star6;
            }
            else if (quantity == 7)
            {
                stars = cellRefs.star7;
            }
            else if (quantity == 8)
            {
                stars = cellRefs.star8;
            }
            // Starting at UpgradeLevel - 1 and writing i + 1 marks exactly the stars above the
            // current level. With level 0 it runs i = -1..quantity - 2, greying stars[0] upward.
            for (int i = UpgradeLevel - 1; i < quantity - 1; i++)
            {
                stars[i + 1].spriteName = "silver_star_big";
            }
        }
    }

    /// <summary>
    /// The ocean table id selects prizeCollection; any other table id falls through to the jungle
    /// grid. The index ranges are the same as in the grids above.
    /// </summary>
    public static string GetPrizeSpriteName(int tableId, int prizeId, int colorId)
    {
        if (tableId == gConstants.TableIdOcean) {
            return prizeCollection [prizeId - 1, colorId];
        }
        else {
            return prizeCollectionJungle [prizeId - 1, colorId];
        }
    }
    #endregion

    #region ReferenceMethods
    /// <summary>
    /// Must be started through StartCoroutine. After 0.3 s it shows the quest UI only if the card
    /// UI is inactive, so the two are never left visible together.
    /// </summary>
    public static IEnumerator WaitAndDisableQuestUI()
    {
        yield return new WaitForSeconds(0.3f);
        NGUITools.SetActive(questRefs.questUI, !questRefs.questCardUI.activeSelf);
    }

    // returns the count of remaining cells
    public static int GetUnrevealedCellsCount()
    {
        // Counted by InitializeCells, which resets it on open and redraw.
        return remainingCellsCount;
    }

    #endregion


    #region CollectPrizes
    /// <summary>
    /// The number of cells to walk is the cells already unlocked plus those now ready. Cells are
    /// visited from index 0 upward: with 2 unlocked and 1 ready, indices 0 to 2 are visited. Locked
    /// ones are revealed and the rest only replay the flip. Each call starts its own coroutine, so
    /// all flips run at the same time.
    /// </summary>
    public static void ClaimRewardRevealCells()
    {
        // The tier comes from CurrentQuestCard, while RevealCell and the animation read
        // gSimulation.currentTier. Both must name the same card.
        int questCellsToUnlockCount = cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest();
        int unlockedQuestCellsCount = cQuestData.GetUnlockedQuestCellsCount(cMasterPrefs.Instance.CurrentQuestCard) + questCellsToUnlockCount;
        int questTier = cMasterPrefs.Instance.CurrentQuestCard;

        for (int i = 0; i < unlockedQuestCellsCount; i++)
        {
            cellRevealedObj = refs.cellsList[i];
            cellRevealedId = i + 1;
            if (cQuestData.IsQuestCellLocked(questTier, i))
            {
                // The jungle table id passed here is the table that prize cells consume from.
                RevealCell(gConstants.TableIdJungle);
            }
            else
            {
                PlayCompleteCellAnimation();
            }
        }
    }

    /// <summary>
    /// Disables the cell's collider and flips it. Two empty objects serve as tween endpoints: the
    /// start copies the cell's current transform, and the finish sits at the same position with
    /// zero scale and a 180° turn. Over one second the cell shrinks and turns over, and
    /// WaitAndCompleteCell later plays the tween back. Coroutines run on cQuest.refs because a
    /// static class has no MonoBehaviour of its own.
    /// </summary>
    private static void PlayCompleteCellAnimation()
    {
        if (cellRevealedObj == null)
            return;

        cellRevealedObj.GetComponent<BoxCollider>().enabled = false;

        mQuestCell cellData = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellRevealedId - 1];

        cAnalyticsInterface.QuestCellunlocked(cellRevealedId);

        GameObject startRotateObj = new GameObject();
        startRotateObj.transform.parent = cellRevealedObj.transform.parent;
        startRotateObj.transform.localPosition = cellRevealedObj.transform.localPosition;
        startRotateObj.transform.localScale = cellRevealedObj.transform.localScale;
        startRotateObj.transform.localRotation = cellRevealedObj.transform.localRotation;
        GameObject finishRotateObj = new GameObject();
        finishRotateObj.transform.parent = cellRevealedObj.transform.parent;
        // The finish transform is set after AddComponent but before tween.from and tween.to are
        // assigned and Play runs.
        TweenTransform tween = cellRevealedObj.AddComponent<TweenTransform>();
        finishRotateObj.transform.localScale = new Vector3(0f, 0f, 0f);
        finishRotateObj.transform.localPosition = cellRevealedObj.transform.localPosition;
        finishRotateObj.transform.localRotation =  Quaternion.Euler(180f,180f,0f);
        tween.from = startRotateObj.transform;
		tween.to = finishRotateObj.transform;
		tween.duration = 1f;
        tween.style = UITweener.Style.Once;
        tween.Play(true);
        // Set so that CloseCardGoBackToQuest ignores the device back button until
        // WaitAndCompleteCell clears it.
        cellRevealAnimPlaying = true;

        // The reveal effect is placed at the cell's local position, so it shares the cell's parent
        // space.
        dlgRefs.cellRevealEffect.transform.localPosition = cellRevealedObj.transform.localPosition;
        dlgRefs.cellRevealEffect.transform.localScale = new Vector3(1f,1f,1f);
        dlgRefs.cellRevealEffect.SetActive(true);

        cQuest.refs.StartCoroutine(WaitAndCompleteCell(cellRevealedObj, startRotateObj, finishRotateObj));
    }

    /// <summary>
    /// Unlocks the cell in quest data before the null check, so the unlock is stored even if the
    /// card was closed. It then animates the cell and takes its cost: gold bars, dollars or prizes
    /// unless isCellPurchased is set, and diamonds in any case. Last it checks achievements and
    /// whether the whole card is now revealed.
    /// </summary>
    private static void RevealCell(int cardsTableId)
    {
        cQuestData.UnlockQuestCell(gSimulation.currentTier, cellRevealedId - 1);

        if (cellRevealedObj == null)
            return;

        cellRevealedObj.GetComponent<BoxCollider>().enabled = false;
        

        mQuestCell cellData = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cellRevealedId - 1];

        cAnalyticsInterface.QuestCellunlocked(cellRevealedId);

        // The animation starts before balances change. The redraw in WaitAndCompleteCell one
        // second later is the one that shows the reduced balances.
        PlayCompleteCellAnimation();

        if (cellData.type == gConstants.kBonusCoinCell && !isCellPurchased)   // spend gold bars
        {
            // Each cost subtracts the cell's quantity: 30 gold bars less a 10-bar cell leaves 20.
            cMasterPrefs.Instance.GoldBars -= cellData.quantity;

        }

        else if (cellData.type == gConstants.kBucksCell && !isCellPurchased) // spend dollars
        {
            cMasterPrefs.Instance.Dollars -= cellData.quantity;
        }

        else if (cellData.type == gConstants.kPrizeCell && !isCellPurchased)
        {
            cPrizeData.ConsumePrizeWithAmount(cardsTableId, cellData.prizeId, cellData.prizeColor, cellData.quantity);
        }

        else if (cellData.type == gConstants.kCoinUpgrade)
        {
            int currentLevelCoinChip = cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, cellData.prizeId);
            int chipIndex = cellData.prizeId;
            mRecipe coinRecipe = cData.GetRecipeForCoinUpgrade(chipIndex, currentLevelCoinChip);

            int multiplier = 1;
            if (cellData.quantity == 3)    //3*
            {
                multiplier = 3;
            }
        }

        else if (cellData.type == gConstants.kKarmaUpgrade)
        {
            int currentLevelKarmaChip = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, cellData.prizeId);
            mRecipe karmaRecipe = cData.GetRecipeForKarmaUpgrade(cellData.prizeId, currentLevelKarmaChip);

            int multiplier = 1;
            if (cellData.quantity == 3)    //3*
            {
                multiplier = 3;
            }
        }

        else if (cellData.type == gConstants.kSpecialUpgrade)
        {
            int currentLevelSpecialChip = cUpgradesData.GetUpgradeLevel(UpgradeType.Special, cellData.prizeId);
            int chipIndex = cellData.prizeId;
            mRecipe specialRecipe = cData.GetRecipeForSpecialUpgrade(chipIndex, currentLevelSpecialChip);

            int multiplier = 1;
            if (cellData.quantity == 3)    //3*
            {
                multiplier = 3;
            }
        }

        else if (cellData.type == gConstants.kDimondCell)
        {
            cMasterPrefs.Instance.Diamonds -= cellData.quantity;
        }

        cLeaderboards.ValidateQuestCellsAchievement();

        // Checked after this cell's unlock, so revealing the last locked cell triggers RevealCard
        // here.
        bool isCardRevealed = cQuestData.IsQuestCardRevealed(gSimulation.currentTier);
        if (isCardRevealed)
        {
            cAnalyticsInterface.QuestCardCompleted();
            cLeaderboards.ValidateQuestCardsAchievement();
            RevealCard();
        }

        cAudio.PlaySound(cAudio.Sound.cellReveal);

        // Reset after every reveal, so a purchase skips the cost for exactly one cell.
        isCellPurchased = false;
        // Only prize cells refresh the prize pool here; RevealCard refreshes it again when the
        // card completes.
        if(cellData.type == gConstants.kPrizeCell)
        {
            UpdatePrizesPool();
        }
    }
    #endregion

    /// <summary>
    /// Initializes the needed prize pool after a prize cell or a card is revealed.
    /// </summary>
    private static void UpdatePrizesPool()
    {
        int count = 1;
        cPool.InitializeNeededPool(count);
    }

    #region Animations

    /// <summary>
    /// After one second the tween runs from end back to start, so the flipped cell grows back. The
    /// cell is then marked completed and the whole card is redrawn. The visuals are skipped if the
    /// card was destroyed in the meantime.
    /// </summary>
    public static IEnumerator WaitAndCompleteCell(GameObject cell, GameObject start, GameObject end)
    {
        yield return new WaitForSeconds(1f);
        if (cell != null)
        {
            TweenTransform tween = cell.GetComponent<TweenTransform>();
            tween.from = end.transform;
            tween.to = start.transform;
            tween.duration = 1f;
            tween.style = UITweener.Style.Once;
            tween.Play(true);

            CompletedCell(cell);
            // The redraw updates every label, remainingCellsCount and the tick states after the
            // costs RevealCell took.
            InitializeCells(gSimulation.currentTier);
        }
        // The reveal ends even when the card was closed and the cell destroyed meanwhile.
        dlgRefs.cellRevealEffect.SetActive(false);
        // With several cells animating together, the first coroutine to finish clears the flag for
        // all of them.
        cellRevealAnimPlaying = false;
        // The mask is a layer bitmask, so the jigsaw camera sends UI events only for the UIQuest
        // layer.
        cQuest.refs.jigsawCam.eventReceiverMask = 1 << LayerMask.NameToLayer("UIQuest");
    }
    #endregion

    #region ButtonCallbacks

    /// <summary>
    /// Only the device back button is blocked during a reveal; on-screen callers pass false and
    /// close at once. Closing destroys the card before the quest screen reopens.
    /// </summary>
    public static void CloseCardGoBackToQuest(bool isDeviceBackBtnEvnt)
    {
        if (isDeviceBackBtnEvnt && cellRevealAnimPlaying)
            return;
        questRefs.questCardUI.SetActive(false);
        OnClose();
        cQuest.OnOpen();
        cQuest.HideTutorialArrow();
    }

    #endregion

    #region RevealCardAnimation

    /// <summary>
    /// Shared by every reveal: set by PlayCompleteCellAnimation and cleared by WaitAndCompleteCell.
    /// </summary>
    static bool cellRevealAnimPlaying = false;

    /// <summary>
    /// Celebrates a completed card. Mini fireworks loop around an eight-point rectangle in 5 s
    /// laps, and the start position equals the last path point so each lap closes without a jump.
    /// The method then sets the table's karma type, checks achievements, plays the unlock sound,
    /// refreshes unlocked castles and the prize pool, and schedules the fireworks to hide.
    /// </summary>
    public static void RevealCard()
    {
        questRefs.miniFireWorks.transform.localPosition = new Vector3(-0.38f,-0.37f,0f);

        // iTween takes its options as a Hashtable keyed by strings such as "time", "easetype",
        // "looptype" and "path".
        Hashtable iTweenProp = new Hashtable();
        Vector3[] tweenPoints = new Vector3[8];
        tweenPoints[0] = new Vector3(-0.38f, 0, 0);
        tweenPoints[1] = new Vector3(-0.38f, 0.57f, 0);
        tweenPoints[2] = new Vector3(0, 0.57f, 0);
        tweenPoints[3] = new Vector3(0.37f, 0.57f, 0);
        tweenPoints[4] = new Vector3(0.37f, 0, 0);
        tweenPoints[5] = new Vector3(0.37f, -0.37f, 0);
        tweenPoints[6] = new Vector3(0f, -0.37f, 0);
        tweenPoints[7] = new Vector3(-0.38f, -0.37f, 0);
        iTweenProp.Add("time", 5f);
        iTweenProp.Add("easetype", iTween.EaseType.linear);
        iTweenProp.Add("looptype", iTween.LoopType.loop);
        NGUITools.SetActive(questRefs.miniFireWorks, true);
        iTweenProp.Add("path", tweenPoints);
        iTween.MoveTo(questRefs.miniFireWorks, iTweenProp);
        cFireworks.isQuestFireWork = true;
        cFireworks.StartFireworks();

        SetKarmaType();
        cLeaderboards.ValidateQuestCardsAchievement();
        cAudio.PlaySound(cAudio.Sound.questUnlock);

        cQuest.refs.StartCoroutine(WaitAndDisableMinifireworks());
        cQuest.RefreshForUnlockedCastles();

        UpdatePrizesPool();
    }

    /// <summary>
    /// 11.5 s covers a little over two 5 s laps of the fireworks path before they are hidden.
    /// </summary>
    public static IEnumerator WaitAndDisableMinifireworks()
    {
        yield return new WaitForSeconds(11.5f);
        NGUITools.SetActive(questRefs.miniFireWorks, false);
    }

    ///<summary>
    /// Set KarmaType for tables
    ///</summary>
    static void SetKarmaType()
    {
        int karmaType = 0;

        // Table artwork 1
        if (cTable.IsOceanTable())
        {

            karmaType = (int)KarmaType.Ice;
            if (gSimulation.currentTier == 2)
            {
                karmaType = (int)KarmaType.Mad;
            }
            else if (gSimulation.currentTier == 1)
            {
                karmaType = (int)KarmaType.Ice;
            }
            else if (gSimulation.currentTier == 3)
            {
                karmaType = (int)KarmaType.Zoomb;
            }
            else if (gSimulation.currentTier == 4)
            {
                karmaType = (int)KarmaType.Zen;
            }
            cTableCurrentKarmas.SetKarmaTypeForTable(gConstants.TableIdOcean, karmaType);
        }
        else if (cTable.IsJungleTable())
        {
            karmaType = (int)KarmaType.Volcano;

            if (gSimulation.currentTier == 31)
            {
                karmaType = (int)KarmaType.Tiki;
            }
            else if (gSimulation.currentTier == 11)
            {
                karmaType = (int)KarmaType.Ground;
            }
            else if (gSimulation.currentTier == 21)
            {
                karmaType = (int)KarmaType.Cossack;
            }
            else if (gSimulation.currentTier == 71)
            {
                karmaType = (int)KarmaType.Baloon;
            }
            cTableCurrentKarmas.SetKarmaTypeForTable(gConstants.TableIdJungle, karmaType);
        }
    }
    #endregion

    /// <summary>
    /// Check whether any locked quest cell requires bucks.
    /// </summary>
    public static bool BucksRequired()
    {
        mQuestCell cellData;
        // Scans cell indices 0 to 11 of the current tier and returns at the first locked bucks
        // cell. Card data is read only for locked indices.
        for (int i = 0; i < 12; i++)
        {
            bool isLocked = cQuestData.IsQuestCellLocked(gSimulation.currentTier, i);
            if (isLocked)
            {
                cellData = gEconomy.questCardsList[gSimulation.currentTier].cellsList[i];
                if (cellData.type == gConstants.kBucksCell)
                {
                    return true;
                }
            }
        }
        return false;
    }

    #region AddToCardScreen

    /// <summary>
    /// After OnClose the destroyed card compares equal to null, so the call is skipped when no card
    /// is open.
    /// </summary>
    public static void AnimateReward()
    {
        if (questCard != null)
        {
            questCard.GetComponent<cQuestCardBuilder>().AnimateReward();
        }
    }

    #endregion

}
