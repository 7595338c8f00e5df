/*
 * Drives the game a few frames at a time, then reads Steam's achievement flags and the local
 * user's rich presence to check what the game reported.
 */
using System.Linq;
using Steamworks;
using UnityEngine.StandIn;
using Xunit;

// Steam through SeumSteam and SeumRichPresence: achievements granted again from the account's progress
// when a level starts, and the rich presence keys of the menu, the map and a level's runs.
public class AchievementTests
{
	static bool achieved(string achievement)
	{
		SteamUserStats.GetAchievement(achievement, out bool done);
		return done;
	}

	static string presence(string key) => SteamFriends.GetFriendRichPresence(SteamUser.GetSteamID(), key);

	[Fact]
	public void AchievementsEarnedInTheAccountAreGrantedAgainWhenALevelStarts()
	{
		// Eleven achievements, each checked as unset right after a level opens, so a true value
		// later can only come from the scene reload at the end of the test.
		string[] regranted = { "FirstUber", "TenPeaks", "AllHeliku", "Fire666times", "Jump666times", "Endless66", "AllPowers", "DieDifferently", "Playtime66h", "AllBeers", "HundredPercent" };
		GameTests.OpenLevel();
		Assert.DoesNotContain(regranted, achieved);

		AccountData account = Accounts.current;
		account.skullsUber = 1;
		for (int i = 0; i < 10; i++)
			account.levels[i].peakFound = true;
		foreach (int level in LevelSelector.bribeniaLinkedLevels)
			account.levels[level].tauntExtended |= 1;
		account.fireballsShotCount = 666;
		account.jumpCount = 666;
		account.levels[499].timesDied = 66;
		account.powerupsPickedUp = Accounts.POWERUP_PICKED_ALL;
		account.killedBy = Accounts.KILLED_BY_ALL;
		// This gives 237601, one above 66 * 3600, so the play time is just past the 66 mark.
		account.playTime = 66 * 3600 + 1;
		foreach (int level in LevelSelector.levelMapping.SelectMany(zone => zone))
		{
			account.levels[level].tauntFound = true;
			account.levels[level].skullWonTier = 2;
		}
		// The progress is written straight into the account, so the Game scene is loaded again for
		// the level start to read it; two frames give it time to grant.
		Engine.LoadScene("Game");
		GameTests.Frames(2);

		Assert.All(regranted, achievement => Assert.True(achieved(achievement), achievement));
	}

	[Fact]
	public void RichPresenceFollowsTheMenuTheMapAndTheLevelsRuns()
	{
		GameTests.OpenLevel();
		Assert.Equal(new[] { "#Level", "Labyrinth", "1" }, new[] { presence("steam_display"), presence("level"), presence("count") });
		// Presence count reads "1" after opening. Fire1, Restart and Fire1, each held for one
		// frame and followed by three frames, must bring it to "2".
		GameTests.Hold("Fire1", 1);
		GameTests.Frames(3);
		GameTests.Hold("Restart", 1);
		GameTests.Frames(3);
		GameTests.Hold("Fire1", 1);
		GameTests.Frames(3);
		Assert.Equal("2", presence("count"));

		NotificationTests.OpenMenu();
		GameTests.Frames(2);
		Assert.Equal("#Menu", presence("steam_display"));
		Engine.LoadScene("LevelSelector");
		GameTests.Frames(2);
		Assert.Equal("#LevelSelector", presence("steam_display"));
	}
}
