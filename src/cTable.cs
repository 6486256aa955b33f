/// <summary>
/// The table the player plays on, and its power-up state.
/// </summary>
public static class cTable
{
	/// <summary>
	/// True while the umbrella ambush runs.
	/// </summary>
	public static bool pigmyAmbush = false;

	public static bool IsOceanTable()
	{
		return cMasterPrefs.Instance.TableId == gConstants.TableIdOcean;
	}

	public static bool IsJungleTable()
	{
		return cMasterPrefs.Instance.TableId == gConstants.TableIdJungle;
	}

	public static void OpenQuedDlgs()
	{
		throw new System.NotImplementedException("issue #8");
	}
}
