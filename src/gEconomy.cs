using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's economy data, loaded on first use from StreamingAssets/economy.json: quest cards,
/// research speed-ups, levels, karma upgrades, general settings, recipes and upgrade names.
/// </summary>
public static class gEconomy
{
	/// <summary>
	/// Quest cards by id, 1 to 70, each with twelve cells (type 0 past its questCells).
	/// </summary>
	public static Dictionary<int, mQuestCard> questCardsList = new Dictionary<int, mQuestCard>();

	/// <summary>
	/// Costs and research time of an upgrade, by the level it reaches.
	/// </summary>
	public static Dictionary<int, mResearchSpeedup> researchSpeedups = new Dictionary<int, mResearchSpeedup>();

	public static Dictionary<int, mLevel> levels = new Dictionary<int, mLevel>();

	/// <summary>
	/// Karma upgrade values by "type_level", e.g. "7_3".
	/// </summary>
	public static Dictionary<string, mUpgradeKarma> upgradesKarma = new Dictionary<string, mUpgradeKarma>();

	public static mGeneralSettings generalSettings = new mGeneralSettings();

	/// <summary>
	/// The three prize ids of each upgrade's recipe, by type name and id - 1.
	/// </summary>
	public static Dictionary<string, int[][]> recipes;

	/// <summary>
	/// The counts of the three recipe prizes, by the upgrade's level.
	/// </summary>
	public static int[][] recipeCounts;

	public static Dictionary<string, string[]> upgradeNames;

	/// <summary>
	/// What selling a prize pays, [coins, bucks], by prize id - 1.
	/// </summary>
	public static int[][] prizeSaleValues;

	private const int kCellsPerCard = 12;

	static gEconomy()
	{
		string path = JSONPlatformHelper.CombinePath(Application.streamingAssetsPath, "economy.json");
		Dictionary<string, object> data = JSONPlatformHelper.GetObjectFromJSON<Dictionary<string, object>>(path);

		foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)data["questCards"])
		{
			Dictionary<string, object> cardData = (Dictionary<string, object>)entry.Value;
			mQuestCard card = new mQuestCard();
			card.id = int.Parse(entry.Key);
			card.rewardType = (QuestRewardTypes)(long)cardData["rewardType"];
			card.rewardQuantity = (int)(long)cardData["rewardQuantity"];
			// Each cell is [type, quantity, prizeId, prizeColor, key], trailing zeros left out.
			foreach (object cellData in (List<object>)cardData["cells"])
			{
				int[] values = ToInts(cellData, 5);
				mQuestCell cell = new mQuestCell();
				cell.type = values[0];
				cell.quantity = values[1];
				cell.prizeId = values[2];
				cell.prizeColor = values[3];
				cell.key = values[4];
				card.cellsList.Add(cell);
			}
			card.questCells = card.cellsList.Count;
			while (card.cellsList.Count < kCellsPerCard)
			{
				card.cellsList.Add(new mQuestCell());
			}
			questCardsList[card.id] = card;
		}

		// Each speed-up is [dollars, instantCost, researchTime].
		foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)data["researchSpeedups"])
		{
			int[] values = ToInts(entry.Value, 3);
			mResearchSpeedup speedup = new mResearchSpeedup();
			speedup.dollars = values[0];
			speedup.instantCost = values[1];
			speedup.researchTime = values[2];
			researchSpeedups[int.Parse(entry.Key)] = speedup;
		}

		List<object> dropRates = (List<object>)data["levels"];
		for (int level = 0; level < dropRates.Count; level++)
		{
			mLevel levelData = new mLevel();
			levelData.PrizeDropRate = (int)(long)dropRates[level];
			levels[level] = levelData;
		}

		foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)data["upgradesKarma"])
		{
			mUpgradeKarma upgrade = new mUpgradeKarma();
			upgrade.value1 = System.Convert.ToSingle(entry.Value);
			upgradesKarma[entry.Key] = upgrade;
		}

		generalSettings = Newtonsoft.Json.Linq.JToken.FromObject(data["generalSettings"]).ToObject<mGeneralSettings>();

		recipes = new Dictionary<string, int[][]>();
		foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)data["recipes"])
		{
			recipes[entry.Key] = ((List<object>)entry.Value).ConvertAll(prizes => ToInts(prizes, 3)).ToArray();
		}
		recipeCounts = ((List<object>)data["recipeCounts"]).ConvertAll(counts => ToInts(counts, 3)).ToArray();
		prizeSaleValues = ((List<object>)data["prizeSaleValues"]).ConvertAll(value => ToInts(value, 2)).ToArray();

		upgradeNames = new Dictionary<string, string[]>();
		foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)data["upgradeNames"])
		{
			upgradeNames[entry.Key] = ((List<object>)entry.Value).ConvertAll(name => (string)name).ToArray();
		}
	}

	/// <summary>
	/// A JSON array of whole numbers, padded with zeros to length.
	/// </summary>
	private static int[] ToInts(object array, int length)
	{
		List<object> items = (List<object>)array;
		int[] values = new int[length];
		for (int i = 0; i < items.Count && i < length; i++)
		{
			values[i] = (int)(long)items[i];
		}
		return values;
	}
}
