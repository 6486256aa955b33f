using UnityEngine;

/// <summary>
/// The quest map's objects. cQuest invokes the Call* methods by name, so they run on this
/// component after their delay.
/// </summary>
public class pQuestReferences : MonoBehaviour
{
	public eQuestIslandClick[] questIslands;
	public GameObject[] PagesParent;
	public GameObject CurrentCellArrow;
	public GameObject CounterQuestReady;
	public UILabel countQuestReadylbl;
	public GameObject CrownObject;
	public GameObject scrollerBlocker;
	public GameObject questUI;
	public GameObject questCardUI;
	public GameObject questCardPanel;
	public GameObject questCardCarnivalHF;
	public GameObject questCardVodoHF;
	public GameObject backBtnQuest;
	public GameObject backBtnCard;
	public GameObject questTutorialArrow;
	public GameObject questCardTutorialArrow;
	public GameObject miniFireWorks;
	public GameObject fireworks;
	public UICamera jigsawCam;

	void CallUnlockNewQuestCard()
	{
		cQuest.InvokedUnlockNewQuestCard();
	}

	void CallPlayBiteSound()
	{
		cQuest.PlayBiteSound();
	}

	void CallCompletePrvsQuestCard()
	{
		cQuest.InvokedCompletedPrvsQuestCard();
	}
}
