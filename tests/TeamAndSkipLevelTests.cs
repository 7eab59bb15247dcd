using UnityEngine;
using Xunit;

// The picked team is the one saved, and skipping a level costs stored coins.
public class TeamAndSkipLevelTests : GameTest
{
	[Fact]
	public void FirstStartShowsAndSavesTheFirstTeam ()
	{
		Assert.Equal ("England", Sprite ("TeamLogo"));
		Do ("send TeamSelectMenu nextButtonClicked");
		Assert.Equal ("England", PlayerPrefs.GetString ("mySelectedTeam", string.Empty));
	}

	[Fact]
	public void DownArrowThenNextSavesThePickedTeam ()
	{
		Do ("send TeamSelectMenu downArrowClicked", "send TeamSelectMenu nextButtonClicked");
		Assert.Equal ("Brazil", PlayerPrefs.GetString ("mySelectedTeam", string.Empty));
	}

	[Fact]
	public void SkippingALevelTakesEightyStoredCoins ()
	{
		PlayLevel (2);
		Do ("wait 1", "touch Hips Coin", "touch LeftFoot HurdleFence", "wait 3");
		Assert.Equal (101, ControllerScript.getcoins ());
		Do ("send SkipLevelDialog OnYesClick", "wait 1");
		Assert.Equal (21, ControllerScript.getcoins ());
		Assert.Equal (3, GameManager.levelno);
		Assert.NotNull (Find ("Level-3(Clone)"));
	}
}
