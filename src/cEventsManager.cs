/// <summary>
/// The game's timed events.
/// </summary>
public static class cEventsManager
{
	/// <summary>
	/// True inside the economy's event sale window.
	/// </summary>
	public static bool IsEventSaleValid()
	{
		double now = cUtils.ConvertFromTimeToUnix(System.DateTime.Now);
		return now >= gEconomy.generalSettings.eventSaleStart && now < gEconomy.generalSettings.eventSaleEnd;
	}
}
