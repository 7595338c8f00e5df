using System.Linq;
using System.Reflection;
using Steamworks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using State = GameManager.GameplayState;

// Leaderboards through LeaderboardsBackend and the Steam stand-in: a level's board on the map, the board
// each mode's runs go to and are read from, and a run's replay uploaded with its entry and watched from it.
public class LeaderboardTests
{
	// What a new start of the game forgets: the boards it downloaded, the backend's clocks and a replay
	// still playing.
	internal class NextStart : LeaderboardsBackend
	{
		internal static void Begin()
		{
			leaderboardCollections.Clear();
			Replay.stopPlayback();
			foreach (string clock in new[] { "retryTimestamp", "processDownloadRequestsTimestamp" })
				typeof(LeaderboardsSteamBackend).GetField(clock, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -1f);
		}
	}

	// The Game scene on level 61 for a new account, as at a start of the game.
	internal static GameManager OpenLevel()
	{
		GameManager manager = GameTests.OpenLevel();
		NextStart.Begin();
		return manager;
	}

	// Reports the player reaching the level's exit, as the engine would.
	internal static void Finish(GameManager manager)
	{
		GameObject gate = new GameObject("Gate");
		gate.AddComponent<CollisionRule>().isExit = true;
		CollisionRule.reportCollision("test", manager.gameObject, gate, manager.transform.position, Vector3.up);
	}

	// A run on level 61 that reaches the exit after the given frames, with its finish screen up.
	internal static GameManager FinishedRun(int frames)
	{
		GameManager manager = OpenLevel();
		GameTests.Hold("Fire1", 1);
		GameTests.Frames(frames);
		Finish(manager);
		GameTests.Frames(240);
		return manager;
	}

	// Main menu -> Play -> Single player -> the comic, skipped -> the map at floor 1's first gate (level 61),
	// then the board's friends tab.
	const string ToMapThenFriends = "40 click 1660 196\n55 click 395 471\n195 down Tab\n260 up Tab\n560 screen\n565 click 1557 285\n580 screen\n";

	// Other players ahead of the player on level 61: the world tab shows the top seven, then the player's
	// neighbourhood, each place once (places 8 to 10 behind nine players, the player's 8th alone behind
	// seven); the friends tab shows the player alone.
	[Theory]
	[InlineData(9, "8\nRival 8\n0:28.000\n9\nRival 9\n0:29.000\n10\nPlayer")]
	[InlineData(7, "8\nPlayer")]
	public void TheMapsLevelPanelShowsTheBoardsWorldAroundMeAndFriendsViews(int rivals, string around)
	{
		string[] screens = HostRun.Run("MainMenu", ToMapThenFriends, 581, null, stubs =>
		{
			MethodInfo upload = stubs.GetType("Steamworks.SteamStandIn").GetMethod("UploadScoreAs");
			for (int i = 1; i <= rivals; i++)
				upload.Invoke(null, new object[] { 1000UL + (ulong)i, "Rival " + i, "level61_v9d", 20000 + i * 1000 });
			upload.Invoke(null, new object[] { 76561198000000001UL, "Player", "level61_v9d", 40000 });
		}).Replace("\r", "").Split("--- screen at frame ");

		Assert.Contains("Labyrinth\nRival 1\n0:21.000\nRival 2\n0:22.000\nRival 3\n0:23.000\n4\nRival 4\n0:24.000\n5\nRival 5\n0:25.000\n"
			+ "6\nRival 6\n0:26.000\n7\nRival 7\n0:27.000\n" + around + "\n0:40.000\n#1\n", screens[1]);
		Assert.Contains("Labyrinth\n" + (rivals + 1) + "\nPlayer\n0:40.000\n#1\n", screens[2]);
	}

