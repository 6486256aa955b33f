public static class cPool
{
	public static void InitializeNeededPool(int count)
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static bool IsNeededPrizeAvailable()
	{
		throw new System.NotImplementedException("issue #7");
	}
}
