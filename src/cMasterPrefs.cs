using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The player's saved state: every counter and flag the screens read and spend, with the values of
/// a new player. It loads from the save file on first use and is written back by WriteToDisk and
/// when the game quits.
/// </summary>
public class cMasterPrefs
{
	private const string kFileName = "prefs.json";

	private static cMasterPrefs instance;

	public static cMasterPrefs Instance
	{
		get
		{
			if (instance == null)
			{
				instance = Load();
			}
			return instance;
		}
	}

	public int Coins { get; set; } = 100;
	public int Dollars { get; set; } = 10;
	public int GoldBars { get; set; } = 50;
	public int SpinTokens { get; set; } = 3;
	public int Diamonds { get; set; } = 0;
	public int CoinScore { get; set; } = 0;
	public int InstantKarmaCount { get; set; } = 3;
	public int InstantKarmaUsedCount { get; set; } = 0;
	public int SlotWinUsedCount { get; set; } = 0;
	public int SpinWheelUsedCount { get; set; } = 0;
	public int PrizeDropperCoins { get; set; } = 0;
	public int TableId { get; set; } = 0;
	public int Level { get; set; } = 1;
	public int CurrentQuestCard { get; set; } = 1;
	public int SessionNumber { get; set; } = 0;
	public int RateUsSessionNumber { get; set; } = 0;
	public string AppReviewed { get; set; } = "";
	public bool AfxSoundOn { get; set; } = true;
	public bool VibrationOn { get; set; } = true;
	public bool IsOpeningQuestFirstTime { get; set; } = true;
	public bool IsOpeningQuestCardFirstTime { get; set; } = true;
	public bool PaidUserEventSent { get; set; } = false;
	public double VideoForPotionTimeStamp { get; set; } = 0;
	public int TotalIAPCount { get; set; } = 0;
	public int IapCoinsCount { get; set; } = 0;
	public int IapCoinsPrice { get; set; } = 0;
	public int IapBucksCount { get; set; } = 0;
	public int IapBucksPrice { get; set; } = 0;
	public int IapTokenCount { get; set; } = 0;
	public int IapTokenPrice { get; set; } = 0;
	public int IapPotionsCount { get; set; } = 0;
	public int IapPotionsPrice { get; set; } = 0;
	public int IapGoldbarsCount { get; set; } = 0;
	public int IapGoldbarsPrice { get; set; } = 0;


	/// <summary>
	/// Prize counts by "table_prize_color".
	/// </summary>
	public Dictionary<string, int> Prizes { get; set; } = new Dictionary<string, int>();

	/// <summary>
	/// Upgrade levels and research by "type_id".
	/// </summary>
	public Dictionary<string, mUpgradeState> Upgrades { get; set; } = new Dictionary<string, mUpgradeState>();

	/// <summary>
	/// The unlocked cell indexes of each quest card.
	/// </summary>
	public Dictionary<int, List<int>> UnlockedQuestCells { get; set; } = new Dictionary<int, List<int>>();

	/// <summary>
	/// The achievements reported to the platform.
	/// </summary>
	public List<int> ReportedAchievements { get; set; } = new List<int>();

	/// <summary>
	/// The prize the prize bar drops next.
	/// </summary>
	public mNextPrize NextPrize { get; set; } = new mNextPrize();

	public List<TutorialSteps> CompletedTutorialSteps { get; set; } = new List<TutorialSteps>();

	/// <summary>
	/// The karma power-up and its fill on each table: ocean, then jungle.
	/// </summary>
	public int[] TableKarmaTypes { get; set; } = { (int)KarmaType.Ice, (int)KarmaType.Volcano };
	public float[] TableKarmaFills { get; set; } = { 0f, 0f };

	private static string FilePath
	{
		get { return JSONPlatformHelper.CombinePath(Application.persistentDataPath, kFileName); }
	}

	public void WriteToDisk()
	{
		JSONPlatformHelper.WriteJSONToFile(this, FilePath);
	}

	/// <summary>
	/// A new player when there is no save file, or one that can't be read; otherwise each saved
	/// value over the new player's.
	/// </summary>
	private static cMasterPrefs Load()
	{
		cMasterPrefs prefs = new cMasterPrefs();
		Application.quitting -= SaveOnQuit;
		Application.quitting += SaveOnQuit;
		if (!JSONPlatformHelper.FileExists(FilePath))
		{
			return prefs;
		}
		try
		{
			Dictionary<string, object> saved = JSONPlatformHelper.GetObjectFromJSON<Dictionary<string, object>>(FilePath);
			if (saved == null)
			{
				cServerController.Instance.SendBadData(gConstants.ErrorCodes.BadPrefsDataNullLoad, FilePath);
				return prefs;
			}
			foreach (PropertyInfo property in typeof(cMasterPrefs).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				object value;
				if (saved.TryGetValue(property.Name, out value) && value != null)
				{
					property.SetValue(prefs, Newtonsoft.Json.Linq.JToken.FromObject(value).ToObject(property.PropertyType));
				}
			}
			return prefs;
		}
		catch (System.Exception e)
		{
			// Not JSON, or a value of the wrong type: reported, and the player starts anew.
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.BadPrefsInvalidExpLoad, FilePath + ": " + e.Message);
			return new cMasterPrefs();
		}
	}

	private static void SaveOnQuit()
	{
		if (instance != null)
		{
			instance.WriteToDisk();
		}
	}
}
