/*
 * Turns each game event into a GameAnalytics event through cAnalytics. The event's name joins a
 * category and an action with a colon, and an optional string or number goes with it as its value.
 * The class keeps no state, only a fixed currency code. A purchase sends two events: a business
 * event with the price and a design event with the quantity. UIOpen likewise sends two: a design
 * event and an event named after the screen, with its properties.
 */
using System.Collections.Generic;

/// <summary>
/// The game's analytics events, each sent to GameAnalytics through cAnalytics.
/// </summary>
public static class cAnalyticsInterface
{
	/// <summary>
	/// The currency code that every business event reports its price in.
	/// </summary>
	private const string kCurrency = "USD";

	public static void BankOpen()
	{
		// The value is cUI.sender, converted to text.
		cAnalytics.LogGADesignEvent("Bank:Open", cUI.sender.ToString());
	}

	public static void BankIAPTry(string productId)
	{
		cAnalytics.LogGADesignEvent("Bank:IAPTry", productId);
	}

	public static void BankIAPFailed(string productId)
	{
		cAnalytics.LogGADesignEvent("Bank:IAPFailed", productId);
	}

	public static void BankIAPCancel(string productId)
	{
		cAnalytics.LogGADesignEvent("Bank:IAPCancel", productId);
	}

	/// <summary>
	/// A completed purchase: a business event in cents, and a design event with the quantity.
	/// </summary>
	public static void BankIAPSuccess(string productId, float price, int quantity, string receipt, string signature)
	{
		// The price goes in whole cents, rounded rather than cut off: 4.99f times 100 can come out
		// just under 499, which a bare cast would turn into 498.
		cAnalytics.LogGABusinessEvent("Bank:IAPSuccess", productId, (int)System.Math.Round(price * 100), kCurrency, receipt, signature);
		// The quantity goes in its own design event, apart from the revenue.
		cAnalytics.LogGADesignEvent("Bank:IAPSuccess", productId, quantity);
	}

	public static void UserPaid()
	{
		cAnalytics.LogGADesignEvent("User:Paid");
	}

	public static void StarterBundlePurchased()
	{
		cAnalytics.LogGADesignEvent("Bank:StarterBundle");
	}

	public static void BucksConsTry(string item, int bucks)
	{
		cAnalytics.LogGADesignEvent("Bucks:ConsTry", item, bucks);
	}

	public static void BucksConsSuccess(string item, int bucks)
	{
		cAnalytics.LogGADesignEvent("Bucks:ConsSuccess", item, bucks);
	}

	public static void BucksConsSpeedTry(string item, int bucks)
	{
		cAnalytics.LogGADesignEvent("Bucks:ConsSpeedTry", item, bucks);
	}

	public static void BucksConsSpeedSuccess(string item, int bucks)
	{
		cAnalytics.LogGADesignEvent("Bucks:ConsSpeedSuccess", item, bucks);
	}

	public static void UpgradCompleted(UpgradeType type, int upgradeId)
	{
		// The type goes as its enum name, such as Karma.
		cAnalytics.LogGADesignEvent("Upgrade:Completed", type.ToString(), upgradeId);
	}

	public static void FTUEShopOpened()
	{
		cAnalytics.LogGADesignEvent("FTUE:ShopOpened");
	}

	public static void FTUEUpgradesOpened()
	{
		cAnalytics.LogGADesignEvent("FTUE:UpgradesOpened");
	}

	public static void FTUEHudQuestClicked()
	{
		cAnalytics.LogGADesignEvent("FTUE:HudQuestClicked");
	}

	public static void FTUEQuestOpened(int questId)
	{
		cAnalytics.LogGADesignEvent("FTUE:QuestOpened", questId);
	}

	public static void TutorialVisitQuest()
	{
		cAnalytics.LogGADesignEvent("Tutorial:VisitQuest");
	}

	public static void TutorialOpenQuest(int questId)
	{
		cAnalytics.LogGADesignEvent("Tutorial:OpenQuest", questId);
	}

	public static void MenuSelected(string menu)
	{
		cAnalytics.LogGADesignEvent("Menu:Selected", menu);
	}

	public static void QuestCellPurchaseTry(int cellId)
	{
		cAnalytics.LogGADesignEvent("Quest:CellPurchaseTry", cellId);
	}

	public static void QuestCellunlocked(int cellId)
	{
		cAnalytics.LogGADesignEvent("Quest:CellUnlocked", cellId);
	}

	public static void QuestCardCompleted()
	{
		// Carries the simulation's current tier rather than a card id.
		cAnalytics.LogGADesignEvent("Quest:CardCompleted", gSimulation.currentTier);
	}

	public static void PlayAreaNextPrizeOpen()
	{
		cAnalytics.LogGADesignEvent("PlayArea:NextPrizeOpen");
	}

	public static void PlayAreaNextPrizeBuy(int price)
	{
		cAnalytics.LogGADesignEvent("PlayArea:NextPrizeBuy", price);
	}

	public static void UIOpen(string uiName, Dictionary<string, object> properties = null)
	{
		cAnalytics.LogGADesignEvent("UI:Open", uiName);
		// properties is null by default and is passed on unchanged.
		cAnalytics.LogEventWithParameters(uiName, properties);
	}
}
