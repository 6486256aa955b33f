/// <summary>
/// The player's currencies and what the economy's upgrades need.
/// </summary>
public static class cData
{
	/// <summary>
	/// Adds to the coins and returns the new total; the other Add* do the same for their counter.
	/// </summary>
	public static int AddCoins(int amount)
	{
		return cMasterPrefs.Instance.Coins += amount;
	}

	public static int AddDollars(int amount)
	{
		return cMasterPrefs.Instance.Dollars += amount;
	}

	public static int AddGoldbars(int amount)
	{
		return cMasterPrefs.Instance.GoldBars += amount;
	}

	public static int AddPotions(int amount)
	{
		return cMasterPrefs.Instance.InstantKarmaCount += amount;
	}

	public static int AddSpinTokens(int amount)
	{
		return cMasterPrefs.Instance.SpinTokens += amount;
	}

	/// <summary>
	/// Bonus coins are the gold bars.
	/// </summary>
	public static bool HasEnoughBonusCoins(int amount)
	{
		return cMasterPrefs.Instance.GoldBars >= amount;
	}

	public static bool HasEnoughPartyBucks(int amount)
	{
		return cMasterPrefs.Instance.Dollars >= amount;
	}

	/// <summary>
	/// The prizes of the upgrade's recipe, in the counts of the level it is at.
	/// </summary>
	public static mRecipe GetRecipeForUpgrade(UpgradeType type, int upgradeId, int level)
	{
		int[] prizes = gEconomy.recipes[type.ToString()][upgradeId - 1];
		int[] counts = gEconomy.recipeCounts[level];
		mRecipe recipe = new mRecipe();
		recipe.prize1 = prizes[0];
		recipe.prize2 = prizes[1];
		recipe.prize3 = prizes[2];
		recipe.prize1Count = counts[0];
		recipe.prize2Count = counts[1];
		recipe.prize3Count = counts[2];
		return recipe;
	}

	public static mRecipe GetRecipeForCoinUpgrade(int upgradeId, int level)
	{
		return GetRecipeForUpgrade(UpgradeType.Chip, upgradeId, level);
	}

	public static mRecipe GetRecipeForKarmaUpgrade(int upgradeId, int level)
	{
		return GetRecipeForUpgrade(UpgradeType.Karma, upgradeId, level);
	}

	public static mRecipe GetRecipeForSpecialUpgrade(int upgradeId, int level)
	{
		return GetRecipeForUpgrade(UpgradeType.Special, upgradeId, level);
	}

	/// <summary>
	/// The upgrade's name by its zero-based index.
	/// </summary>
	public static string GetNameStringForId(int index, UpgradeType type)
	{
		return gEconomy.upgradeNames[type.ToString()][index];
	}

	/// <summary>
	/// How many umbrellas the ambush fires at the level of its karma upgrade (type 7).
	/// </summary>
	public static int GetUmbrellaForPigme()
	{
		int level = cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, (int)KarmaType.Ground);
		return (int)gEconomy.upgradesKarma[(int)KarmaType.Ground + "_" + level].value1;
	}
}
