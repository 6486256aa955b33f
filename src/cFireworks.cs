/// <summary>
/// The fireworks over the quest map when a quest card is revealed.
/// </summary>
public static class cFireworks
{
	/// <summary>
	/// True while fireworks for a quest card play.
	/// </summary>
	public static bool isQuestFireWork = false;

	public static void StartFireworks()
	{
		NGUITools.SetActive(cQuest.refs.fireworks, true);
	}

	public static void StopFireworks()
	{
		isQuestFireWork = false;
		NGUITools.SetActive(cQuest.refs.fireworks, false);
	}
}
