using System;
using System.IO;
using Example;
using UnityEngine;

// Each test starts the game as the example does, from a reset engine and empty PlayerPrefs, and
// reads what it prints.
public abstract class GameTest : IDisposable
{
	readonly TextWriter stdout = Console.Out;
	protected readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		EngineHost.Reset ();
		GameManager.levelno = 0;
		GameManager.coin = 0;
		GameConstants.mySelectedTeam = string.Empty;
		HudManager.IsSprint = false;
		Console.SetOut (output);
		Scenes.Start ();
	}

	// Typed commands, as a person plays.
	protected void Do (params string[] lines)
	{
		foreach (string line in lines) {
			Commands.Run (line);
		}
	}

	// Chooses the level as the level map would and starts the run past the cutscene.
	protected void PlayLevel (int level)
	{
		Do ("set GameManager.levelno " + level, "call ControllerScript.LoadGamePlayScene", "wait 1", "send CutSceneHud SkipClick", "send HudManager OnPlayClick");
	}

	protected static GameObject Find (string name)
	{
		return EngineHost.objects.Find (go => go.name == name && go.activeInHierarchy);
	}

	protected static string Text (string label) { return Find (label).GetComponent<UILabel> ().text; }

	protected static string Sprite (string name) { return Find (name).GetComponent<UISprite> ().spriteName; }

	public void Dispose ()
	{
		Console.SetOut (stdout);
	}
}
