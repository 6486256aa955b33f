// A fresh game for each test: empty scene, clock at zero, a new save folder, the host started.
using System;
using System.IO;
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
			if (prepare != null)
				prepare(cMasterPrefs.Instance);
			Host = new GameHost(output);
			Host.Start();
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
	}
}
