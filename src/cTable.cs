using System.Collections.Generic;

/// <summary>
/// The table the player plays on, its power-up state, and the HUD dialogs that wait for a power-up
/// to end.
/// </summary>
public static class cTable
{
	/// <summary>
	/// True while the umbrella ambush runs.
	/// </summary>
	public static bool pigmyAmbush = false;

	/// <summary>
	/// HUD dialogs asked for while a power-up ran, oldest first.
	/// </summary>
	public static readonly List<mHudDialogs.DialogId> quedDialogs = new List<mHudDialogs.DialogId>();

	public static bool IsOceanTable()
	{
		return cMasterPrefs.Instance.TableId == gConstants.TableIdOcean;
	}

	public static bool IsJungleTable()
	{
		return cMasterPrefs.Instance.TableId == gConstants.TableIdJungle;
	}

	/// <summary>
	/// Opens the oldest dialog that waited for the power-up, once no other is open; closing it
	/// opens the next.
	/// </summary>
	public static void OpenQuedDlgs()
	{
		if (quedDialogs.Count > 0 && cHudDialogs.currentDialogId == mHudDialogs.DialogId.none)
		{
			mHudDialogs.DialogId id = quedDialogs[0];
			quedDialogs.RemoveAt(0);
			cHudDialogs.ShowDialog(id);
		}
	}

	/// <summary>
	/// Instant karma: spends a potion, counts it used and fires the table's karma power-up where it
	/// has one (karma type 7 on the jungle table: the umbrella ambush).
	/// </summary>
	public static void UseInstantKarma()
	{
		if (cMasterPrefs.Instance.InstantKarmaCount <= 0)
		{
			return;
		}
		cMasterPrefs.Instance.InstantKarmaCount--;
		cMasterPrefs.Instance.InstantKarmaUsedCount++;
		cHudDialogs.CloseDialog();
		cHud.UpdatePotionCount();
		if (IsJungleTable() && cTableCurrentKarmas.GetKarmaTypeForTable(gConstants.TableIdJungle) == (int)KarmaType.Ground)
		{
			pigmyAmbush = true;
			PigmeUmbrella.launchPigmeUmbrella();
		}
	}
}
