// The scenes the host builds for each screen: objects, reference holders and the game's
// scripts with their inspector values. No game rule runs here.
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("mainMenu", MainMenuScene.Build);
			Resources.Register("QuestPrizeBox", MainMenuScene.QuestPrizeBoxPrefab);
			TableScene.RegisterPrefabs();
			Engine.RegisterScene("shop", ShopScene.Build);
			Engine.RegisterScene("quest", QuestScene.Build);
			Resources.Register(eQuestIslandClick.QUESTCARDPREFAB, QuestScene.QuestCardPrefab);
			Engine.RegisterScene("coinLab", CoinLabScene.Build);
			Engine.RegisterScene("prizeCabinet", PrizeCabinetScene.Build);
			Engine.RegisterScene("slotMachine", SlotAndWheelScenes.SlotMachine);
			Engine.RegisterScene("grandWheel", SlotAndWheelScenes.GrandWheel);
		}
	}
}
