using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Steamworks;
using Unity.Services.RemoteConfig;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

// The main menu's notifications: a watched board where another player has taken the player's place, a
// daily the player finished that is no longer today's, and news from Remote Config, which is not shown
// again once its link was followed.
public class NotificationTests
{
	const string Notifications = "290 971", FirstRow = "442 158";

	// The main menu in this process; its daily requests go to this machine, as the host's Config.yaml
	// makes them, never to the code's fixed address.
	internal static void OpenMenu()
	{
		DailyLevel.seumDailyLevelServer = "http://127.0.0.1:8642/";
		Engine.LoadScene("MainMenu");
	}

	static void Click(string at)
	{
		string[] xy = at.Split(' ');
		HostInput.Click(float.Parse(xy[0]), float.Parse(xy[1]));
		GameTests.Frames(3);
	}

	[Fact]
	public void AnotherEntryBeatingThePlayersGivesAPlaceDroppedNotificationWhosePlayButtonOpensTheLevel()
	{
		LeaderboardTests.FinishedRun(60);
		Assert.Equal(1, Accounts.current.leaderboardsToWatch.Single(w => w.levelId == 61).playerPlace);

		LeaderboardTests.NextStart.Begin();
		SteamStandIn.UploadScoreAs(1001, "Rival", "level61_v9d", 500);
		OpenMenu();
		GameTests.Frames(240);
		Click(Notifications);

		Assert.Contains("Notifications (1)", Imgui.ScreenTexts);
		Assert.Contains("On Labyrinth you dropped from place 1 to 2.", Imgui.ScreenTexts);
		Click(FirstRow);
		GameTests.Frames(120);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		Assert.Equal(61, Game.currentLevel);
		Assert.Empty(Accounts.current.leaderboardsToWatch);
	}

	// Yesterday's daily, finished then, against the daily server stand-in whose today is another board;
	// the play button opens the daily map on that day.
	[Fact]
	public void AFinishedDailyIsNotifiedOnceTheDayHasChangedAndItsPlayButtonOpensThatDay()
	{
		using (DailyServer server = DailyServer.Start(0))
		{
			Engine.Reset(HostRun.NewDataDir());
			Engine.SceneBuilder = SceneTable.Build;
			typeof(DebugHud).GetField("optionalConfigChecked", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			DailyLevel.dailyLevels.Clear();
			DailyLevel.currentDayOffset = 0;
			File.WriteAllText(Path.Combine(Application.persistentDataPath, "Config.yaml"), "dailyServer: \"" + server.Address + "\"\n");
			Accounts.current = Accounts.createAccount("daily " + Guid.NewGuid().ToString("N"));
			Game.commonInit();
			DateTime yesterday = DateTime.UtcNow.Date.AddDays(-1);
			Accounts.addNewDailyLevelToWatch("daily_1006", yesterday);

			Engine.LoadScene("MainMenu");
			GameTests.Frames(30);
			Click(Notifications);
			Assert.Contains(yesterday.ToShortDateString() + " Daily level is Finished!", Imgui.ScreenTexts);
			Click(FirstRow);
			GameTests.Frames(200);
			Assert.Equal("LevelSelector", SceneManager.GetActiveScene().name);
			Assert.Equal(1, DailyLevel.currentDayOffset);
			Assert.Empty(Accounts.current.dailyLevelsToWatch);
			DailyLevel.dailyLevels.Clear();
			DailyLevel.currentDayOffset = 0;
		}
	}

	[Fact]
	public void NewsIsShownUntilItsLinkIsFollowedAndThenRememberedInTheAccount()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Accounts.current = Accounts.createAccount("news " + Guid.NewGuid().ToString("N"));
		RuntimeConfig config = RemoteConfigService.Instance.appConfig;
		config.SetStandInValue("NewsText", "A new floor is open");
		config.SetStandInValue("NewsLink", "https://example.com/news");
		config.SetStandInValue("NewsId", 7);

		OpenMenu();
		GameTests.Frames(60);
		Click(Notifications);
		Assert.Contains("Notifications (1)", Imgui.ScreenTexts);
		Assert.Contains("A new floor is open", Imgui.ScreenTexts);
		Click(FirstRow);
		Assert.Contains(7, Accounts.current.remoteConfigViewedNews);
		Assert.DoesNotContain("A new floor is open", Imgui.ScreenTexts);

		OpenMenu();
		GameTests.Frames(60);
		Click(Notifications);
		Assert.DoesNotContain("A new floor is open", Imgui.ScreenTexts);
	}
}