	// Each mode names its board as SteamUploadRequest and SteamDownloadRequest both name it, and what is
	// downloaded lands where the screens read it: another player's entry put on the named board comes down
	// on a refresh, and the player's run goes up beside it.
	[Theory]
	[InlineData("level", "level61_v9d")]
	[InlineData("level with a mutator", "level-gravity61_v9d")]
	[InlineData("zone", "zone-beers-rocket3_v9d")]
	[InlineData("game", "game0_v9d")]
	[InlineData("endless", "endless0_v9d")]
	[InlineData("workshop", "workshop-level4242_7")]
	[InlineData("daily", "daily_1007")]
	public void EachModeUploadsToAndDownloadsFromItsNamedBoard(string mode, string board)
	{
		StartBoards();
		DailyLevel.dailyLevels[0] = new DailyLevel.DailyLevelData { leaderboardId = "daily_1007" };
		DailyLevel.currentDayOffset = 0;
		try
		{
			LeaderboardCollection shown = null;
			System.Action submit = null;
			switch (mode)
			{
				case "level":
					LeaderboardsBackend.refreshLevel(61, 0);
					shown = LeaderboardsBackend.leaderboardForLevel(61, 0);
					submit = () => LeaderboardsBackend.submitLevelScore(61, "Player", 61000, 0, null, null);
					break;
				case "level with a mutator":
					LeaderboardsBackend.refreshLevel(61, 2);
					shown = LeaderboardsBackend.leaderboardForLevel(61, 2);
					submit = () => LeaderboardsBackend.submitLevelScore(61, "Player", 61000, 2, null, null);
					break;
				case "zone":
					LeaderboardsBackend.refreshZone(3, true, 5);
					shown = LeaderboardsBackend.leaderboardForZone(3, true, 5);
					submit = () => LeaderboardsBackend.submitZoneScore(3, true, 5, false, "Player", 61000);
					break;
				case "game":
					LeaderboardsBackend.refreshGame(false, 0);
					shown = LeaderboardsBackend.leaderboardForGame(false, 0);
					submit = () => LeaderboardsBackend.submitGameScore(false, 0, false, "Player", 61000);
					break;
				case "endless":
					LeaderboardsBackend.refreshEndless();
					shown = LeaderboardsBackend.leaderboardForEndless();
					submit = () => LeaderboardsBackend.submitEndlessScore("Player", 61000);
					break;
				case "workshop":
					LeaderboardsBackend.refreshWorkshopLevel(4242, 7);
					shown = LeaderboardsBackend.leaderboardForWorkshopLevel();
					submit = () => LeaderboardsBackend.submitWorkshopLevelScore(4242, 7, "Player", 61000, null, null);
					break;
				case "daily":
					LeaderboardsBackend.refreshDailyLevel();
					shown = LeaderboardsBackend.leaderboardForDailyLevel("daily_1007");
					submit = () => LeaderboardsBackend.submitDailyLevelScore(61000, null, null);
					break;
			}
			SteamStandIn.UploadScoreAs(1001, "Rival", board, 50000);
			Frames(200);
			Leaderboard world = shown.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL];
			Assert.Equal(1, world.count);
			Assert.Equal("Rival", world.scores[0].name);

			submit();
			Frames(200);
			Assert.Equal(2, world.count);
			Assert.Contains(world.scores.Take(2), s => s.name == "Player" && s.time == 61000);
		}
		finally
		{
			DailyLevel.dailyLevels.Remove(0);
		}
	}

	// A hardcore speedrun's entry carries the hardcore mark in its details; a normal run after it on the
	// same download doesn't.
	[Fact]
	public void OnlyAHardcoreRunsEntryIsMarkedHardcore()
	{
		StartBoards();
		LeaderboardsBackend.submitZoneScore(0, false, 0, true, "Player", 50000);
		SteamStandIn.UploadScoreAs(1001, "Rival", "zone0_v9d", 60000);
		Frames(240);

		Leaderboard world = LeaderboardsBackend.leaderboardForZone(0, false, 0).leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL];
		Assert.Equal(new[] { "Player", "Rival" }, world.scores.Take(2).Select(s => s.name));
		Assert.Equal(new[] { true, false }, world.scores.Take(2).Select(s => s.hardcore));
	}

	// A new start with a new account and an empty Steam, with no scene.
	static void StartBoards()
	{
		Engine.Reset(HostRun.NewDataDir());
		Accounts.current = Accounts.createAccount("boards " + System.Guid.NewGuid().ToString("N"));
		NextStart.Begin();
		LeaderboardsBackend.init();
	}

	// Frames of a scene that keeps the boards going, as the menus and levels do.
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			LeaderboardsBackend.updateGeneric();
			Engine.RunFrame();
		}
	}

	// The run's replay goes up with its board entry (written to the cloud, shared and attached) and plays
	// behind the finish screen; a click on the entry downloads it, and the replay viewer plays the run's
	// events again: its two fireballs in each pass.
	[Fact]
	public void ARunsReplayGoesUpWithItsEntryAndComesBackFromTheBoardToBeWatched()
	{
		GameManager manager = OpenLevel();
		GameTests.Hold("Fire1", 1);
		for (int shot = 0; shot < 2; shot++)
		{
			GameTests.Frames(20);
			GameTests.Hold("Fire1", 1);
		}
		GameTests.Frames(20);
		Finish(manager);
		GameTests.Frames(240);
		Replay.ReplaySession recorded = Replay.replay;
		Assert.Equal(2, recorded.eventCount);
		Assert.True(Replay.playing);

		Score entry = LeaderboardsBackend.getPlayerScore(LeaderboardsBackend.leaderboardForLevel(61, 0));
		Assert.True(SteamRemoteStorage.FileExists("level61_v9d.rep"));
		Assert.NotEqual(Score.invalidReplayUGC, entry.replayUGC);
		// The player's row, first on the finish screen's board.
		HostInput.Click(1676, 335);
		GameTests.Frames(3);

		Assert.Equal(State.REPLAY, manager.gameplayState);
		Replay.ReplaySession watched = Replay.replay;
		Assert.NotSame(recorded, watched);
		Assert.Same(entry.replaySession, watched);
		Assert.Equal(recorded.frames.SelectMany(p => p).Take(recorded.frameCount), watched.frames.SelectMany(p => p).Take(recorded.frameCount));
		Assert.Equal(recorded.events[0].Take(2), watched.events[0].Take(2));
		Assert.Equal(recorded.projectileData[0].Take(2), watched.projectileData[0].Take(2));
		int shots = Accounts.current.fireballsShotCount;
		GameTests.Frames(recorded.frameCount);
		Assert.Equal(shots + 2, Accounts.current.fireballsShotCount);
		Assert.Contains("Player", Imgui.ScreenTexts);

		GameTests.Hold("Restart", 1);
		Assert.False(Replay.playing);
	}
}
