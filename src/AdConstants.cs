/*
 * Holds the ad configuration and runtime flags as static fields, shared by AdManager and
 * AdController without any instance. Each game state has one string per ad network that holds a
 * priority slot number. AdManager parses that number and compares it with adPriorityNumber while
 * it walks slots 0 to 7. The fields showAd, adPriorityNumber and adGlobalPriority carry state
 * between those calls. The on/off choice for ads is kept in PlayerPrefs, not in a field.
 */
using UnityEngine;

public class AdConstants {
  public static string admobBannerUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";

	public static string admobUnitID = string.Empty;
	public static string vungleAppID = string.Empty;
	public static string adColonyAddID = string.Empty;
	public static string adColonyVideoZoneId = string.Empty;
	public static string adColonyRewardedZoneId = string.Empty;
	public static string unityAppID = string.Empty;
	public static string unityVideoZone = string.Empty;
	public static string unityRewardedZone = string.Empty;
	public static string facebookBannerID = string.Empty;
	public static string facebookInterstitalID = string.Empty;
	public static string facebookNativeAdID = string.Empty;
	/// <summary>
	/// Callers such as AdUIHandling set this before calling AdManager.ChangeState, which reads it
	/// to pick the group of slot strings to walk.
	/// </summary>
	public  static States currentState;
	public static int testCoins = 10;	// for test
	public static string packageName = string.Empty;
	public static string configFileUrl = string.Empty;

	public static float timeToDelayAds = 15f;
	public static int moreGamesPreferenceItem = 1;	// 1 opens developerAccountLink, 2 opens promotedGameLink, 3 shows an admob ad
	/// <summary>
	/// Start slot for the rotating game-over order, used when onGameoverIsGlobalPriorityOn is 1.
	/// ChangeState adds one per game over and resets 8 to 0, so 7 becomes 0 on the next game over.
	/// </summary>
	public static int adGlobalPriority = 0;
	public static int adAfterPlay = 0;
	public static float timeWhenLastAdShowed = 0;	// this is the time stamp when ads were showd so that we don't call ads continuously

	/// <summary>
	/// A '+'-separated list of rewarded network numbers that AdController.ShowRewardedVideo walks
	/// in order. Empty entries are skipped and the others must parse as int; for example "2+1"
	/// tries 2 and then 1 while showAd stays true.
	/// </summary>
	public static string rewardVideoPref = string.Empty;
	public static string promotedGameLink = string.Empty;
	public static string developerAccountLink = string.Empty;	// the link to other apps
	/// <summary>
	/// The slot that ChangeState is walking at the moment. The per-state methods read it instead of
	/// taking a parameter, so it only has meaning during a ChangeState pass.
	/// </summary>
	public static int adPriorityNumber = 0;
	/// <summary>
	/// Set true at the start of each ChangeState or rewarded pass and checked before every
	/// non-banner ad, so clearing it mid-pass stops the later networks and slots from showing.
	/// Banner handling ignores it.
	/// </summary>
	public static bool showAd = false;
	public static bool isfirstTime = true;
	public static bool isRewardedAd = false;
	public static bool sawRewardedAd = false;	// if the user closed the ad from middle then we need to know that, so that we can give reward 
	public static bool shouldBannerAdDisplay = false;

	/// <summary>
	/// For each state, empty means skip; any other value is int.Parsed and acts when it equals the
	/// slot being walked. For the banner entry, slot 0 hides the banner and any other slot shows
	/// it.
	/// </summary>
	public static string onBecomeActiveBanner = string.Empty;
	public static string onBecomeActiveAdmobVideo = string.Empty;
	public static string onBecomeActiveFacebookAd = string.Empty;
	public static string onBecomeActiveAdColonyVideo = string.Empty;
	public static string onBecomeActiveUnityVideo = string.Empty;
	public static string onBecomeActiveVungleVideo = string.Empty;
  public static string onBecomeActiveApplovinVideo = string.Empty;
	public static float onBecomeActiveShowAfterCount = 0f;

