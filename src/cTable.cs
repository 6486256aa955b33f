public static class cTable
{
	public static bool pigmyAmbush = false;

	public static bool IsOceanTable()
	{
		throw new System.NotImplementedException("issue #5");
	}

	public static bool IsJungleTable()
	{
		throw new System.NotImplementedException("issue #5");
	}

	public static void OpenQuedDlgs()
	{
		throw new System.NotImplementedException("issue #5");
	}
}
