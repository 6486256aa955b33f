/// <summary>
/// The karma power-up of each table and how full its karma is.
/// </summary>
public static class cTableCurrentKarmas
{
	public static int GetKarmaTypeForTable(int tableId)
	{
		return cMasterPrefs.Instance.TableKarmaTypes[tableId];
	}

	public static float GetKarmaFillForTable(int tableId)
	{
		return cMasterPrefs.Instance.TableKarmaFills[tableId];
	}

	public static void SetKarmaTypeForTable(int tableId, int karmaType)
	{
		cMasterPrefs.Instance.TableKarmaTypes[tableId] = karmaType;
	}

	public static void SetKarmaTypeForCurrentTable(int karmaType)
	{
		SetKarmaTypeForTable(cMasterPrefs.Instance.TableId, karmaType);
	}
}
