// The table under the main menu: the launchers of the umbrella ambush, the coin effects, and the
// table's animated pieces with their inspector values.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Builds the table under the main menu in code. RegisterPrefabs sets up the named prefabs, and
	/// Build adds the table's animated parts and sets their inspector values.
	/// </summary>
	public static class TableScene
	{
		/// <summary>The prefabs the table instantiates: umbrellas, coins, the coconut and effects.</summary>
		public static void RegisterPrefabs()
		{
			// One umbrella prefab per color index, Umbrella0 to Umbrella2; Launchers loads these
			// same three names.
			for (int color = 0; color < 3; color++)
			{
				// name is declared inside the loop body, so each lambda captures its own string. A
				// lambda capturing color would see 3, its value after the loop.
				string name = "Umbrella" + color;
				Resources.Register(name, () => Body(name, false));
			}
			Resources.Register("CoinSmall", () => Body("CoinSmall", true));
			Resources.Register("Coconut", () => Body("Coconut", true));
			Resources.Register("CannonFire", () => new GameObject("CannonFire"));
			Resources.Register("PrizeCollectEffect", () => new GameObject("PrizeCollectEffect"));
		}

		/// <summary>
		/// Makes a bare named object with a Rigidbody. Coins and the coconut fall under gravity;
		/// umbrellas don't.
		/// </summary>
		static GameObject Body(string name, bool gravity)
		{
			GameObject go = new GameObject(name);
			go.AddComponent<Rigidbody>().useGravity = gravity;
			return go;
		}

		public static void Build(GameObject menu)
		{
			GameObject table = SceneKit.Child(menu, "Table");
			Launchers(table);
			// The holder's prize-collect effect is the prefab registered as PrizeCollectEffect.
			SceneKit.Holder<pCoinReferences>(table, "CoinReferences", new Dictionary<string, int> { { "pfx_prizeCollect", 0 } }).pfx_prizeCollect = (GameObject)Resources.Load("PrizeCollectEffect");
			SceneKit.Child(table, "PigmeUmbrella").AddComponent<PigmeUmbrella>();

			eAnimateBirds birds = SceneKit.Child(table, "Birds").AddComponent<eAnimateBirds>();
			birds.speedFactor = 5;
			birds.leftBat = SceneKit.Child(birds.gameObject, "leftBat");
			birds.rightBat = SceneKit.Child(birds.gameObject, "rightBat");

			// The box animation gets the BoxLights object as its parent.
			SceneKit.Child(table, "Boxes").AddComponent<eAnimateBoxes>().parent = SceneKit.Child(table, "BoxLights");

			eAnimateCannon cannon = SceneKit.Button<eAnimateCannon>(table, "Cannon");
			// Clicking the cannon sends StartCannonAnimation through NGUI's UIButtonMessage.
			cannon.gameObject.AddComponent<UIButtonMessage>().functionName = "StartCannonAnimation";
			cannon.tween = cannon.gameObject.AddComponent<TweenScale>();
			// The scale tween and the shot tween are added disabled, because an NGUI tween plays
			// as soon as it is enabled.
			cannon.tween.enabled = false;
			cannon.cannonBall = SceneKit.Child(cannon.gameObject, "cannonBall");
			TweenPosition shot = cannon.cannonBall.AddComponent<TweenPosition>();
			// The shot moves the ball to local z 100 in half a second.
			shot.to = new Vector3(0, 0, 100);
			shot.duration = 0.5f;
			shot.enabled = false;
			cannon.bubbles = SceneKit.Hidden(cannon.gameObject, "bubbles");

			eAnimateGlow glow = SceneKit.Add<UISprite>(table, "Glow").gameObject.AddComponent<eAnimateGlow>();
			glow.speed = 2;

			GameObject monkeyObject = SceneKit.Child(table, "Monkey");
			monkeyObject.AddComponent<Animator>();
			MonkeyCoconutAnimation monkey = monkeyObject.AddComponent<MonkeyCoconutAnimation>();
			// The monkey moves at speed 2 toward z 3 and turns at speed 5. The coconut target sits
			// at z 12, and the coconut in hand sits 1 unit up.
			monkey.zSpeed = 2;
			monkey.targetZ = 3;
			monkey.yRotationSpeed = 5;
			monkey.spawnSource = SceneKit.Child(monkeyObject, "coconutSpawn");
			monkey.targetSource = SceneKit.Child(table, "coconutTarget");
			monkey.targetSource.transform.localPosition = new Vector3(0, 0, 12);
			monkey.coconut = SceneKit.Child(monkeyObject, "coconut");
			monkey.coconutRef = SceneKit.Child(monkeyObject, "coconutInHand");
			monkey.coconutRef.transform.localPosition = new Vector3(0, 1, 0);

			// The walls mirror each other: the left one moves at -2 toward x -3, the right one at
			// 2 toward x 3.
			ShieldWallMove leftWall = SceneKit.Child(table, "ShieldWallLeft").AddComponent<ShieldWallMove>();
			leftWall.xSpeed = -2;
			leftWall.targetX = -3;
			ShieldWallMove rightWall = SceneKit.Child(table, "ShieldWallRight").AddComponent<ShieldWallMove>();
			rightWall.xSpeed = 2;
			rightWall.targetX = 3;
			ShieldPropRotate prop = SceneKit.Child(table, "ShieldProp").AddComponent<ShieldPropRotate>();
			prop.rotSpeed = 3;
			prop.rotTarget = 90;
			prop.startDelay = 0.5f;

			SceneKit.Child(table, "ScaleUmbrella").AddComponent<ScaleUmbrella>().DoScale = true;
			GameObject tapHere = SceneKit.Child(table, "TapHere");
			tapHere.AddComponent<Renderer>();
			tapHere.AddComponent<TapHereAnim>();

			// The event timer hangs under the menu, not the table, and fills four labels: days,
			// hours, minutes and seconds.
			eEventTimer timer = SceneKit.Child(menu, "EventTimer").AddComponent<eEventTimer>();
			timer.daysLbl = SceneKit.Label(timer.gameObject, "days");
			timer.hoursLbl = SceneKit.Label(timer.gameObject, "hours");
			timer.minsLbl = SceneKit.Label(timer.gameObject, "mins");
			timer.secsLbl = SceneKit.Label(timer.gameObject, "secs");
		}

		/// <summary>
		/// Loads the ambush prefabs into the inactive references and places the launch points.
		/// </summary>
		static void Launchers(GameObject table)
		{
			pInactiveReferences refs = SceneKit.Holder<pInactiveReferences>(table, "InactiveReferences", new Dictionary<string, int>
			{
				{ "leftDummyBalls", 3 }, { "rightDummyBalls", 3 },
				{ "umbrellas", 0 }, { "coinSmall", 0 }, { "cannonMissile", 0 }, { "cannonCoinFireEffect", 0 }
			});
			// Indexed by color 0 to 2, the same names that RegisterPrefabs registers.
			refs.umbrellas = new GameObject[3];
			for (int color = 0; color < 3; color++)
				refs.umbrellas[color] = (GameObject)Resources.Load("Umbrella" + color);
			refs.coinSmall = (GameObject)Resources.Load("CoinSmall");
			refs.cannonMissile = (GameObject)Resources.Load("Coconut");
			refs.cannonCoinFireEffect = (GameObject)Resources.Load("CannonFire");
			refs.leftLemon.AddComponent<eRotateArroundYAxis>();
			refs.rightLemon.AddComponent<eRotateArroundYAxis>();
			refs.rightLemon.AddComponent<CapsuleCollider>();
			refs.particlesEffectLeft.SetActive(false);
			refs.particlesEffectRight.SetActive(false);
			// Launch points mirror on x. The sources sit at x ±3, one unit up. Umbrellas aim at x
			// ±2 or 0 at z 5. Coins start at z -1. The cannon aims one unit nearer, at z 4.
			Place(refs.umbrellaLeftSource, -3, 1, 0);
			Place(refs.umbrellaRightSource, 3, 1, 0);
			Place(refs.umbrellaLeftMax, -2, 0, 5);
			Place(refs.umbrellaRightMax, 2, 0, 5);
			Place(refs.umbrellaMid, 0, 0, 5);
			Place(refs.coinsLeftSource, -3, 1, -1);
			Place(refs.coinsRightSource, 3, 1, -1);
			Place(refs.cannonLeftMax, -2, 0, 4);
			Place(refs.cannonRightMax, 2, 0, 4);
			Place(refs.cannonMid, 0, 0, 4);
		}

		static void Place(GameObject go, float x, float y, float z)
		{
			// The position is local, so it is measured from the point's parent.
			go.transform.localPosition = new Vector3(x, y, z);
		}
	}
}
