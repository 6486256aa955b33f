using System.Collections.Generic;

/// <summary>
/// The game's economy data: quest cards, research speed-ups, levels, karma upgrades and general
/// settings.
/// </summary>
public static class gEconomy
{
	/// <summary>
	/// Quest cards by id, 1 to 70.
	/// </summary>
	public static Dictionary<int, mQuestCard> questCardsList;

	/// <summary>
	/// Costs and research time of an upgrade, by the level it reaches.
	/// </summary>
	public static Dictionary<int, mResearchSpeedup> researchSpeedups;

	public static Dictionary<int, mLevel> levels;

	/// <summary>
	/// Karma upgrade values by "type_level", e.g. "7_3".
	/// </summary>
	public static Dictionary<string, mUpgradeKarma> upgradesKarma;

	public static mGeneralSettings generalSettings;
}
