using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;
using State = GameManager.GameplayState;

// The in-game screen: the escape menu's ways out of a level and the finish screen's place prediction.
public class HudTests
{
	// Centres of the escape menu's buttons (screen pixels).
	const string Resume = "803 287", Restart = "1109 287", Back = "956 536", MainMenu = "1110 768";

	static void Click(string button)
	{
		string[] xy = button.Split(' ');
		HostInput.Click(float.Parse(xy[0]), float.Parse(xy[1]));
		GameTests.Frames(2);
	}

	// The way back follows Game.startedFrom: the map, the level editor that tested the level, the workshop.
	[Theory]
	[InlineData(StartedFrom.DEFAULT, Back, "Go to map", "LevelSelector")]
	[InlineData(StartedFrom.LEVEL_EDITOR, Back, "Level editor", "LevelEditor")]
	[InlineData(StartedFrom.WORKSHOP, Back, "Workshop", "MainMenu")]
	[InlineData(StartedFrom.DEFAULT, MainMenu, "Main menu", "MainMenu")]
	public void EachWayOutOfTheEscapeMenuLoadsItsScene(StartedFrom startedFrom, string button, string title, string scene)
	{
		GameTests.OpenLevel(startedFrom);
		GameTests.Hold("MenuBuild", 1);
		GameTests.Frames(1);
		Assert.True(Hud.showMenu);
		Assert.Contains(title, Imgui.ScreenTexts);

		Click(button);
		GameTests.Frames(120);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.False(Hud.showMenu);
		Assert.Equal(startedFrom == StartedFrom.WORKSHOP, Workshop.active);
	}

	[Fact]
	public void ResumeAndRestartStayInTheLevel()
	{
		GameManager manager = GameTests.OpenLevel();
		GameTests.Hold("Fire1", 1);
		GameTests.Frames(2);
		GameTests.Hold("Move Vertical", 20);

		GameTests.Hold("MenuBuild", 1);
		Vector3 paused = manager.transform.position;
		GameTests.Frames(5);
		Assert.Equal(paused, manager.transform.position);
		Click(Resume);
		Assert.False(Hud.showMenu);
		Assert.Equal(State.IN_GAME, manager.gameplayState);

		GameTests.Hold("MenuBuild", 1);
		Click(Restart);
		GameTests.Frames(4);
		Assert.False(Hud.showMenu);
		Assert.Equal(State.START_LEVEL_AIM, manager.gameplayState);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	// Watch replay on the finish screen plays the run in the replay viewer, under the player's name.
	[Fact]
	public void WatchReplayShowsTheRunUnderThePlayersName()
	{
		GameManager manager = LeaderboardTests.FinishedRun(12);
		Click("165 70");

		Assert.Equal(State.REPLAY, manager.gameplayState);
		Assert.Contains(SeumSteam.playerName, Imgui.ScreenTexts);
		Assert.DoesNotContain(Accounts.getPlayerName(), Imgui.ScreenTexts);
	}

	// Board times are milliseconds relative to the run's own time (about 0.2 s), mine marks the
	// player's own entry. Podium places, a new or a better top-ten place, else the uber skull.
	[Theory]
	[InlineData(0, new[] { 60000 }, -1)]
	[InlineData(1, new[] { -100, 60000 }, -1)]
	[InlineData(2, new[] { -100, -90, 60000 }, -1)]
	[InlineData(3, new[] { -100, -90, -80, -70, 60000 }, -1)]
	[InlineData(4, new[] { -100, -90, -80, 60000, 70000 }, 4)]
	[InlineData(5, new[] { -100, -90, -80, -70, 60000 }, 4)]
	public void TheFinishPredictsThePlaceFromTheLevelsBoard(int prediction, int[] board, int mine)
	{
		GameManager manager = GameTests.OpenLevel();
		GameTests.Hold("Fire1", 1);
		GameTests.Frames(12);
		int run = (int)(manager.calculateCurrentLevelTime() * 1000f);
		Leaderboard scores = LeaderboardsBackend.leaderboardForLevel(61, 0).leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL];
		for (int i = 0; i < board.Length; i++)
		{
			scores.scores[i].time = run + board[i];
			scores.scores[i].id = i == mine ? SteamUser.GetSteamID().m_SteamID : 1000UL + (ulong)i;
		}
		scores.count = board.Length;

		GameObject gate = new GameObject("Gate");
		gate.AddComponent<CollisionRule>().isExit = true;
		CollisionRule.reportCollision("test", manager.gameObject, gate, manager.transform.position, Vector3.up);
		GameTests.Frames(3);

		Assert.Equal(State.FINISH_LEVEL, manager.gameplayState);
		Assert.Equal(prediction, Hud.finishedPlacePrediction);
		Assert.Equal(scores.scores[0].time, Hud.firstPlaceTime);
		Assert.Contains(Strings.UI.watchReplay, Imgui.ScreenTexts);
	}
}
