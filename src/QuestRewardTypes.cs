/// <summary>
/// Kinds of quest reward: coins, a potion or a token, valued 0 to 2.
/// </summary>
public enum QuestRewardTypes
{
	Coins,
	Potion,
	Token
}
