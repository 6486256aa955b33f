// A fresh game for each test: empty scene, clock at zero, a new save folder, the host started.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public sealed class TestGame
	{
		readonly StringWriter output = new StringWriter();
		public readonly GameHost Host;
		public readonly string SaveFolder;

		/// <summary>A new player, changed by prepare; with saveFolder, the player saved there.</summary>
		public TestGame(Action<cMasterPrefs> prepare = null, string saveFolder = null)
		{
			Engine.Reset();
			SaveFolder = saveFolder ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(SaveFolder);
			Environment.SetEnvironmentVariable("GAME_DATA_PATH", SaveFolder);
			typeof(cMasterPrefs).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			cUI.activeId = cUI.UI.none;
			cUI.sender = cUI.UI.none;
			cUI.redirectOnCloseUI = cUI.UI.none;
			cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
			gSimulation.isRedirectedToQuest = false;
			gSimulation.isMenuOpened = false;
			gSimulation.currentTier = 1;
			cQuest.isNewCardUnlocked = false;
			cQuest.isNewCompleted = false;
			cQuestCard.isCellPurchased = false;
			cCoinLab.OnClose();
			cTable.pigmyAmbush = false;
			cTable.quedDialogs.Clear();
			cSaleSettings.isWeekendSale = gEconomy.generalSettings.isWeekendSale;
			SetStatic(typeof(cCoinLab), "coinTickStamp", 0f);
			SetStatic(typeof(cPool), "initialized", false);
			// The umbrella ambush keeps its sequence in statics: back to a table that has not fired.
			SetStatic(typeof(PigmeUmbrella), "fireStamp", 0f);
			SetStatic(typeof(PigmeUmbrella), "fireDelay", 0.65f);
			SetStatic(typeof(PigmeUmbrella), "shootLeft", true);
			SetStatic(typeof(PigmeUmbrella), "isRightUmbrellahActivated", false);
			PigmeUmbrella.umbrellaRemaining = 0;
			PigmeUmbrella.coinsLeft = 0;
			PigmeUmbrella.leftBallColorId = 0;
			PigmeUmbrella.rightBallColorId = 0;
			foreach (FieldInfo listeners in typeof(MSShopManager).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
				if (typeof(Delegate).IsAssignableFrom(listeners.FieldType))
					listeners.SetValue(null, null);
			UnityEngine.Advertisements.Advertisement.hasFill = true;
			GameAnalyticsSDK.GameAnalytics.events.Clear();
			Social.reportedAchievements.Clear();
			gEconomy.generalSettings.eventSaleStart = 0;
			gEconomy.generalSettings.eventSaleEnd = 0;
			if (prepare != null)
				prepare(cMasterPrefs.Instance);
			Host = new GameHost(output);
			Host.Start();
		}

		static void SetStatic(Type type, string field, object value)
		{
			type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}

		/// <summary>Runs host commands and returns what they printed.</summary>
		public string Run(params string[] commands)
		{
			output.GetStringBuilder().Clear();
			foreach (string command in commands)
				Host.Execute(command);
			return output.ToString();
		}

		public static GameObject Find(string name)
		{
			return GameObject.Find(name);
		}

		public static string Label(string name)
		{
			return GameObject.Find(name).GetComponent<UILabel>().text;
		}

		/// <summary>How many times the scene's sound effects played that sound.</summary>
		public static int Played(cAudio.Sound sound)
		{
			return GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().sfxSource.oneShots.Count(c => c.name == sound.ToString());
		}

		/// <summary>Opens the event sale window around now, or closes it.</summary>
		public static void SetEventSale(bool running)
		{
			double now = cUtils.ConvertFromTimeToUnix(DateTime.Now);
			gEconomy.generalSettings.eventSaleStart = running ? now - 60 : 0;
			gEconomy.generalSettings.eventSaleEnd = running ? now + 3600 : 0;
		}
	}
}
