/// <summary>
/// What reaching one upgrade level costs: bucks to speed research up, bucks to upgrade at once, and
/// the research time in seconds.
/// </summary>
public class mResearchSpeedup
{
	public int dollars;
	public int instantCost;
	public float researchTime;
}
