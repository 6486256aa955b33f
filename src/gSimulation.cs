/// <summary>
/// Run-time flags and settings shared by the screens.
/// </summary>
public static class gSimulation
{
	public enum Platform
	{
		iOS,
		Google,
		Amazon,
		WP8,
		WindowsUniversal
	}

	public static Platform platform = Platform.Google;

	/// <summary>
	/// The store's public key for the Google build; none is held here.
	/// </summary>
	public static string googleKey = string.Empty;

	/// <summary>
	/// The quest card being shown, and the one shown before it.
	/// </summary>
	public static int currentTier = 1;
	public static int previousTier = 1;
	public static int currentQuestIsland = 0;

	public static bool isMenuOpened = false;
	public static bool isMenuRedirected = false;
	public static bool isRedirectedToQuest = false;

	/// <summary>
	/// The bundle items of the purchase under way, credited when it completes.
	/// </summary>
	public static mBundleItems[] bundleItemsInBuyQueue = null;

	/// <summary>
	/// A won prize rises this far and turns this many degrees each physics step.
	/// </summary>
	public static float prizeFloatSpeed = 0.01f;
	public static float prizeRotSpeed = 3f;
}
