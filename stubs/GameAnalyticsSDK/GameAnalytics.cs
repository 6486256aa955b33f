// Stand-in for the GameAnalytics SDK: it records each event it is sent, in order.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
	public static class GameAnalytics
	{
		/// <summary>Every event sent so far, as "design:id[:value]" or "business:...".</summary>
		public static readonly List<string> events = new List<string>();

		public static void NewDesignEvent(string eventName) { events.Add("design:" + eventName); }

		public static void NewDesignEvent(string eventName, float eventValue) { events.Add("design:" + eventName + ":" + eventValue); }

		public static void NewBusinessEventGooglePlay(string currency, int amount, string itemType, string itemId, string cartType, string receipt, string signature)
		{
			events.Add("business:" + itemType + ":" + itemId + ":" + amount + ":" + currency);
		}
	}
}
