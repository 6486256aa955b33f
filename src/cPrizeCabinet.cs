using System.Collections;
using UnityEngine;

/// <summary>
/// The prize cabinet: the prizes the player holds on both tables, sold for coins and bucks.
/// </summary>
public static class cPrizeCabinet
{
	public static pUIPrizeCabinetReferences pcRefs;

	/// <summary>
	/// The prize the sell dialog asks about.
	/// </summary>
	public static int currentPrizeId;
	public static int currentPrizeColor;
	public static int currentTableId;

	/// <summary>
	/// Where the sold prize's button stands; the coins and bucks float from there.
	/// </summary>
	public static Vector3 sellbuttonPos;

	private static readonly string[] tableBackgrounds = { "cabinet_bg_ocean", "cabinet_bg_jungle" };

	public static void OnOpen(GameObject root)
	{
		pcRefs = root.transform.Find("UIPrizeCabinetReferences").GetComponent<pUIPrizeCabinetReferences>();
		HideDialog();
		pcRefs.floatingCoins.SetActive(false);
		pcRefs.floatingBucks.SetActive(false);
		RefreshCountLables();
		UpdateTableSpecificTxtrs(cMasterPrefs.Instance.TableId);
		cLoadingView.Hide();
	}

	public static void SetSelectedPrizeInfo(int prizeId, int colorId, int tableId)
	{
		currentPrizeId = prizeId;
		currentPrizeColor = colorId;
		currentTableId = tableId;
	}

	/// <summary>
	/// Asks before a prize the current quest card needs is sold.
	/// </summary>
	public static void ShowSellConfirmationDialog(int prizeId, int colorId, int tableId)
	{
		pcRefs.confirmText.text = "Your quest needs this " + gConstants.PrizeNames[prizeId - 1].Replace("\n", " ") + ". Sell it?";
		NGUITools.SetActive(pcRefs.confirmDialog, true);
	}

	public static void HideDialog()
	{
		NGUITools.SetActive(pcRefs.confirmDialog, false);
	}

	public static void SellSelectedPrize()
	{
		SellPrize(currentPrizeId, currentPrizeColor, currentTableId);
	}

	/// <summary>
	/// One prize less, paid at the economy's sale value; nothing happens when none is held.
	/// </summary>
	public static void SellPrize(int prizeId, int colorId, int tableId)
	{
		if (cPrizeData.GetCountForPrizeWithColor(tableId, prizeId, colorId) == 0)
		{
			return;
		}
		cPrizeData.ConsumePrizeWithAmount(tableId, prizeId, colorId, 1);
		int[] value = gEconomy.prizeSaleValues[prizeId - 1];
		cData.AddCoins(value[0]);
		cData.AddDollars(value[1]);
	}

	/// <summary>
	/// The coins and bucks fly from the sold prize's button to the counters, which then refresh.
	/// </summary>
	public static void FloatCoinsAndBucks()
	{
		iTween.Stop();
		pcRefs.floatingBucks.SetActive(true);
		pcRefs.floatingCoins.SetActive(true);
		pcRefs.floatingBucks.transform.localPosition = sellbuttonPos;
		pcRefs.floatingCoins.transform.localPosition = sellbuttonPos;
		float targetY = pcRefs.dragCamera.transform.position.y + 1;
		iTween.MoveTo(pcRefs.floatingBucks, FlightTo(new Vector3(1004.22f, targetY, 0)));
		iTween.MoveTo(pcRefs.floatingCoins, FlightTo(new Vector3(1004.10f, targetY, 0)));
		pcRefs.StartCoroutine(eSellPrizeBtn.RefreshLables());
	}

	private static Hashtable FlightTo(Vector3 target)
	{
		return iTween.Hash("time", 0.75f, "easetype", iTween.EaseType.easeOutCubic, "looptype", iTween.LoopType.none,
			"path", new[] { pcRefs.floatingBucks.transform.position, target });
	}

	public static void RefreshCountLables()
	{
		for (int tableId = 0; tableId < gConstants.numberOfTables; tableId++)
		{
			for (int prizeId = gConstants.kPrize1; prizeId <= gConstants.kPrize10; prizeId++)
			{
				for (int color = gConstants.kColorA; color <= gConstants.kColorC; color++)
				{
					pcRefs.countLabels[(tableId * 10 + prizeId - 1) * 3 + color].text = cPrizeData.GetCountForPrizeWithColor(tableId, prizeId, color).ToString();
				}
			}
		}
		pcRefs.coinsLbl.text = cMasterPrefs.Instance.Coins.ToString();
		pcRefs.bucksLbl.text = cMasterPrefs.Instance.Dollars.ToString();
	}

	/// <summary>
	/// The cabinet takes the look of the table shown: 0 ocean, 1 jungle.
	/// </summary>
	public static void UpdateTableSpecificTxtrs(int tableIndex)
	{
		pcRefs.tableBackground.spriteName = tableBackgrounds[tableIndex];
	}
}
