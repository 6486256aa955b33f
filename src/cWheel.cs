public static class cWheel
{
	public static bool spinOn = false;

	public static void HideDiamondDialog()
	{
		throw new System.NotImplementedException("issue #8");
	}
}