  // mainmenu
	public static string onMainMenuBanner = string.Empty;
	public static string onMainMenuAdmobVideo = string.Empty;
	public static string onMainMenuFacebookAd = string.Empty;
	public static string onMainMenuAdColonyVideo = string.Empty;
	public static string onMainMenuUnityVideo = string.Empty;
	public static string onMainMenuVungleVideo = string.Empty;
	public static string onMainMenuApplovinVideo = string.Empty;
	public static float onMainMenuShowAfterCount = 0;
  public static string onPlayingBanner = string.Empty;
	public static string onPlayingAdmobVideo = string.Empty;
	public static string onPlayingFacebookAd = string.Empty;
	public static string onPlayingAdColonyVideo = string.Empty;
	public static string onPlayingUnityVideo = string.Empty;
	public static string onPlayingVungleVideo = string.Empty;
  public static string onPlayingApplovinVideo = string.Empty;
	public static float onPlayingShowAfterCount = 0f;
	public static float fOnPlayingShowAfterCount = 0f;

  // onpause
	public static string onPauseBanner = string.Empty;
	public static string onPauseAdmobVideo = string.Empty;
	public static string onPauseFacebookAd = string.Empty;
	public static string onPauseAdColonyVideo = string.Empty;
	public static string onPauseUnityVideo = string.Empty;
	public static string onPauseVungleVideo = string.Empty;
  public static string onPauseApplovinVideo = string.Empty;
	public static float onPauseShowAfterCount = 0f;
  // halfsummarymenu
	public static string onHalfSummaryMenuBanner = string.Empty;
	public static string onHalfSummaryMenuAdmobVideo = string.Empty;
	public static string onHalfSummaryMenuFacebookAd = string.Empty;
	public static string onHalfSummaryMenuAdColonyVideo = string.Empty;
	public static string onHalfSummaryMenuUnityVideo = string.Empty;
	public static string onHalfSummaryMenuVungleVideo = string.Empty;
  public static string onHalfSummaryMenuApplovinVideo = string.Empty;
	public static float onHalfSummaryMenuShowAfterCount = 0f;
  //ongameover
	public static string onGameoverBanner = string.Empty;
	public static string onGameoverAdmobVideo = string.Empty;
	public static string onGameoverFacebookAd = string.Empty;
	public static string onGameoverAdColonyVideo = string.Empty;
	public static string onGameoverUnityVideo = string.Empty;
	public static string onGameoverVungleVideo = string.Empty;
  public static string onGameoverApplovinVideo = string.Empty;
	public static float onGameoverShowAfterCount = 0f;
	/// <summary>
	/// 1 switches game-over handling to the rotating order that starts at adGlobalPriority; any
	/// other value walks slots 0 to 7 in plain order.
	/// </summary>
	public static int onGameoverIsGlobalPriorityOn = 0;
	public static int shouldBannerShowInMatch = 0;



	/// <summary>
	/// Ads are on unless ADS_KEY holds something other than 1. The default of 1 means a fresh
	/// install shows ads until disableAds runs.
	/// </summary>
	public static bool shoudDisplayAds (){
     return PlayerPrefs.GetInt("ADS_KEY" , 1) == 1;
   }

   /// <summary>
   /// Stores 0 and saves at once so the choice survives a restart; nothing here sets it back to 1.
   /// </summary>
   public static void disableAds () {
     PlayerPrefs.SetInt("ADS_KEY", 0);
     PlayerPrefs.Save();
   }


	/// <summary>
	/// Explicit int values. ChangeState acts only on OnMoreGames, OnBecomeActive, OnGameOver,
	/// OnHalfSummaryMenu, OnPause, OnPlaying and OnMainMenu, so Default and OnHalfTime pass through
	/// it without any ad.
	/// </summary>
	public enum States{
		OnGameOver = 0,
		OnPlaying = 1,
		OnBecomeActive = 2,
		OnPause = 3,
		OnMainMenu = 4,
		OnMoreGames = 5,
		OnHalfSummaryMenu = 6,
		Default = 7,
		OnHalfTime = 8
	}
}
