/*
 * Maps the player's current quest card to one of seven world tabs on start, then springs the
 * dragged camera object vertically to that tab's title. Awake publishes the component through
 * Instance. SnapCameraToTab resets currentSnap to none after moving, so a later call returns early
 * unless a tab is set first.
 */
using UnityEngine;

public class cQuestScroller : MonoBehaviour
{

	public UICamera dragComp;
	public GameObject[] tabTitles;

	public QuestCameraSnapTabs currentSnap;

	private bool isDragEnd;

	private int worldIndex;

	private bool isMoving;

	public enum QuestCameraSnapTabs
	{
		none = -1,
		firstWorld = 0,
		secondWorld = 1,
		thirdWorld = 2,
		forthWorld = 3,
		fifthWorld = 4,
		sixthWorld = 5,
		seventhWorld = 6
	}


	static cQuestScroller instance;

	public static cQuestScroller Instance {
		get{ return instance;}
		set{ instance = value; }
	}

	private Vector2 delta = Vector2.zero;
	private float deltaLimit = 2;

	void Awake()
	{
		instance = this;
	}


	
	void Start ()
	{
		// This local hides the field of the same name. Cards 1 to 9 map to tab 0, 10 to tab 0, 11
		// to 20 to tab 1, and above 70 to tab 6. A card of 0 gives -1 and is not snapped.
		int worldIndex = cMasterPrefs.Instance.CurrentQuestCard;
		if(worldIndex > 70)
		{
			worldIndex = 6;
		}
		else
		{
			bool wholeNumber = false;
			if( worldIndex % 10 == 0)
				wholeNumber = true;
			
			worldIndex = worldIndex / 10;
			if( wholeNumber)
				worldIndex -= 1;
		}

		if( worldIndex >= 0 && worldIndex <= 6)
		{
			currentSnap = (QuestCameraSnapTabs) worldIndex;

			SnapCameraToTab();
		}
	}

	public void SnapCameraToTab()
	{
		if(tabTitles == null || dragComp == null)
		{
			return;
		}

		int index = (int)currentSnap;
		if( index < 0 || index >= tabTitles.Length)
		{
			return;
		}
		
		Vector3 presentPos = dragComp.gameObject.transform.position;

		float yOffset = 0;
		switch(currentSnap)
		{
		case QuestCameraSnapTabs.firstWorld:
			yOffset = 0.16f;
			break;
		case QuestCameraSnapTabs.secondWorld:
			yOffset = -1.0f;
			break;
		case QuestCameraSnapTabs.thirdWorld:
			yOffset = -1.5f;
			break;
		case QuestCameraSnapTabs.forthWorld:
			yOffset = -1.7f;
			break;
		case QuestCameraSnapTabs.fifthWorld:
		case QuestCameraSnapTabs.sixthWorld:
		case QuestCameraSnapTabs.seventhWorld:
			yOffset = -1.7f;
			break;
		}
		
		// Only y changes, to the tab title's world y plus its offset. SpringPosition with strength
		// 10 ignores time scale, so it still moves while the game is paused.
		float targetYPos = tabTitles [ index ].transform.position.y + yOffset;
		Vector3 lookAtTargetPos =  new Vector3(presentPos.x , targetYPos, presentPos.z);
		SpringPosition sp = SpringPosition.Begin(dragComp.gameObject, lookAtTargetPos, 10);
		sp.ignoreTimeScale = true;
		sp.worldSpace = true;
		
		currentSnap = QuestCameraSnapTabs.none;
	}
}
