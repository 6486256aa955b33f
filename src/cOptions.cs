public static class cOptions
{
	public static void Vibrate()
	{
		throw new System.NotImplementedException("issue #8");
	}
}
