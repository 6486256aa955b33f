/*
 * Collects the coin lab screen's widgets in serialized fields set in the scene: a tab object, a
 * background sprite and a slot list for each of coins, karma and special, plus dialog parts and
 * cameras. It has no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The coin lab screen: tabs, slots, dialogs and cameras.
/// </summary>
public class pUICoinLabReferences : MonoBehaviour
{
	public UILabel dollars;
	public GameObject tab_coins;
	public GameObject tab_karma;
	public GameObject tab_special;
	public UISprite bg_coins;
	public UISprite bg_karma;
	public UISprite bg_special;
	public List<GameObject> coin_slot_set;
	public List<GameObject> karma_slot_set;
	public List<GameObject> special_slot_set;
	public UISprite karmaSprite_7;
	public UISprite karmaSprite_8;
	public UISprite karmaSprite_9;
	public UILabel karmaLabel_7;
	public UILabel karmaLabel_8;
	public UILabel karmaLabel_9;
	public GameObject DialogueBlockerDollar;
	public GameObject DialogueBlockerRecepie;
	public GameObject[] dlgNeedDollarsRegular;
	public GameObject[] dlgNeedDollarsTweenables;
	public GameObject[] dlgNeedRecipeRegular;
	public GameObject[] dlgNeedRecipeTweenables;
	public GameObject infoDialog;
	public GameObject infoDlgBg;
	public GameObject infoText;
	public GameObject dlgBlocker;
	public GameObject tutorialArrow;
	public UICamera camScroller;
	public UICamera camBackground;
	public GameObject draggable_camera;
	/// <summary>
	/// Typed as MonoBehaviour, so any script can be assigned here, and a caller that needs that
	/// script's own members must cast it.
	/// </summary>
	public MonoBehaviour scrollDetector;
}
