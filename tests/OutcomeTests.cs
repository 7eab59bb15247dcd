/*
 * Plays levels through typed commands and checks what follows a death, the level-failed menu's
 * skip, replay and quit, and a win through the victory menu. Runner, Body and Z look up the active
 * "Player" on every use, so they read whichever runner exists at that moment. Die waits 2.6 s, 0.1
 * s past the menu's delay. The coin figures start from the 100 a fresh start shows, or from a
 * balance set with updateCoins.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Hit an obstacle, the level-failed menu, win a level.
public class OutcomeTests : GameTest
{
	static PlayerRunScript Runner { get { return Find ("Player").GetComponent<PlayerRunScript> (); } }
	static Animator Body { get { return Find ("Player").GetComponent<Animator> (); } }
	static float Z { get { return Find ("Player").transform.position.z; } }
	/// <summary>
	/// Counts every object with the name, active or not, while Find returns only an active one.
	/// </summary>
	static int Count (string name) { return EngineHost.objects.Count (go => go.name == name); }

	// A foot hits the fence; the level-failed menu is up 2.5 s later.
	void Die () { Do ("touch LeftFoot HurdleFence", "wait 2.6"); }

	[Fact]
	public void HittingAnObstacleKillsTheRunnerAndOpensTheLevelFailedMenu ()
	{
		PlayLevel (2);
		// Kept before the death because the button is then hidden, and Find only sees active
		// objects.
		GameObject sprint = Find ("SprintButton");
		Do ("wait 1", "touch LeftFoot HurdleFence");
		float z = Z;
		Assert.True (Body.GetBool ("Death"));
		Assert.True (Runner.isdead);
		Assert.False (sprint.activeSelf);
		Assert.Contains ("Sound: Player plays death once", output.ToString ());
		// Vector3.ToString formats with two decimals, so the hit effect's spawn point is compared
		// as text.
		Assert.Equal ("(0.00, 1.50, 6.00)", Find ("HurdleHit2(Clone)").transform.position.ToString ());
		// The 2.4 s and 0.2 s waits bracket the 2.5 s delay, and the dead runner does not move
		// meanwhile.
		Do ("wait 2.4");
		Assert.Null (Find ("LevelFailedMenu(Clone)"));
		Assert.Equal (z, Z);
		Do ("wait 0.2");
		Assert.NotNull (Find ("LevelFailedMenu(Clone)"));
		Assert.Equal (0f, Time.timeScale);
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void DeathHidesTheTutorialPromptAndASlideEndsInTheSlidingDeath ()
	{
		PlayLevel (1);
		Do ("wait 4");
		Assert.NotNull (Find ("MoveLeftDialog"));
		Do ("key DownArrow", "touch RightFoot HurdleFence");
		Assert.Null (Find ("MoveLeftDialog"));
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Body.GetBool ("SlidingDeath"));
		Assert.True (Body.GetBool ("Death"));
	}

	[Fact]
	public void FeetIgnoreHarmlessThingsAndTheUpperBodyOpensTheMenuAfterTwoSeconds ()
	{
		PlayLevel (2);
		// A foot touching HurdleS, a coin, a trigger, the ball or the other foot does not kill.
		Do ("touch LeftFoot HurdleS", "touch LeftFoot Coin", "touch LeftFoot Trigger", "touch LeftFoot Ball", "touch LeftFoot RightFoot");
		Assert.False (Runner.isdead);
		Assert.DoesNotContain ("death", output.ToString ());
		// Hitting HurdleBar with the upper body opens the menu after 2 s, bracketed by 1.9 s and
		// 2.1 s. Count shows a single menu is made.
		Do ("touch Upperpart HurdleBar", "wait 1.9");
		Assert.Null (Find ("LevelFailedMenu(Clone)"));
		Do ("wait 0.2");
		Assert.Equal (1, Count ("LevelFailedMenu(Clone)"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void LevelFailedBanksTheRunCoinsAndReplayRestartsTheLevel ()
	{
		PlayLevel (2);
		// One coin on the run makes 100 + 1 = 101 banked at the failure, and the run's count goes
		// back to 0.
		Do ("touch Hips Coin", "wait 1");
		Die ();
		Assert.Equal ("101", Text ("ScoreLabel"));
		Assert.Equal (101, ControllerScript.getcoins ());
		Assert.Equal (0, GameManager.coin);
		Assert.Equal (AdConstants.States.OnGameOver, AdConstants.currentState);
		Assert.Null (Find ("NotEnoughCoins"));
		Do ("send LevelFailedMenu OnReplayButtonClick", "wait 1");
		Assert.Null (Find ("LevelFailedMenu(Clone)"));
		Assert.NotNull (Find ("Level-2(Clone)"));
		Assert.Equal (1f, Time.timeScale);
		// Replay puts the runner back on the start line at z -7.
		Assert.Equal (-7f, Z);
		Assert.False (Body.GetBool ("Death"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void SkipWithEnoughCoinsResumesThirteenUnitsBack ()
	{
		// updateCoins sets the balance, as the 119 read back in the next test shows. Here one coin
		// makes 120, which pays for a skip and leaves 0. The 119 of the next test does not pay.
		ControllerScript.updateCoins (119);
		PlayLevel (2);
		GameObject sprint = Find ("SprintButton");
		// Six seconds in, the runner is far enough along that going 13 units back does not hit the
		// start line.
		Do ("touch Hips Coin", "wait 6");
		Die ();
		float z = Z;
		Do ("send LevelFailedMenu OnSkipButtonClick");
		Assert.Null (Find ("LevelFailedMenu(Clone)"));
		Assert.Equal (0, ControllerScript.getcoins ());
		Assert.Equal ("0", Text ("CoinsLabel"));
		Assert.Equal (1f, Time.timeScale);
		Assert.InRange (Z, z - 13, z - 12.9f);
		Assert.False (Body.GetBool ("Death"));
		Assert.False (Runner.isdead);
		Assert.True (HudManager.isGameStart);
		// After resuming, the runner moves forward again. The sprint button stays hidden past 1.3
		// s and is back by 1.5 s.
		Do ("wait 1.3");
		Assert.False (sprint.activeSelf);
		Assert.True (Z > z - 12);
		Do ("wait 0.2");
		Assert.True (sprint.activeSelf);
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void SkipWithTooFewCoinsShowsTheNotEnoughNotice ()
	{
		ControllerScript.updateCoins (119);
		PlayLevel (2);
		Do ("wait 1");
		Die ();
		float z = Z;
		Do ("send LevelFailedMenu OnSkipButtonClick");
		// Too few coins: the notice replaces the price and coin sprite, the menu stays, nothing is
		// taken and the game stays paused.
		Assert.NotNull (Find ("NotEnoughCoins"));
		Assert.Null (Find ("SkipCoins"));
		Assert.Null (Find ("CoinSprite"));
		Assert.NotNull (Find ("LevelFailedMenu(Clone)"));
		Assert.Equal (119, ControllerScript.getcoins ());
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (z, Z);
		Assert.True (Runner.isdead);
	}

	[Fact]
	public void ResumeKeepsTheLaneOrUndoesTheTriggerSwap ()
	{
		// All three skips below are expected to go through, so the balance starts high.
		ControllerScript.updateCoins (1000);
		PlayLevel (2);
		// Right lane, no swap; dying near the start resumes at the start.
		Do ("wait 1", "swipe right", "wait 0.2");
		Die ();
		Do ("send LevelFailedMenu OnSkipButtonClick");
		Assert.Equal (Player_States.Right, PlayerRunScript.P_states);
		Assert.Equal (Player_States.Right, PlayerRunScript.Current);
		Assert.InRange (Z, -7f, -6.9f);
		// The trigger swaps Right to Left; the 13 units back undo it.
		Do ("touch Hips Trigger", "wait 1.6");
		Assert.Equal (Player_States.Left, PlayerRunScript.Current);
		Die ();
		Do ("send LevelFailedMenu OnSkipButtonClick");
		Assert.Equal (Player_States.Right, PlayerRunScript.P_states);
		Assert.Equal (Player_States.Right, PlayerRunScript.Current);
		// Centre stays centre.
		Do ("swipe left", "wait 1.6");
		Die ();
		Do ("send LevelFailedMenu OnSkipButtonClick");
		Assert.Equal (Player_States.Center, PlayerRunScript.P_states);
		Assert.Equal (Player_States.Center, PlayerRunScript.Current);
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void QuitLeavesForTheMainMenuWithTimeRunning ()
	{
		PlayLevel (2);
		Do ("wait 1");
		Die ();
		// No in the skip dialog closes only that dialog, and the level-failed menu stays.
		Do ("send SkipLevelDialog OnNoClick");
		Assert.Null (Find ("SkipLevelDialog"));
		Assert.NotNull (Find ("LevelFailedMenu(Clone)"));
		// Quitting leaves for the main menu and restores time scale 1, which the failed menu had
		// set to 0.
		Do ("send LevelFailedMenu OnQuitButtonClick", "wait 1");
		Assert.NotNull (Find ("MainMenu"));
		Assert.Null (Find ("Level-2(Clone)"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void KickAndGoalOpenTheVictoryMenuAndNextPlaysTheNextLevel ()
	{
		PlayLevel (2);
		// After 9 s the runner has reached the kick, so the run is over and isGameStart is false.
		Do ("touch Hips Coin", "wait 9");
		Assert.True (Body.GetBool ("Kick"));
		Assert.False (HudManager.isGameStart);
		Do ("wait 1.1");
		Assert.True (Find ("Ball").GetComponent<Rigidbody> ().velocity.z > 0);
		Assert.Contains ("Sound: Player plays goal once", output.ToString ());
		// This Contains overload passes if at least one of the three victory flags is set.
		Assert.Contains (new[] { "Victory", "Victory1", "Victory2" }, Body.GetBool);
		Do ("touch Ball Goal");
		Assert.NotNull (Find ("GoalHit(Clone)"));
		Assert.NotNull (Find ("Rain Effect(Clone)"));
		// The victory menu comes 4 s after the goal, bracketed by 3.9 s and 4.1 s. Level
		// completion is saved and the run's coins are banked.
		Do ("wait 3.9");
		Assert.Null (Find ("VictoryMenu(Clone)"));
		Do ("wait 0.2");
		Assert.NotNull (Find ("VictoryMenu(Clone)"));
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelComplete2", 0));
		Assert.Equal (101, ControllerScript.getcoins ());
		Assert.Equal (0, GameManager.coin);
		Assert.Equal ("101", Text ("ScoreLabel"));
		Assert.Equal (AdConstants.States.OnGameOver, AdConstants.currentState);
		// Next loads the following level, 3.
		Do ("send VictoryMenu OnNextButtonClick", "wait 1");
		Assert.Equal (3, GameManager.levelno);
		Assert.NotNull (Find ("Level-3(Clone)"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void VictoryMenuReplaysAndLeavesForTheMenuAfterLevelThirty ()
	{
		// A replay reloads level 30. Next after level 30 leaves for the main menu with levelno
		// still 30.
		PlayLevel (30);
		Do ("touch Ball Goal", "wait 4.1", "send VictoryMenu OnReplayButtonClick", "wait 1");
		Assert.Null (Find ("VictoryMenu(Clone)"));
		Assert.NotNull (Find ("Level-30(Clone)"));
		// The replay plays the cutscene again, so it is skipped and play pressed before the next
		// goal.
		Do ("send CutSceneHud SkipClick", "send HudManager OnPlayClick", "touch Ball Goal", "wait 4.1", "send VictoryMenu OnNextButtonClick", "wait 1");
		Assert.Equal (30, GameManager.levelno);
		Assert.NotNull (Find ("MainMenu"));
		Assert.Null (Find ("Level-30(Clone)"));
		PlayLevel (4);
		// The victory menu's play button also leaves for the main menu, with level 4 recorded as
		// complete.
		Do ("touch Ball Goal", "wait 4.1", "send VictoryMenu OnPlayButtonClick", "wait 1");
		Assert.NotNull (Find ("MainMenu"));
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelComplete4", 0));
		Assert.Empty (EngineHost.errors);
	}
}
