/// <summary>
/// One cell of a quest card: type 0 is empty; quantity is what it needs (an upgrade level for
/// types 4 to 6).
/// </summary>
public class mQuestCell
{
	public int type;
	public int quantity;
	public int prizeId;
	public int prizeColor;
	public int key;
}
