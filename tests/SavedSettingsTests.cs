using UnityEngine;
using Xunit;

// Each flag, counter and value is saved in PlayerPrefs and read back with its default.
public class SavedSettingsTests : GameTest
{
	[Fact]
	public void EachSettingReadsItsDefaultThenWhatWasSaved ()
	{
		Assert.True (ControllerScript.isFacebookSharingEnabled ());
		Assert.True (ControllerScript.isEveryPlayOnOffEnabled ());
		Assert.False (ControllerScript.isAutoReplayEnabled ());
		Assert.True (ControllerScript.isRadarOn ());
		Assert.True (ControllerScript.isSoundOn ());
		Assert.False (ControllerScript.hasUserRatedApp ());
		Assert.False (ControllerScript.hasUserViewedTutorial ());
		Assert.Equal (3, ControllerScript.getGamePlayTimeFactor ());
		Assert.Equal (100, ControllerScript.getcoins ());
		Assert.Equal (200, GameConstants.getCoins ());
		Assert.False (GameConstants.hasTutorialPlayed ("jump"));
		Assert.Equal (string.Empty, GameConstants.getPlayerName ());
		Assert.Equal (1, GameConstants.getPlayerAge ());
		Assert.Equal (0, ControllerScript.totalNumberOfMatchesPlayed ());
		Assert.True (AdConstants.shoudDisplayAds ());

		ControllerScript.toggleFacebookSharingOnOff (0);
		ControllerScript.EveryPlayOnOff (0);
		ControllerScript.AutoReplayOnOff (1);
		ControllerScript.toggleRadarOnOff (false);
		ControllerScript.toggleSoundOnOff (false);
		ControllerScript.userHasRatedApp ();
		ControllerScript.userHasViewedTutorial ();
		ControllerScript.setGamePlayTimeFactor (5);
		ControllerScript.updateCoins (42);
		GameConstants.updateCoins (7);
		GameConstants.unlockTutorial ("jump");
		GameConstants.mySelectedTeam = "Japan";
		GameConstants.saveMySelectedTeam ();
		GameConstants.mySelectedTeam = string.Empty;
		GameConstants.loadMySelectedTeam ();
		ControllerScript.recordAMatchComplete ();
		ControllerScript.recordAMatchComplete ();
		ControllerScript.recordAMatchWon ();

		Assert.False (ControllerScript.isFacebookSharingEnabled ());
		Assert.False (ControllerScript.isEveryPlayOn ());
		Assert.True (ControllerScript.isAutoReplayEnabled ());
		Assert.False (ControllerScript.isRadarOn ());
		Assert.False (ControllerScript.isSoundOn ());
		Assert.True (ControllerScript.hasUserRatedApp ());
		Assert.True (ControllerScript.hasUserViewedTutorial ());
		Assert.Equal (5, ControllerScript.getGamePlayTimeFactor ());
		Assert.Equal (42, ControllerScript.getcoins ());
		Assert.Equal (7, GameConstants.getCoins ());
		Assert.True (GameConstants.hasTutorialPlayed ("jump"));
		Assert.Equal ("Japan", GameConstants.mySelectedTeam);
		Assert.Equal (2, ControllerScript.totalNumberOfMatchesPlayed ());
		Assert.Equal (1, ControllerScript.totalNumberOfMatchesWon ());
		Assert.Equal (19, ControllerScript.getArrayOfTeams ().Length);

		GameConstants.disableAds ();
		Assert.False (GameConstants.shoudDisplayAds ());
		Assert.False (AdConstants.shoudDisplayAds ());
	}
}
