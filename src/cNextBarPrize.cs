public static class cNextBarPrize
{
	public static mNextPrize GetNextPrize()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void ChangeNextToNeeded()
	{
		throw new System.NotImplementedException("issue #7");
	}

	public static void ChangeNextToRandomOnBuy()
	{
		throw new System.NotImplementedException("issue #7");
	}
}
