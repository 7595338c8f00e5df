using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Speedrun: the main menu's selector, the Speedrun scene, and the run's boards and records.
public class SpeedrunTests
{
	// Main menu -> Game modes -> Speedrun.
	const string ToSelector = "85 click 1660 286\n110 click 1347 470\n";
	const string Play = "200 click 893 916\n";
	// The mutator list's next arrow.
	const string NextMutator = "135 click 961 773\n140 click 961 773\n145 click 961 773\n150 click 961 773\n";

	// A data folder whose Config.yaml has the game's own switch that marks every level finished.
	static string unlockedDataDir()
	{
		string dir = HostRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "Config.yaml"), "autoUnlockSave: \"true\"\n");
		return dir;
	}

	// The user's entry on the named board and its details, or -1 when the board doesn't exist.
	public static int BoardScore(string board, int[] details)
	{
		LeaderboardFindResult_t found = default;
		CallResult<LeaderboardFindResult_t>.Create((result, failure) => found = result).Set(SteamUserStats.FindLeaderboard(board));
		SteamAPI.RunCallbacks();
		if (found.m_bLeaderboardFound == 0)
			return -1;
		LeaderboardScoresDownloaded_t downloaded = default;
		CallResult<LeaderboardScoresDownloaded_t>.Create((result, failure) => downloaded = result).Set(SteamUserStats.DownloadLeaderboardEntries(found.m_hSteamLeaderboard, ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal, 1, 1));
		SteamAPI.RunCallbacks();
		SteamUserStats.GetDownloadedLeaderboardEntry(downloaded.m_hSteamLeaderboardEntries, 0, out LeaderboardEntry_t entry, details, details.Length);
		return entry.m_nScore;
	}

	// Finishes every level of the run in order, each split the given seconds after the last, and
	// gives the last level played.
	static int finishRun(int secondsPerLevel)
	{
		Speedrun.resetProgress();
		Game.currentLevel = Speedrun.getFirstLevel();
		int next;
		do
		{
			Speedrun.progress.overallTime += secondsPerLevel;
			next = Speedrun.processLevelComplete();
			if (next != -1)
				Game.currentLevel = next;
		}
		while (next != -1);
		return Game.currentLevel;
	}

	static void newAccount()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Engine.LoadScene("MainMenu");
		EndlessTests.Frames(1);
		Accounts.current = Accounts.createAccount("speedrun " + System.Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void SpeedrunFromTheGameModesPanelPlaysTheZonesFirstLevelWithTheRunsTime()
	{
		string[] screens = HostRun.Run("MainMenu", ToSelector + "130 screen\n" + Play + "400 screen\n", 401, unlockedDataDir()).Split("--- screen at frame ");

		Assert.Contains("Speedrun mode\nLevels\nZone -1 \nBeers required\nHardcore\nNo mutator\nBack\nPlay", screens[1]);
		Assert.Contains("0:00.000\n1/11\nReach the portal\nLevel 1\nLabyrinth", screens[2]);
	}

	// Play stays shut until every level of the zone is finished, and without the first DLC the roar
	// mutator turns it into the store button.
	[Theory]
	[InlineData(false, "", "Zone -1 - Locked (0/11)\nFinish every level of this floor first\nBeers required\nHardcore\nNo mutator\nBack\nPlay")]
	[InlineData(true, NextMutator, "Zone -1 \nBeers required\nHardcore\nRoar\nBack\nGet DLC")]
	public void PlayNeedsTheZoneFinishedAndTheRoarMutatorTheDlc(bool unlocked, string mutator, string shown)
	{
		string[] screens = HostRun.Run("MainMenu", ToSelector + mutator + "180 screen\n" + Play + "400 screen\n", 401, unlocked ? unlockedDataDir() : HostRun.NewDataDir()).Split("--- screen at frame ");

		Assert.Contains(shown, screens[1]);
		Assert.Contains("Speedrun mode", screens[2]);
	}

	// A zone's time goes to zone[-beers][-mutator]<zone>_v9d, marked hardcore by the bytes 66 66 66
	// 66; the whole game's to game[-beers][-mutator]0_v9d.
	[Fact]
	public void AFinishedRunGoesToItsZoneOrGameBoard()
	{
		newAccount();
		Speedrun.settings = new Speedrun.SpeedrunSettings { zone = 2, beersRequired = true, mutator = 2, hardcore = true };
		Assert.Equal(49, finishRun(10));
		Speedrun.settings = new Speedrun.SpeedrunSettings { fullGame = true, mutator = 1 };
		Assert.Equal(137, finishRun(1));
		EndlessTests.Frames(3);

		int[] details = new int[1];
		Assert.Equal(110000, BoardScore("zone-beers-gravity2_v9d", details));
		Assert.Equal(0x42424242, details[0]);
		details[0] = 0;
		Assert.Equal(LevelSelector.levelMapping.Sum(zone => zone.Length) * 1000, BoardScore("game-teleport0_v9d", details));
		Assert.Equal(0, details[0]);
		Speedrun.settings = new Speedrun.SpeedrunSettings();
	}

	// The record keeps the best time, the last time and the finishes; the splits are those of the
	// best run, per level for a zone and per zone for the whole game.
	[Fact]
	public void AFinishedRunKeepsItsBestTimeAndItsSplitsInTheAccount()
	{
		newAccount();
		Speedrun.settings = new Speedrun.SpeedrunSettings { zone = 0, beersRequired = true };
		finishRun(10);
		finishRun(11);

		SpeedrunData record = Accounts.current.speedrunDataCollection["zone-beers0"];
		Assert.True(record.finished);
		Assert.Equal(new[] { 110000, 121000, 2 }, new[] { record.score, record.lastScore, record.timesFinished });
		Assert.Equal(Enumerable.Range(1, 11).Select(i => i * 10000), Accounts.current.speedrunSubscoresCollection["zone-subscores-beers0"].scores);

		finishRun(9);
		Assert.Equal(99000, record.score);
		Assert.Equal(Enumerable.Range(1, 11).Select(i => i * 9000), Accounts.current.speedrunSubscoresCollection["zone-subscores-beers0"].scores);

		Speedrun.settings = new Speedrun.SpeedrunSettings { fullGame = true };
		finishRun(1);
		int zoneEnd = 0;
		Assert.Equal(LevelSelector.levelMapping.Select(zone => (zoneEnd += zone.Length) * 1000), Accounts.current.speedrunSubscoresCollection["game-subscores"].scores);
		Speedrun.settings = new Speedrun.SpeedrunSettings();
	}

	// A second run of the zone shows, beside the level counter, the level's split of the best run and how
	// far this run's time is from it.
	[Fact]
	public void ASecondRunShowsTheBestRunsSplitAndTheDifference()
	{
		newAccount();
		Speedrun.settings = new Speedrun.SpeedrunSettings { zone = 0 };
		finishRun(10);
		Engine.LoadScene("Speedrun");
		EndlessTests.Frames(3);

		Assert.Contains("0:00.000\n1/11\nLabyrinth\n-0:10.000\n0:10.000\n", string.Join("\n", Imgui.ScreenTexts));
		Speedrun.settings = new Speedrun.SpeedrunSettings();
	}

	// Ticking Hardcore has Satan speak the selector's line.
	[Fact]
	public void TickingHardcoreHasSatanSpeak()
	{
		newAccount();
		SpeedrunSelector.active = true;
		EndlessTests.Frames(27);
		HostInput.Click(781, 633);
		EndlessTests.Frames(1);

		Assert.True(Speedrun.settings.hardcore);
		Assert.Contains(OneLiners.satan.itsAGoodDayToDieSpeedrunSelector.id, Accounts.current.oneLinersPerAccount);
		SpeedrunSelector.close();
		Speedrun.settings = new Speedrun.SpeedrunSettings();
	}

	// Only the twentieth click on the selector's title clears every stored split.
	[Fact]
	public void TwentyClicksOnTheSelectorsTitleClearTheSplits()
	{
		newAccount();
		Accounts.current.speedrunSubscoresCollection["zone-subscores0"] = new SpeedrunSubscores();
		SpeedrunSelector.active = true;
		EndlessTests.Frames(27);
		for (int i = 0; i < 20; i++)
		{
			EndlessTests.Frames(2);
			Assert.Single(Accounts.current.speedrunSubscoresCollection);
			HostInput.Click(686, 184);
		}
		EndlessTests.Frames(2);

		Assert.Empty(Accounts.current.speedrunSubscoresCollection);
		Assert.Contains("Speedrun splits cleared", Imgui.ScreenTexts);
		SpeedrunSelector.close();
	}
}
