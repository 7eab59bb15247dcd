/*
 * Starts Example.dll from the test output folder as a child dotnet process and types four commands
 * into its standard input. The commands open the leaderboard from the main menu, submit a score,
 * unlock an achievement and list achievements. The test then checks the Game Center lines on the
 * child's standard output, including the authentication that happens along the way.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The Game Center calls reach the native stand-in, which prints from native code, so the
// example runs as a process.
public class GameCenterTests
{
	[Fact]
	public void LeaderboardScoreAndAchievementReachGameCenter ()
	{
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", "Example.dll") {
			WorkingDirectory = AppContext.BaseDirectory,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true
		};
		using Process example = Process.Start (start);
		example.StandardInput.Write ("send MainMenu LeaderboardButtonClicked\n"
			+ "call ControllerScript.submitScoreToLeaderBoard 42 weekly\n"
			+ "call GameCenterManagerScript.UnlockAchievement first_goal\n"
			+ "call GameCenterManagerScript.DisplayAchievements\n");
		// Closing input marks the end of the commands, so an example that reads until end of input
		// can finish instead of waiting.
		example.StandardInput.Close ();
		// Standard error is drained in the background. A full error pipe then cannot block the
		// child while standard output is read synchronously to the end.
		example.StandardError.ReadToEndAsync ();
		string printed = example.StandardOutput.ReadToEnd ();
		example.WaitForExit ();

		Assert.Contains ("Game Center: local player authenticated", printed);
		Assert.Contains ("Game Center: leaderboard " + GameConstants.leaderBoardKey + " shown", printed);
		Assert.Contains ("Game Center: score 42 submitted to leaderboard weekly", printed);
		Assert.Contains ("Game Center: achievement first_goal unlocked", printed);
		Assert.Contains ("Game Center: achievements shown", printed);
	}
}
