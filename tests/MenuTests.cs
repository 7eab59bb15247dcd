/*
 * Plays the menus through typed commands and checks found objects, PlayerPrefs, AdConstants and
 * printed sound and URL lines. Tests that do not call Restart begin from the base class's empty
 * prefs, which open team selection first. Restart relaunches the game over chosen saved prefs. Out
 * trims the cumulative text, so EndsWith checks the latest line printed.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// Start the game, choose team and profile, settings, main menu buttons, pause.
public class MenuTests : GameTest
{
	// Starts the game again over these saved PlayerPrefs.
	void Restart (string team = "", string name = "", int sound = 1, int age = 1, int coins = 100)
	{
		// Only after the reset are the prefs written, so that Scenes.Start reads them as values
		// saved by an earlier run.
		EngineHost.Reset ();
		PlayerPrefs.SetString ("mySelectedTeam", team);
		PlayerPrefs.SetString ("playerName", name);
		PlayerPrefs.SetInt ("soundEnabled", sound);
		PlayerPrefs.SetInt ("playerAge", age);
		PlayerPrefs.SetInt ("CurrentCoins", coins);
		// Drops the text from the constructor's first start, so Out holds only the relaunch.
		output.GetStringBuilder ().Clear ();
		Scenes.Start ();
	}

	string Out { get { return output.ToString ().Trim (); } }
	static string SavedTeam () { return PlayerPrefs.GetString ("mySelectedTeam", ""); }
	/// <summary>
	/// Reads the toggles in Age1, Age2, Age3 order. A saved age of 3 should give false, false,
	/// true.
	/// </summary>
	static bool[] AgeToggles () { return new[] { "Age1", "Age2", "Age3" }.Select (a => Find (a).GetComponent<UIToggle> ().value).ToArray (); }

	[Fact]
	public void FirstStartPlaysMenuMusicShowsCoinsAndOpensTeamSelection ()
	{
		// Set to a different state first, so the OnMainMenu assertion proves the start changed it.
		AdConstants.currentState = AdConstants.States.OnPause;
		Restart ();
		Assert.Contains ("Sound: MenuManager(Clone) plays menu music (loop)", Out);
		Assert.Equal ("100", Text ("CoinsLabel"));
		Assert.Equal (AdConstants.States.OnMainMenu, AdConstants.currentState);
		Assert.NotNull (Find ("TeamSelectMenu(Clone)"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void SavedSoundOffAndTeamStartSilentAndSettingsShowThem ()
	{
		// Sound 0 and a saved team mean no menu music and no team selection, and the saved 250
		// coins are shown.
		Restart ("Germany", "Bob", sound: 0, coins: 250);
		Assert.DoesNotContain ("plays menu music", Out);
		Assert.Null (Find ("TeamSelectMenu(Clone)"));
		Assert.Equal ("250", Text ("CoinsLabel"));
		Do ("send MainMenu OnSettingButtonClick");
		Assert.Equal ("OFF", Sprite ("SoundButton"));
		Assert.Equal ("Germany", Sprite ("FlagButton"));
		Do ("send SettingMenu OnCrossButtonClick");
		Assert.Null (Find ("SettingMenu(Clone)"));
	}

	[Fact]
	public void NextSavesTypedNamePickedFlagAndAgeAndClosesHalfASecondLater ()
	{
		Transform flags = Find ("CountryWidget").transform;
		// Each child of CountryWidget is named after a team and shows that team's sprite, in
		// getArrayOfTeams order.
		Assert.Equal (ControllerScript.getArrayOfTeams ().Select (t => t + "/" + t), flags.Cast<Transform> ().Select (t => t.name + "/" + t.GetComponent<UISprite> ().spriteName));
		// The close button is missing on a first start, but present when team selection is opened
		// from settings.
		Assert.Null (Find ("CloseButton"));
		Do ("send TeamSelectMenu sliderFlagButtonClicked Brazil", "type NameLabel Alice", "send Age3 OnClick", "send TeamSelectMenu nextButtonClicked");
		Assert.Equal ("Brazil", Sprite ("TeamLogo"));
		Assert.Equal ("Brazil", Text ("TeamName"));
		Assert.Equal ("updated", Text ("Status"));
		Assert.Equal ("Alice", GameConstants.getPlayerName ());
		Assert.Equal ("Brazil", SavedTeam ());
		// The 0.4 s and 0.1 s waits bracket the half-second delay before the menu closes.
		Do ("wait 0.4");
		Assert.NotNull (Find ("TeamSelectMenu(Clone)"));
		Do ("wait 0.1");
		Assert.Null (Find ("TeamSelectMenu(Clone)"));
		Assert.Empty (EngineHost.errors);

		// Relaunching from the saved name, team and age brings the third age toggle back on.
		Restart (SavedTeam (), GameConstants.getPlayerName (), age: GameConstants.getPlayerAge ());
		Do ("send MainMenu OnSettingButtonClick", "send SettingMenu OnTeamSelectClick");
		Assert.Equal (new[] { false, false, true }, AgeToggles ());
	}

	[Fact]
	public void ArrowsWrapAroundTheTeamsAndAnEmptyNameIsSavedAsName ()
	{
		// Up from the starting team England gives Poland, and down returns to England.
		Do ("send TeamSelectMenu upArrowClicked");
		Assert.Equal ("Poland", Sprite ("TeamLogo"));
		Do ("send TeamSelectMenu downArrowClicked");
		Assert.Equal ("England", Sprite ("TeamLogo"));
		// A type command with no text empties the field, and the empty name is saved as "Name".
		Do ("send TeamSelectMenu upArrowClicked", "type NameLabel", "send TeamSelectMenu nextButtonClicked");
		Assert.Equal ("Name", GameConstants.getPlayerName ());
		Assert.Equal ("Poland", SavedTeam ());
	}

	[Fact]
	public void SavedProfileIsPrefilledAndCancelConfirmAndCloseLeaveTheMenu ()
	{
		Restart ("Germany", "Bob", age: 2);
		Do ("send MainMenu OnSettingButtonClick", "send SettingMenu OnTeamSelectClick");
		Assert.Equal ("Bob", Text ("NameLabel"));
		Assert.Equal (new[] { false, true, false }, AgeToggles ());
		Assert.Equal ("Germany", Sprite ("TeamLogo"));
		Assert.NotNull (Find ("CloseButton"));

		// Cancel discards the China pick, keeps Germany and returns to the main menu. Confirm, in
		// the next step, saves the pick.
		Do ("send TeamSelectMenu sliderFlagButtonClicked China", "send TeamSelectMenu AlertDialogCancelButtonClicked");
		Assert.Equal ("Germany", SavedTeam ());
		Assert.NotNull (Find ("MainMenu(Clone)"));
		Assert.Null (Find ("TeamSelectMenu(Clone)"));

		Do ("send MainMenu OnSettingButtonClick", "send SettingMenu OnTeamSelectClick",
			"send TeamSelectMenu sliderFlagButtonClicked China", "send TeamSelectMenu AlertDialogConfirmButtonClicked");
		Assert.Equal ("China", SavedTeam ());
		Assert.Null (Find ("TeamSelectMenu(Clone)"));

		// Close goes back to settings, not to the main menu.
		Do ("send MainMenu OnSettingButtonClick", "send SettingMenu OnTeamSelectClick", "send TeamSelectMenu OncloseButtonClick");
		Assert.NotNull (Find ("SettingMenu(Clone)"));
		Assert.Null (Find ("TeamSelectMenu(Clone)"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void SettingsSwitchSoundFlipReplayShowTheFlagAndOpenTeamSelection ()
	{
		// The 1 s wait passes the half-second close, so the main menu is reachable.
		Do ("send TeamSelectMenu sliderFlagButtonClicked Brazil", "send TeamSelectMenu nextButtonClicked", "wait 1", "send MainMenu OnSettingButtonClick");
		Assert.Equal ("Brazil", Sprite ("FlagButton"));
		Do ("send SettingMenu OnSoundButtonClick");
		Assert.Equal ("OFF", Sprite ("SoundButton"));
		Assert.False (ControllerScript.isSoundOn ());
		// The last printed line must be the stop, so switching off also stops the music at once.
		// Switching on restarts it.
		Assert.EndsWith ("Sound: MenuManager(Clone) stops", Out);
		Do ("send SettingMenu OnSoundButtonClick");
		Assert.Equal ("ON", Sprite ("SoundButton"));
		Assert.True (ControllerScript.isSoundOn ());
		Assert.EndsWith ("Sound: MenuManager(Clone) plays menu music (loop)", Out);
		Do ("send SettingMenu OnReplayButtonClick");
		Assert.Equal ("OFF", Sprite ("ReplayButton"));
		Do ("send SettingMenu OnTeamSelectClick");
		Assert.NotNull (Find ("TeamSelectMenu(Clone)"));
		Assert.Null (Find ("SettingMenu(Clone)"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void MainMenuRatesAndPlayOpensTheLevelMap ()
	{
		// Ok in the rate dialog opens the store address built from androidRateUsURL. The main
		// menu's own rate button opens ratepopubUrl after the dialog is closed.
		Do ("type NameLabel Alice", "send TeamSelectMenu nextButtonClicked", "wait 1", "send MainMenu OnRateButtonClick", "send RateUsDialog okClicked");
		Assert.EndsWith ("OpenURL: https://play.google.com" + GameConstants.androidRateUsURL, Out);
		Do ("send RateUsDialog exitButtonClicked", "send MainMenu RateUsButtonClicked");
		Assert.Null (Find ("RateUsDialog(Clone)"));
		Assert.EndsWith ("OpenURL: " + GameConstants.ratepopubUrl, Out);
		Do ("send MainMenu OnPlayButtonClick");
		Assert.NotNull (Find ("MapMenu(Clone)"));
		Assert.Null (Find ("MainMenu"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void MoreGamesClearAllAndEscape ()
	{
		// developerAccountLink is static and outlives the test, so finally clears it even when an
		// assertion fails.
		try {
			Restart ("Brazil", "Alice");
			// Ads are disabled before clearAll, so shoudDisplayAds being true afterwards shows
			// that clearAll also resets that setting.
			Do ("set AdConstants.developerAccountLink http://developer", "call GameConstants.disableAds", "send MainMenu moreGamesButtonClicked");
			Assert.EndsWith ("OpenURL: http://developer", Out);
			Assert.Equal (AdConstants.States.OnMoreGames, AdConstants.currentState);
			Do ("send MainMenu clearAll");
			Assert.Equal ("", GameConstants.getPlayerName ());
			Assert.Equal ("", SavedTeam ());
			Assert.True (GameConstants.shoudDisplayAds ());
			// Escape quits, and the engine host records it in quit.
			Do ("key Escape");
			Assert.EndsWith ("Application quit", Out);
			Assert.True (EngineHost.quit);
		} finally {
			AdConstants.developerAccountLink = string.Empty;
		}
	}

	[Fact]
	public void PauseStopsTimeAndSettingsYesLeavesToTheMainMenu ()
	{
		Restart ("Brazil", "Alice");
		PlayLevel (2);
		Do ("send HudManager OnPauseClick");
		// Pausing stops game time.
		Assert.Equal (0f, Time.timeScale);
		Assert.NotNull (Find ("PausedMenu(Clone)"));
		Assert.Equal (AdConstants.States.OnPause, AdConstants.currentState);
		// The pause menu's settings button asks through AlertDialague. Yes leaves for the main
		// menu with time running again.
		Do ("send PausedMenu OnSettingButtonClick", "send AlertDialague OnYesClick", "wait 1");
		Assert.Equal (1f, Time.timeScale);
		Assert.NotNull (Find ("MainMenu"));
		Assert.Null (Find ("Player"));
		Assert.Empty (EngineHost.errors);
	}

	[Fact]
	public void PauseMenuFlipsSoundSpriteResumesAnswersNoAndReplays ()
	{
		Restart ("Brazil", "Alice");
		PlayLevel (2);
		Do ("send HudManager OnPauseClick", "send PausedMenu OnSoundButtonClick");
		Assert.Equal ("OFF", Sprite ("SoundButton"));
		// No closes only the dialog, and the game stays paused at time scale 0.
		Do ("send PausedMenu OnSoundButtonClick", "send PausedMenu OnSettingButtonClick", "send AlertDialague OnNoClick");
		Assert.Equal ("ON", Sprite ("SoundButton"));
		Assert.Null (Find ("AlertDialague(Clone)"));
		Assert.Equal (0f, Time.timeScale);
		Do ("send PausedMenu OnPlayButtonClick");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (Find ("PausedMenu(Clone)"));
		Do ("send HudManager OnPauseClick", "send PausedMenu OnReplayButtonClick", "wait 1");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (Find ("PausedMenu(Clone)"));
		// Splitting on the cutscene line gives one more piece than matches. Three pieces mean the
		// cutscene played twice: once for the level and once for the replay.
		Assert.Equal (3, Out.Split ("Cutscene: plays").Length);
		Assert.Empty (EngineHost.errors);
	}
}
