/*
 * Static game settings and PlayerPrefs-backed values: the ad flag, tutorial flags, coin count and
 * the selected team. The class is not a MonoBehaviour, so its members are used only statically.
 */
using UnityEngine;

public class GameConstants {

	public static int TOTAL_NUMBER_OF_TEAMS = 5;
    public static string androidRateUsURL = string.Empty;
	
	void Start() {
	
	}

	public static bool shoudDisplayAds() {
		return PlayerPrefs.GetInt ("ADS_KEY", 1) == 1;
	}

	public static void disableAds() {
		PlayerPrefs.SetInt ("ADS_KEY", 0);
		PlayerPrefs.Save ();
	}

	public static string leaderBoardKey = "YOUR_LEADERBOARD_ID";
	public static bool isEveryPlayVideoSupported;
	public static string ratepopubUrl = "https://play.google.com/store/apps/details?id=com.example.soccertraining";
	public static float playerRunningSpeed = 7.0f;

	/// <summary>
	/// The tutorial type string is itself the PlayerPrefs key, so each distinct name is its own
	/// flag, defaulting to not played.
	/// </summary>
	public static bool hasTutorialPlayed(string tutorialType) {
		return PlayerPrefs.GetInt (tutorialType, 0) == 1;
	}

	public static void unlockTutorial(string tutorialType) {
		PlayerPrefs.SetInt (tutorialType, 1);
		PlayerPrefs.Save ();
	}

	public static void updateCoins(int coins) {
		PlayerPrefs.SetInt ("COINS_KEY", coins);
		PlayerPrefs.Save ();
	}
	
	public static int getCoins() {
		// Defaults to 200 under COINS_KEY, separate from ControllerScript's CurrentCoins count.
		return PlayerPrefs.GetInt ("COINS_KEY", 200);
	}

	public static int neededCoins;

	public static int MapLevelNo;
	public static int MapLevelStar;

	public static string mySelectedTeam = string.Empty;

	/// <summary>
	/// Unlike the other setters this does not call PlayerPrefs.Save, so the value reaches disk when
	/// Unity next saves preferences, for example on quit.
	/// </summary>
	public static void saveMySelectedTeam() {
		PlayerPrefs.SetString ("mySelectedTeam", mySelectedTeam);
	}

	public static void loadMySelectedTeam() {
		mySelectedTeam = PlayerPrefs.GetString("mySelectedTeam", string.Empty);
	}

	public static string getPlayerName() {
		return PlayerPrefs.GetString ("playerName", string.Empty);
	}

	public static int getPlayerAge() {
		return PlayerPrefs.GetInt("playerAge", 1);
	}

}
