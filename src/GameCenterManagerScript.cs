/*
 * Bridges to native leaderboard and achievement functions linked into the app binary through
 * DllImport with __Internal. The local player is authenticated when this component starts, and the
 * static wrappers can then be called from anywhere, as ControllerScript does for scores and
 * leaderboard display.
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class GameCenterManagerScript : MonoBehaviour {


	/// <summary>
	/// __Internal resolves these symbols from the statically linked app itself, so the calls work
	/// only in builds that include the native code.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void _authenticateLocalPlayer();

	[DllImport ("__Internal")]
	private static extern void _submitScoreToLeaderBoard (string leaderboard_id, int score);

	[DllImport ("__Internal")]
	private static extern void _unlockAchievement (string achievement_id);
		
	[DllImport ("__Internal")]
	private static extern void _displayAchievements ();
	
	[DllImport ("__Internal")]
	private static extern void _displayLeaderBoard (string leaderBoard_id);
	// Use this for initialization
	void Awake () {
	
	}

	void Start () {
		_authenticateLocalPlayer();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public static void SubmitScoreToLeaderBoard (string leaderboard_id, int score){
		Debug.Log ("SubmitScoreToLeaderBoard");
		_submitScoreToLeaderBoard(leaderboard_id, score);
	}
	
	public static void UnlockAchievement (string achievement_id){
		_unlockAchievement(achievement_id);
	}

	public static void DisplayLeaderBoard(string id)
	{
		Debug.Log ("DisplayLeaderBoard");
		_displayLeaderBoard(id);
	}
	public static void DisplayAchievements()
	{
		_displayAchievements();
	}		
}
