/* Stand-in for the iOS Game Center plug-in that GameCenterManagerScript imports from "__Internal":
   each function prints what Game Center would do. Built by src/Game.csproj into lib__Internal.so. */
#include <stdio.h>

static void say(const char *what)
{
	printf("Game Center: %s\n", what);
	fflush(stdout);
}

void _authenticateLocalPlayer(void)
{
	say("local player authenticated");
}

void _submitScoreToLeaderBoard(const char *leaderboard_id, int score)
{
	printf("Game Center: score %d submitted to leaderboard %s\n", score, leaderboard_id);
	fflush(stdout);
}

void _unlockAchievement(const char *achievement_id)
{
	printf("Game Center: achievement %s unlocked\n", achievement_id);
	fflush(stdout);
}

void _displayAchievements(void)
{
	say("achievements shown");
}

void _displayLeaderBoard(const char *leaderboard_id)
{
	printf("Game Center: leaderboard %s shown\n", leaderboard_id);
	fflush(stdout);
}
