/// <summary>
/// The coin lab's tabs; Chip must stay 0, as cCoinLab compares the tab with 0.
/// </summary>
public enum UpgradeType
{
	Chip = 0,
	Karma = 1,
	Special = 2
}
