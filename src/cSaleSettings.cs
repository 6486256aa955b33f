/// <summary>
/// How the shop holds its sales.
/// </summary>
public static class cSaleSettings
{
	/// <summary>
	/// 1 when sales run on weekends as well as in an event sale; 0 when only an event sale runs.
	/// </summary>
	public static int isWeekendSale = gEconomy.generalSettings.isWeekendSale;
}
