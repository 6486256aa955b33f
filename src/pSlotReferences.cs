/*
 * Binds one coin lab slot's labels, buttons and fill bar to serialized fields the scene sets, for
 * other code to update; it does nothing by itself.
 */
using UnityEngine;

/// <summary>
/// The widgets of one coin lab slot.
/// </summary>
public class pSlotReferences : MonoBehaviour
{
	public UILabel lblName;
	public UILabel lblLevel;
	public UILabel lblCount1;
	public UILabel lblCount2;
	public UILabel lblCount3;
	public UILabel lblTime;
	public UILabel lblInstantCost;
	public UILabel lblSpeedUpCost;
	/// <summary>
	/// These three arrays take their lengths from the scene.
	/// </summary>
	public GameObject[] levelStars;
	public GameObject[] checks;
	public GameObject[] fillBarLights;
	public GameObject fillBarObj;
	public GameObject fillBarCover;
	public GameObject btnResearch;
	public GameObject btnInstant;
	public GameObject btnSpeedUp;
	public GameObject btnQuest;
	public GameObject maxedOut;
	public GameObject bgNeon;
	public GameObject unlockStates;
}
