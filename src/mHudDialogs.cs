public class mHudDialogs
{
	/// <summary>
	/// The HUD dialog that is open.
	/// </summary>
	public enum DialogId
	{
		none,
		error,
		network,
		iosPayments,
		googleLogin,
		needMoreCoins,
		karma,
		upcomingPrize
	}
}
