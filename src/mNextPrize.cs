/// <summary>
/// The prize the prize bar drops next.
/// </summary>
public class mNextPrize
{
	public int prizeId = 1;
	public int prizeColor;
}
