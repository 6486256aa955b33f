// The host's commands: open, click, wait and show, over the stand-in engine.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Turns each text command into calls on the engine and the UI. All results and errors are
	/// written to the given writer.
	/// </summary>
	public class GameHost
	{
		readonly TextWriter output;

		public GameHost(TextWriter output)
		{
			this.output = output;
		}

		/// <summary>Registers the scenes and prefabs, then opens the main menu as the game's start does.</summary>
		public void Start()
		{
			// Runs before the engine reset and scene registration, so the URLs are already set
			// when any scene or start script runs.
			PointServerAtThisMachine();
			Engine.Reset();
			Scenes.Register();
			new GameObject("Game").AddComponent<eGameStart>();
			cUI.SetUI(cUI.UI.mainMenu);
			Engine.Run(0);
		}

		/// <summary>The game's server URLs go to GAME_SERVER_URL, by default a port on this machine.</summary>
		static void PointServerAtThisMachine()
		{
			// When the variable is unset, the default is used. Paths are appended without a
			// separator, so the value needs a trailing slash: "…/" + "errors".
			string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8080/";
			gConstants.BASE_URL = server;
			gConstants.SERVER_URL_IAP = server + "iap/ins_iap";
			cServerController.badDataUrl = server + "errors";
		}

		public void Execute(string line)
		{
			// Splits into at most two pieces: the command word and the rest of the line. A blank
			// or whitespace-only line gives no words and is ignored.
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			// The remainder is trimmed because spaces after the first separator stay in it. With
			// no argument it is null: "show" then prints everything, while "open" and "wait" throw
			// and are reported.
			string argument = words.Length > 1 ? words[1].Trim() : null;
			try
			{
				switch (words[0])
				{
					case "open":
						cUI.SetUI((cUI.UI)Enum.Parse(typeof(cUI.UI), argument));
						Engine.Run(0);
						break;
					case "click":
						Click(argument);
						break;
					case "wait":
						// Invariant culture makes "0.5" parse the same whatever the machine's
						// locale is.
						Engine.Run(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
						break;
					case "show":
						Show(argument);
						break;
					default:
						output.WriteLine("unknown command: " + words[0]);
						break;
				}
			}
			catch (Exception e)
			{
				// Any exception, whether from parsing or from game code run by the command, is
				// printed, and the next command still runs.
				output.WriteLine("error: " + e.Message);
			}
		}

		/// <summary>NGUI's click: OnClick to the active object of that name, unless its collider is off.</summary>
		void Click(string name)
		{
			// Find returns only an active object, and if several share the name only one of them
			// is used.
			GameObject target = GameObject.Find(name);
			if (target == null)
			{
				output.WriteLine("no active object named " + name);
				return;
			}
			Collider collider = target.GetComponent<Collider>();
			// An object with no collider is still clicked; only a present but disabled collider
			// blocks the click.
			if (collider != null && !collider.enabled)
			{
				output.WriteLine(name + " is disabled");
				return;
			}
			// SendMessage calls OnClick on every component of the target that defines it.
			target.SendMessage("OnClick");
			Engine.Run(0);
		}

		void Show(string name)
		{
			if (name == null)
			{
				// With no name, each active root is printed with its whole active subtree.
				foreach (GameObject root in Engine.Roots.Where(r => r.activeSelf))
					Print(root, 0);
				return;
			}
			GameObject target = GameObject.Find(name);
			if (target == null)
				output.WriteLine("no active object named " + name);
			else
				Print(target, 0);
		}

		void Print(GameObject go, int depth)
		{
			// Indents two spaces per depth. Line breaks in label text are escaped so each object
			// stays on one output line, e.g. "  count \"3\" (icon)".
			string line = new string(' ', depth * 2) + go.name;
			UILabel label = go.GetComponent<UILabel>();
			if (label != null)
				line += " \"" + label.text.Replace("\n", "\\n") + "\"";
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null)
				line += " (" + sprite.spriteName + ")";
			output.WriteLine(line);
			// Only active children are visited, so an inactive object and everything under it are
			// left out.
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					Print(child.gameObject, depth + 1);
		}
	}
}
