public static class cTableCurrentKarmas
{
	public static int GetKarmaTypeForTable(int tableId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static float GetKarmaFillForTable(int tableId)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void SetKarmaTypeForTable(int tableId, int karmaType)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static void SetKarmaTypeForCurrentTable(int karmaType)
	{
		throw new System.NotImplementedException("issue #3");
	}
}
