public static class cFreeShop
{
	public static void OnOpen()
	{
		throw new System.NotImplementedException("issue #4");
	}

	public static void NoVideoAvailable()
	{
		throw new System.NotImplementedException("issue #4");
	}
}
