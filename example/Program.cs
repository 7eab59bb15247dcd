// Starts the game as Unity would: builds its scenes, loads MainMenu, then runs the typed commands
// (see README.md) until "quit" or the end of input, which closes the game as "quit" does.
using System;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		public static void Main ()
		{
			Scenes.Start ();
			string line;
			while (!EngineHost.quit && (line = Console.ReadLine ()) != null) {
				try {
					Commands.Run (line);
				} catch (Exception e) {
					Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
				}
			}
			if (!EngineHost.quit) {
				Application.Quit ();
			}
		}
	}
}
