/// <summary>
/// Settings of the economy that apply everywhere.
/// </summary>
public class mGeneralSettings
{
	/// <summary>
	/// The karma fill a table power-up needs.
	/// </summary>
	public float minKarma;

	/// <summary>
	/// 1 when the shop holds sales on weekends, 0 when it holds only event sales.
	/// </summary>
	public int isWeekendSale;

	/// <summary>
	/// The event sale's window, in seconds since 1970.
	/// </summary>
	public double eventSaleStart;
	public double eventSaleEnd;
}
