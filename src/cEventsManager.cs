public static class cEventsManager
{
	public static bool IsEventSaleValid()
	{
		throw new System.NotImplementedException("issue #4");
	}
}
