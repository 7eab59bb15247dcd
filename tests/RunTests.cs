/*
 * Plays levels and measures the runner through Pos, On and Speed. On reads an animator flag on a
 * named object. Speed samples z over 0.5 s of game time, giving units per second. The tests cover
 * loading with the cutscene and HUD, the speed phases up to the kick, lane changes, jumps, slides
 * and sprint, and the lane-swapping trigger and moving opponent. They also cover the level-1
 * tutorial prompts, coins, the cutscene camera, goal effects and the clean-up ray.
 */
using UnityEngine;
using Xunit;

// Play a level, control the runner, the level-1 tutorial, coins, effects and cameras.
public class RunTests : GameTest
{
	static Vector3 Pos { get { return Find ("Player").transform.position; } }
	static bool On (string flag, string name = "Player") { return Find (name).GetComponent<Animator> ().GetBool (flag); }

	// The runner's speed over the next half second.
	float Speed ()
	{
		float z = Pos.z;
		Do ("wait 0.5");
		// Speed itself advances 0.5 s, so later waits count from after the sample.
		return (Pos.z - z) / 0.5f;
	}

	/// <summary>
	/// The tutorial slows time to 0.1 for lane prompts and stops it at 0 for the slide and jump
	/// prompts.
	/// </summary>
	void Prompt (string dialog, float timeScale)
	{
		Assert.NotNull (Find (dialog));
		Assert.Equal (timeScale, Time.timeScale);
	}

