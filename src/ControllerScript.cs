/*
 * Holds match state shared across scenes in static fields and wraps PlayerPrefs for persistent
 * settings, counters and coins. Boolean getters compare a stored int with 1 under their own
 * defaults, and each setter here writes its key and calls PlayerPrefs.Save at once. Scene changes
 * go through the two load methods, and leaderboard calls are forwarded to GameCenterManagerScript.
 * Every member is static, so any scene can use them without an instance.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour {

	public enum DifficultyState {
		EASY,
		NORMAL,
		HARD
	}

	/// <summary>
	/// Static match state lasts for the whole app session and survives scene loads, since static
	/// fields are not reset when a scene unloads.
	/// </summary>
	public static string winningTeam;
	public static bool matchDraw;
	public static bool isTorunament;
	public static bool isRatesUS;
	public static bool isGameEnd;

	public static float smallDist;
	public static float mediumDist;
	public static float largeDist;
	public static float xlargeDist;

    public static DifficultyState difficultyState;

	public static string team1 =  string.Empty;
	public static string team2 =  string.Empty;
	public static string tournamentPlaayingTeam = string.Empty;

	public static int rateCount = 1;
	public static int COINS_REQUIRED_TO_SKIP = 120;
    public static bool sprintEnabled;

	public static bool playerKickEnabled;
 public static bool playerPassEnabled;

 public static bool playerForceSnatchEnabled;

 public static bool playerGoldenShoeEnabled;

	public static void  LoadMenuScene() {
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// The loading menu is spawned before the asynchronous load starts so it is on screen while
	/// SoccerMatch loads; the method returns without waiting for the load.
	/// </summary>
	public static void LoadGamePlayScene() {
		Instantiate (Resources.Load("Menus/LoadingMenu"));
		Application.LoadLevelAsync ("SoccerMatch");

	}

	/// <summary>
	/// Builds a new 19-entry array on each call, so a caller can reorder or edit its copy without
	/// affecting other callers.
	/// </summary>
	public static string[] getArrayOfTeams() {
		string[] countries = new string[]   {"England", "Brazil", "Canada", "China", "Russia", "Germany", "India", "Italy",
			"Japan", "South Korea", "North Korea", "Mexico", "Pakistan", "France", "Spain", "Thailand", "Turkey", "USA", "Poland"};

		return countries;

	}

	/// <summary>
	/// Defaults to on when the key was never written. Any stored value other than 1 reads as off,
	/// so passing 2 to the matching setter disables the option.
	/// </summary>
	public static bool isFacebookSharingEnabled() {
		return PlayerPrefs.GetInt("FacebookSharing", 1) == 1;
	}

	public static void toggleFacebookSharingOnOff(int flag) {
		PlayerPrefs.SetInt ("FacebookSharing", flag);
		PlayerPrefs.Save ();
	}

	public static bool isEveryPlayOnOffEnabled() {
		return PlayerPrefs.GetInt("EveryPlay", 1) == 1;
	}

	public static void EveryPlayOnOff(int flag) {
		PlayerPrefs.SetInt ("EveryPlay", flag);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Unlike the flags above it, auto replay defaults to off.
	/// </summary>
	public static bool isAutoReplayEnabled() {
		return PlayerPrefs.GetInt ("AutoReplay", 0) == 1;
	}

	public static void AutoReplayOnOff(int flag) {
		PlayerPrefs.SetInt("AutoReplay", flag);
		PlayerPrefs.Save ();
	}

	public static bool isRadarOn() {
		return 1 == PlayerPrefs.GetInt ("radarEnabled", 1);
	}

	public static void toggleRadarOnOff(bool shouldRadarEnabled) {
		if (shouldRadarEnabled) {
			PlayerPrefs.SetInt ("radarEnabled", 1);
		} else {
			PlayerPrefs.SetInt ("radarEnabled", 0);
		}
		PlayerPrefs.Save ();
	}

	public static bool isSoundOn() {
		return 1 == PlayerPrefs.GetInt ("soundEnabled", 1);
	}
	
	/// <summary>
	/// MenuManager.instance must exist, since both branches call it before the value is saved.
	/// </summary>
	public static void toggleSoundOnOff(bool shouldSoundEnabled) {
		if (shouldSoundEnabled) {
			PlayerPrefs.SetInt ("soundEnabled", 1);
            MenuManager.instance.playSound();
		} else {
			PlayerPrefs.SetInt ("soundEnabled", 0);
            MenuManager.instance.stopSound();
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Reads the same key and default as isEveryPlayOnOffEnabled.
	/// </summary>
	public static bool isEveryPlayOn() {
		return 1 == PlayerPrefs.GetInt ("EveryPlay", 1);
	}

	public static void userHasRatedApp() {
		PlayerPrefs.SetInt ("isRatesUS", 1);
		PlayerPrefs.Save ();
	}

	public static bool hasUserRatedApp() {
		return PlayerPrefs.GetInt ("isRatesUS", 0) == 1;
	}

	public static void userHasViewedTutorial() {
		PlayerPrefs.SetInt ("ViewedTutorial", 1);
		PlayerPrefs.Save ();
	}

	public static bool hasUserViewedTutorial() {
		return PlayerPrefs.GetInt ("ViewedTutorial", 0) == 1;
	}
	
	/// <summary>
	/// The argument order flips here: GameCenterManagerScript takes the key first and the score
	/// second.
	/// </summary>
	public static void submitScoreToLeaderBoard(int score, string leaderboard_key) {
		GameCenterManagerScript.SubmitScoreToLeaderBoard(leaderboard_key, score);
	}
	
	public static void displayLeaderBoard(string leaderboard_key) {
		GameCenterManagerScript.DisplayLeaderBoard(leaderboard_key);
	}

	public static int totalNumberOfMatchesPlayed() {
		return PlayerPrefs.GetInt ("MatchedPlayed", 0);
	}
	
	/// <summary>
	/// Read, increment, write; a first call with no stored key stores 1.
	/// </summary>
	public static void recordAMatchComplete() {
		int value = totalNumberOfMatchesPlayed();
		value++;
		PlayerPrefs.SetInt("MatchedPlayed", value);
		PlayerPrefs.Save();
	}
	
	public static int totalNumberOfMatchesWon() {
		return PlayerPrefs.GetInt ("MatchedWon", 0);
	}
	
	public static void recordAMatchWon() {
		int value = totalNumberOfMatchesWon();
		value++;
		PlayerPrefs.SetInt("MatchedWon", value);
		PlayerPrefs.Save();
	}

	public static string getSocialSharingMessage() {
		return "we win ";
	}


	public static void setGamePlayTimeFactor(int factor) {
		PlayerPrefs.SetInt ("GamePlayTimeCounter", factor);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Returns 3 until setGamePlayTimeFactor has stored a value.
	/// </summary>
	public static int getGamePlayTimeFactor() {
		return PlayerPrefs.GetInt ("GamePlayTimeCounter", 3);
	}

	public static int timeFactor = 1;

	public static void updateCoins(int coins) {
		PlayerPrefs.SetInt ("CurrentCoins", coins);
		PlayerPrefs.Save ();
	}
	
	/// <summary>
	/// Reads CurrentCoins with a default of 100; GameConstants keeps its own coin count under a
	/// different key and default.
	/// </summary>
	public static int getcoins() {
		return PlayerPrefs.GetInt ("CurrentCoins", 100);
	}

}
