public static class cPlayerEditor
{
	public static void Refresh()
	{
		throw new System.NotImplementedException("issue #7");
	}
}
