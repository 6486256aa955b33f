using System;

/// <summary>
/// The player's saved state: every counter and flag the screens read and spend, with the values of
/// a new player.
/// </summary>
public class cMasterPrefs
{
	private static cMasterPrefs instance;

	public static cMasterPrefs Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new cMasterPrefs();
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

	public void WriteToDisk()
	{
		throw new NotImplementedException("issue #3");
	}
}
