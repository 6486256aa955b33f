/// <summary>
/// The value of one karma upgrade level (for the umbrella ambush, how many umbrellas it fires).
/// </summary>
public class mUpgradeKarma
{
	public float value1;
}
