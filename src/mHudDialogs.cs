public class mHudDialogs
{
	/// <summary>
	/// The HUD dialog that is open.
	/// </summary>
	public enum DialogId
	{
		none,
		purchase,
		waiter,
		error,
		network,
		iosPayments,
		googleLogin,
		karma,
		upcomingPrize,
		bundle
	}
}
