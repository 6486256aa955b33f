// The host that starts the game: it opens the main menu, then reads commands until input ends.
using System;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			GameHost host = new GameHost(Console.Out);
			host.Start();
			string line;
			while ((line = Console.ReadLine()) != null)
				host.Execute(line);
			UnityEngine.Application.Quit();
		}
	}
}
