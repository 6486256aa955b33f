public static class cData
{
	public static int AddCoins(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int AddDollars(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int AddGoldbars(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int AddPotions(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int AddSpinTokens(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool HasEnoughBonusCoins(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static bool HasEnoughPartyBucks(int amount)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static mRecipe GetRecipeForUpgrade(UpgradeType type, int upgradeId, int level)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static mRecipe GetRecipeForCoinUpgrade(int upgradeId, int level)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static mRecipe GetRecipeForKarmaUpgrade(int upgradeId, int level)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static mRecipe GetRecipeForSpecialUpgrade(int upgradeId, int level)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static string GetNameStringForId(int index, UpgradeType type)
	{
		throw new System.NotImplementedException("issue #3");
	}

	public static int GetUmbrellaForPigme()
	{
		throw new System.NotImplementedException("issue #3");
	}
}
