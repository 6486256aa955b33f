using UnityEngine.SceneManagement;

/// <summary>
/// Routes the screens: closes the one being left and loads the scene of the next.
/// </summary>
public static class cUI
{
	public enum UI
	{
		none,
		mainMenu,
		shop,
		quest,
		questCard,
		coinLab,
		prizeCabinet,
		slotMachine,
		grandWheel,
		potion,
		outOfCoins
	}

	public static UI activeId = UI.none;

	/// <summary>
	/// The screen that sent the player to the current one.
	/// </summary>
	public static UI sender = UI.none;

	/// <summary>
	/// Where closing the current screen to the main menu goes instead; used once.
	/// </summary>
	public static UI redirectOnCloseUI = UI.none;

	/// <summary>
	/// True from SetUI until the screen has opened.
	/// </summary>
	public static bool openingUI = false;

	public static void SetUI(UI id)
	{
		if (id == UI.mainMenu && redirectOnCloseUI != UI.none)
		{
			id = redirectOnCloseUI;
			redirectOnCloseUI = UI.none;
		}

		CloseActiveUI();
		activeId = id;
		openingUI = true;
		SceneManager.LoadScene(GetSceneName(id));
	}

	private static void CloseActiveUI()
	{
		switch (activeId)
		{
			case UI.shop:
				cShop.OnClose();
				break;
			case UI.coinLab:
				cCoinLab.OnClose();
				break;
			case UI.quest:
			case UI.questCard:
				cQuest.OnClose();
				break;
		}
	}

	/// <summary>
	/// The quest card opens over the quest map; the potion and out-of-coins dialogs belong to the
	/// main menu.
	/// </summary>
	public static string GetSceneName(UI id)
	{
		switch (id)
		{
			case UI.questCard:
				return UI.quest.ToString();
			case UI.potion:
			case UI.outOfCoins:
				return UI.mainMenu.ToString();
			default:
				return id.ToString();
		}
	}
}
