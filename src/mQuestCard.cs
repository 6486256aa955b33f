using System.Collections.Generic;

/// <summary>
/// A quest card of the economy: its cells and the reward paid when all of them are unlocked.
/// </summary>
public class mQuestCard
{
	public int id;
	public int questCells;
	public List<mQuestCell> cellsList = new List<mQuestCell>();
	public QuestRewardTypes rewardType;
	public int rewardQuantity;
}
