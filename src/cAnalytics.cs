using System;
using System.Collections.Generic;
using GameAnalyticsSDK;

public static class cAnalytics
{
	public const string kEvtLevelUp = "Level"; 
	public const string kEvtPowerUpReveal = "Powerup - reveal"; 
	public const string kEvtPowerUpRemove = "Powerup - remove"; 
	public const string kEvtMarketOpenDialog = "Market Open Dialog";
	public const string kEvtMarketOpenCancel = "Market Open Cancel";
	public const string kEvtMarketOpenHUD = "Market Open Hud";
	public const string kEvtFacebookAsk = "Facebook Ask";

	public const string kDataKeyLevel = "Level";
	
	public static string flurryKey = String.Empty;
	
	public static void LogEvent(string evt)
	{
		return;
	}
	
	public static void LogEventWithParameters(string evt, Dictionary<string, object> apsalarDict)
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();

		if(apsalarDict != null)
		{
			foreach( KeyValuePair<string,object> kvp in apsalarDict)
			{
				dict.Add(kvp.Key,kvp.Value.ToString());
			}
		}

		if(apsalarDict != null)
		{
		}
	}

	public static void LogGABusinessEvent(string evt,string productId,int price,string currency,String receipt,String signature)
	{
		GameAnalytics.NewBusinessEventGooglePlay(currency, price, evt, productId, "" , receipt , signature);
	}

	public static void LogGADesignEvent(string evt)
	{
		GameAnalytics.NewDesignEvent(evt);
	}
	
	public static void LogGADesignEvent(string evt, string param)
	{
		GameAnalytics.NewDesignEvent(evt + ":" + param);
	}

	public static void LogGADesignEvent(string evt, string param1, string param2)
	{
		GameAnalytics.NewDesignEvent(evt + ":" + param1 + ":" + param2);
	}
	
	public static void LogGADesignEvent(string evt, string param1, int param2)
	{
		GameAnalytics.NewDesignEvent(evt + ":" + param1 ,param2);
	}
	
	public static void LogGADesignEvent(string evt, int param)
	{
		GameAnalytics.NewDesignEvent(evt + ":" + param);
	}

	public static void LogGADesignEvent(string evt, string param1, string param2, int param3)
	{
		GameAnalytics.NewDesignEvent(evt + ":" + param1 + ":" + param2, param3);
	}

	public static void LogTimedEvent(string evt)
	{
		return;
	}

	public static void EndTimedEvent(string evt)
	{
		return;
	}
	
	public static void SendUACustomEvent(string customEventName,IDictionary<string,object> eventData = null)
	{
	#if UNITY_IPHONE || UNITY_ANDROID
		UnityEngine.Analytics.AnalyticsResult result = UnityEngine.Analytics.Analytics.CustomEvent(customEventName,eventData);
	#else
		UnityEngine.Debug.LogError("Unsuported amazon build");
	#endif
	}

	public static void SendUABusinessEvent(string productId, int price, string currency, string receipt, string signature)
	{
		// hiding as Amazon doesn't support Unity Ads and it is unclear
		// if this is actually being used anyway.
		if (gSimulation.platform == gSimulation.Platform.Amazon)
			return;
		
		UnityEngine.Analytics.Analytics.Transaction(productId,price,currency,receipt,signature);
	}
}
