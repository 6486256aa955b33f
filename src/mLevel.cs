/// <summary>
/// One player level of the economy.
/// </summary>
public class mLevel
{
	public int PrizeDropRate;
}
