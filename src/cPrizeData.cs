public static class cPrizeData
{
	public static void AddPrize(int tableId, int prizeId, int color)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetCountForPrizeWithColor(int tableId, int prizeId, int color)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool HasEnoughPrize(int tableId, int prizeId, int color, int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void ConsumePrizeWithAmount(int tableId, int prizeId, int color, int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void ConsumePrizeWithRecipe(int tableId, mRecipe recipe)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool IsImportantPrize(int tableId, int prizeId, int color)
	{
		throw new System.NotImplementedException("issue #3");
	}
}
