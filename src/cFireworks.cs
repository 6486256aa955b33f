public static class cFireworks
{
	public static bool isQuestFireWork = false;

	public static void StartFireworks()
	{
		throw new System.NotImplementedException("issue #5");
	}

	public static void StopFireworks()
	{
		throw new System.NotImplementedException("issue #5");
	}
}
