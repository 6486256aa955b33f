public static class cPrizeCabinet
{
	public static pUIPrizeCabinetReferences pcRefs;

	public static int currentPrizeId;

	public static int currentPrizeColor;

	public static int currentTableId;

	public static UnityEngine.Vector3 sellbuttonPos;

	public static void OnOpen(UnityEngine.GameObject root)
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void SetSelectedPrizeInfo(int prizeId, int colorId, int tableId)
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void ShowSellConfirmationDialog(int prizeId, int colorId, int tableId)
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void HideDialog()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void SellSelectedPrize()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void SellPrize(int prizeId, int colorId, int tableId)
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void FloatCoinsAndBucks()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void RefreshCountLables()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void UpdateTableSpecificTxtrs(int tableIndex)
	{
		throw new System.NotImplementedException("issue #7");
	}
}