	[Fact]
	public void PlayLevelShowsCutsceneThenHudAndRuns ()
	{
		Do ("set GameManager.levelno 2", "call ControllerScript.LoadGamePlayScene", "wait 1");
		Assert.NotNull (Find ("Level-2(Clone)"));
		Assert.Contains ("Sound: GameManager plays game music", output.ToString ());
		Assert.Contains ("Cutscene: plays", output.ToString ());
		// No HUD appears while the cutscene plays.
		Assert.Null (Find ("Hud"));
		Do ("send CutSceneHud SkipClick", "wait 1");
		Assert.Null (Find ("CutSceneCamera"));
		HudManager hud = Find ("HudManager").GetComponent<HudManager> ();
		Assert.Equal ("Level: 2", hud.levelNumber.text);
		Assert.Equal ("100", hud.coins.text);
		// The runner waits on the start line at z -7 until play is pressed.
		Assert.Equal (-7f, Pos.z);
		Do ("send HudManager OnPlayClick", "wait 2");
		Assert.True (Pos.z > -2);
		Assert.True (hud.progressbar.value > 0.1f);
		Assert.Equal ("FPS = 60.00", Text ("FPSLabel"));
		// The main camera follows 8 units behind, compared to three decimals.
		Assert.Equal (Pos.z - 8, Find ("Main Camera").transform.position.z, 3);
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void RunSpeedsUpByPhaseAndStopsAtTheKick ()
	{
		PlayLevel (2);
		// Timeline after PlayLevel: the first sample gives 4 / 1.5 ≈ 2.67. After 3.5 s more it
		// gives 4, with NormalRun. After another 2 s it gives 5.4, with FastRun. Four seconds
		// later the runner stands still near z 26.7 with Kick set.
		Assert.Equal (4 / 1.5f, Speed (), 2);
		Assert.True (On ("Run"));
		Do ("wait 3.5");
		Assert.Equal (4f, Speed (), 2);
		Assert.True (On ("NormalRun"));
		Do ("wait 2");
		Assert.Equal (5.4f, Speed (), 2);
		Assert.True (On ("FastRun"));
		Do ("wait 4");
		Assert.InRange (Pos.z, 26.7f, 26.8f);
		Assert.Equal (0f, Speed ());
		Assert.True (On ("Kick"));
	}

	[Fact]
	public void SwipesAndKeysChangeLaneJumpAndSlide ()
	{
		PlayLevel (2);
		// Lanes are 1.2 apart and the camera follows x. The second swipe left at the left lane
		// stays there, so a single right arrow returns to 0.
		Do ("swipe left", "wait 0.2");
		Assert.Equal (Player_States.Left, PlayerRunScript.Current);
		Assert.Equal (-1.2, Pos.x, 3);
		Assert.Equal (-1.2, Find ("Main Camera").transform.position.x, 3);
		Do ("swipe left", "wait 0.2", "key RightArrow", "wait 0.2");
		Assert.Equal (0, Pos.x, 3);
		Do ("swipe right", "wait 0.2", "swipe right", "wait 0.2");
		Assert.Equal (Player_States.Right, PlayerRunScript.P_states);
		Assert.Equal (1.2, Pos.x, 3);
		Do ("key LeftArrow", "wait 0.2");
		Assert.Equal (Player_States.Center, PlayerRunScript.P_states);
		Do ("swipe up");
		Assert.True (On ("Jump"));
		Assert.Contains ("Sound: Player plays jump once", output.ToString ());
		// The jump flag clears within 0.8 s and the slide flag within 0.9 s. The arrow keys do
		// what the swipes do.
		Do ("wait 0.8");
		Assert.False (On ("Jump"));
		Do ("key UpArrow");
		Assert.True (On ("Jump"));
		Do ("swipe down");
		Assert.True (On ("Slide"));
		Do ("wait 0.9");
		Assert.False (On ("Slide"));
		Do ("key DownArrow");
		Assert.True (On ("Slide"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void SprintRunsFasterOnlyInTheFirstHalf ()
	{
		PlayLevel (2);
		Do ("send HudManager OnSprintButtonPressed");
		// Sprint multiplies the first phase speed by 2.5, giving about 6.67. By z 7 the runner is
		// back to 4.
		Assert.Equal (4 / 1.5f * 2.5f, Speed (), 2);
		Assert.True (On ("FastRun"));
		Do ("wait 1.5");
		Assert.True (Pos.z > 7);
		Assert.Equal (4f, Speed (), 2);
	}

	[Fact]
	public void TriggerSwapsLaneAndOpponentRunsAtTheRunner ()
	{
		PlayLevel (2);
		// A trigger reached from the right lane swaps to the left, with Previous keeping Right. A
		// second trigger swaps back.
		Do ("swipe right", "wait 0.2", "touch Hips Trigger");
		Assert.Equal (Player_States.Left, PlayerRunScript.P_states);
		Assert.Equal (Player_States.Right, PlayerRunScript.Previous);
		Assert.Equal (Player_States.Left, PlayerRunScript.Current);
		Do ("touch Hips Trigger");
		Assert.Equal (Player_States.Right, PlayerRunScript.Current);
		Assert.Equal (Player_States.Left, PlayerRunScript.Previous);
		Transform opponent = Find ("HurdleMovingPlayer").transform;
		// The opponent waits at z 16, runs toward the runner, and stops with Death once a foot
		// touches it.
		Assert.Equal (16f, opponent.position.z);
		Do ("wait 5");
		Assert.True (opponent.position.z < 15);
		Assert.True (On ("Run", "HurdleMovingPlayer"));
		Do ("touch LeftFoot HurdleMovingPlayer");
		float z = opponent.position.z;
		Do ("wait 0.5");
		Assert.Equal (z, opponent.position.z);
		Assert.True (On ("Death", "HurdleMovingPlayer"));
	}

	[Fact]
	public void TutorialPromptsEachMoveAndTheSwipeDoesIt ()
	{
		PlayLevel (1);
		Do ("wait 3.2");
		// Level-1 timeline: at 3.2 s the move-left prompt appears at time scale 0.1. 2 s after the
		// swipe the move-right prompt appears. 0.6 s after that swipe the slide prompt stops time,
		// so z is unchanged over a 1 s wait.
		Prompt ("MoveLeftDialog", 0.1f);
		Do ("swipe left", "wait 0.2");
		Assert.Null (Find ("MoveLeftDialog"));
		Assert.Equal (Player_States.Left, PlayerRunScript.P_states);
		Do ("wait 2");
		Prompt ("MoveRightDialog", 0.1f);
		Do ("swipe right", "wait 0.6");
		Assert.Equal (Player_States.Center, PlayerRunScript.P_states);
		Prompt ("SlideDialog", 0f);
		float z = Pos.z;
		Do ("wait 1");
		Assert.Equal (z, Pos.z);
		Do ("swipe down");
		Assert.True (On ("Slide"));
		Assert.Null (Find ("SlideDialog"));
		Do ("wait 1.5");
		Prompt ("JumpDialog", 0f);
		Do ("swipe up");
		Assert.True (On ("Jump"));
		Assert.Null (Find ("JumpDialog"));
		Assert.Equal (1f, Time.timeScale);
		// The raycaster exists in the tutorial level only, since level 2 has none.
		Assert.NotNull (Find ("Raycaster"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void TutorialIgnoresSwipesItDidNotAskForAndRunsSlowly ()
	{
		PlayLevel (1);
		// A swipe before any prompt is ignored, so x stays 0. During the move-left prompt, swipes
		// other than left are ignored too.
		Do ("swipe right", "wait 0.2");
		Assert.Equal (0f, Pos.x);
		Do ("wait 3", "swipe up", "swipe right");
		Prompt ("MoveLeftDialog", 0.1f);
		Assert.False (On ("Jump"));
		Assert.Equal (Player_States.Center, PlayerRunScript.P_states);
		// 0.4 / 1.5 is the first-phase speed 4 / 1.5 scaled by the prompt's time scale of 0.1.
		Assert.Equal (0.4f / 1.5f, Speed (), 2);
	}

	[Fact]
	public void RaycasterSwitchesOffOutsideTheTutorial ()
	{
		PlayLevel (2);
		Assert.Null (Find ("Raycaster"));
		Do ("wait 4");
		// Level 2 shows no prompt by 4 s, time is unscaled and the runner is past z 3.
		Assert.True (Pos.z > 3);
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (Find ("MoveLeftDialog"));
	}

	[Fact]
	public void CoinsCountForTheHipsAndFlyOff ()
	{
		PlayLevel (2);
		// The hips collect a coin, which then flies off toward negative x.
		Do ("touch Hips Coin", "wait 0.25");
		Assert.Equal (1, GameManager.coin);
		Assert.Equal ("101", Find ("HudManager").GetComponent<HudManager> ().coins.text);
		Assert.True (Find ("Coin").transform.position.x < 0);
		Do ("wait 0.3", "touch LeftFoot Coin");
		Assert.Equal (2, EngineHost.objects.FindAll (go => go.name == "Coin").Count);
		// A foot touch does not collect, so the count stays 1.
		Assert.Equal (1, GameManager.coin);
		Do ("touch Hips Coin");
		Assert.Equal ("102", Find ("HudManager").GetComponent<HudManager> ().coins.text);
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void FollowCameraTracksRunnerAndEffectsVanish ()
	{
		Do ("set GameManager.levelno 2", "call ControllerScript.LoadGamePlayScene", "wait 3");
		Transform camera = Find ("CutSceneCamera").transform;
		// The cutscene camera sits 10 behind and 5 above the runner. Its forward vector minus the
		// unit vector toward the runner is near zero, so it looks at the runner.
		Assert.Equal (Pos.z - 10, camera.position.z, 3);
		Assert.Equal (Pos.y + 5, camera.position.y, 1);
		Vector3 look = camera.rotation * Vector3.forward - (Pos - camera.position).normalized;
		Assert.True (look.magnitude < 0.001f);
		// The goal effects last about 3 s: present at 2.9 s and gone by 3.1 s.
		Do ("send CutSceneHud SkipClick", "touch Ball Goal", "wait 2.9");
		Assert.NotNull (Find ("GoalHit(Clone)"));
		Assert.NotNull (Find ("Rain Effect(Clone)"));
		Do ("wait 0.2");
		Assert.Null (Find ("GoalHit(Clone)"));
		Assert.Null (Find ("Rain Effect(Clone)"));
	}

	// A box of the owner's 6.5 units behind the camera, on the clean-up ray.
	static GameObject Behind (string owner)
	{
		GameObject box = new GameObject ("Box");
		box.AddComponent<BoxCollider> ();
		// The box is placed 7 units behind the ray's position and parented to the owner so it
		// moves with it.
		box.transform.position = Find ("CleanupRay").transform.position - new Vector3 (0, 0, 7);
		box.transform.parent = Find (owner).transform;
		return box;
	}

	[Fact]
	public void CleanupRayRemovesWhatIsLeftFarBehind ()
	{
		PlayLevel (2);
		foreach (string owner in new[] { "Main Camera", "Player" }) {
			GameObject box = Behind (owner);
			Do ("wait 0.2");
			// Unity's overloaded == makes a destroyed object equal null. A box parented to the
			// camera or the player survives, and is removed by hand before the next owner.
			Assert.False (box == null);
			Object.Destroy (box);
		}
		// HurdleFence is still present at 6.6 s and gone a second later, while HurdleS is still
		// present at that point.
		Do ("wait 6.6");
		Assert.NotNull (Find ("HurdleFence"));
		Do ("wait 1");
		Assert.Null (Find ("HurdleFence"));
		Assert.NotNull (Find ("HurdleS"));
		Assert.Empty (EngineHost.errors);
	}
}
