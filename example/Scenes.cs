// The scenes the host builds for each screen: objects, reference holders and the first commit's
// scripts with their inspector values. No game rule runs here.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("mainMenu", MainMenu);
			foreach (string screen in new[] { "shop", "quest", "coinLab", "prizeCabinet", "slotMachine", "grandWheel" })
			{
				string name = screen;
				Engine.RegisterScene(name, () => Empty(name));
			}
		}

		/// <summary>A screen whose content a later change brings.</summary>
		static void Empty(string name)
		{
			GameObject root = new GameObject(name);
			SceneKit.LoadingView(root);
		}

		static void MainMenu()
		{
			GameObject root = new GameObject("MainMenu");
			SceneKit.LoadingView(root);
			SceneKit.Audio(root);
			pHudReferences hud = SceneKit.Holder<pHudReferences>(root, "HudReferences");
			hud.menuDialog.SetActive(false);
			SceneKit.Button<eQuestClicked>(root, "QuestButton");
			root.AddComponent<eMainMenuSceneLoad>();
		}
	}
}
