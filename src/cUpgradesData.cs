using System;

/// <summary>
/// The level and research state of each upgrade, by type and id.
/// </summary>
public static class cUpgradesData
{
	/// <summary>
	/// The upgrade's saved state; an invalid id is reported and gets a state that is not saved.
	/// </summary>
	public static mUpgradeState GetUpgrade(UpgradeType type, int upgradeId)
	{
		if (upgradeId < 1 || upgradeId > GetUpgradesCount(type))
		{
			cServerController.Instance.SendBadData(gConstants.ErrorCodes.ErrorUpgradesInvalidId, type + "_" + upgradeId);
			return new mUpgradeState();
		}
		string key = type + "_" + upgradeId;
		mUpgradeState state;
		if (!cMasterPrefs.Instance.Upgrades.TryGetValue(key, out state))
		{
			state = new mUpgradeState();
			cMasterPrefs.Instance.Upgrades[key] = state;
		}
		return state;
	}

	public static int GetUpgradeLevel(UpgradeType type, int upgradeId)
	{
		return GetUpgrade(type, upgradeId).upgradelevel;
	}

	public static int GetUpgradeState(UpgradeType type, int upgradeId)
	{
		return GetUpgrade(type, upgradeId).slotState;
	}

	public static void StartUpgradeResearch(UpgradeType type, int upgradeId)
	{
		mUpgradeState state = GetUpgrade(type, upgradeId);
		state.slotState = gConstants.SLOT_STATE_RESEARCHING;
		state.researchStartTicks = DateTime.Now.Ticks;
	}

	/// <summary>
	/// Raises the level by one and ends any research.
	/// </summary>
	public static void IncrementUpgradeLevel(UpgradeType type, int upgradeId)
	{
		mUpgradeState state = GetUpgrade(type, upgradeId);
		state.upgradelevel++;
		state.slotState = gConstants.SLOT_STATE_NONE;
	}

	/// <summary>
	/// Ready to research: idle, below the top level, and the player holds its recipe.
	/// </summary>
	public static bool IsUpgradeReady(UpgradeType type, int upgradeId)
	{
		mUpgradeState state = GetUpgrade(type, upgradeId);
		return state.slotState == gConstants.SLOT_STATE_NONE
			&& state.upgradelevel < gConstants.UPGRADE_MAX_LEVEL
			&& cCoinLab.PlayerHasItems(cData.GetRecipeForUpgrade(type, upgradeId, state.upgradelevel));
	}

	private static int GetUpgradesCount(UpgradeType type)
	{
		if (type == UpgradeType.Chip)
		{
			return gConstants.kSizeCoinUpgrades;
		}
		if (type == UpgradeType.Karma)
		{
			return gConstants.kSizeKarmaUpgrades;
		}
		return gConstants.kSizeSpecialUpgrades;
	}
}
