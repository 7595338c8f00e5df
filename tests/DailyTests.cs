using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine.StandIn;
using Xunit;

// The daily level against the stand-in server (stubs/DailyServer), which Config.yaml's dailyServer names.
public class DailyTests
{
	/// <summary>
	/// Checks the daily level against a local DailyServer in two ways. StartDaily runs the game's
	/// own code in this process: it resets the engine and the statics that DailyLevel and DebugHud
	/// carry from test to test, writes a Config.yaml naming the server, then calls Game.commonInit
	/// and DailyLevel.init. RunMenu instead runs the MainMenu scene through HostRun with scripted
	/// input and returns its text output, which the tests split at its "--- screen at frame N"
	/// markers.
	/// </summary>
	const string OpenModes = "30 click 1661 270\n40 screen\n";

	// The menu's start against the server: Game.commonInit reads Config.yaml, then DailyLevel.init's requests.
	static void StartDaily(string server)
	{
		Engine.Reset(HostRun.NewDataDir());
		// These statics keep their values across tests, so each start sets them back, together
		// with the lists and day offset below, before init runs.
		Static(typeof(DebugHud), "optionalConfigChecked", false);
		Static(typeof(DailyLevel), "maxDayOffset", -1);
		Static(typeof(DailyLevel), "secondsRemaining", -1f);
		DailyLevel.dailyLevels.Clear();
		DailyLevel.weeklyWinners.Clear();
		DailyLevel.currentDayOffset = 0;
		// This is written after Engine.Reset, so it goes to the persistent data path in effect for
		// this run.
		File.WriteAllText(Path.Combine(UnityEngine.Application.persistentDataPath, "Config.yaml"), "dailyServer: \"" + server + "\"\n");
		Game.commonInit();
		DailyLevel.init();
		Frames(5);
	}

	static string RunMenu(string server, string input, int frames)
	{
		string dir = HostRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "Config.yaml"), "dailyServer: \"" + server + "\"\n");
		return HostRun.Run("MainMenu", input, frames, dir);
	}

	/// <summary>
	/// Reads a private static field, first setting it when value is not null; a boxed false or -1
	/// still counts as set. A name that is not found leaves field null, and the call throws.
	/// </summary>
	static object Static(Type type, string name, object value = null)
	{
		FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
		if (value != null)
			field.SetValue(null, value);
		return field.GetValue(null);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	// A day's request gives its level, mutator, modifiers, board and week; its week's winners come with it.
	[Fact]
	public void ADayGivesItsLevelMutatorModifiersBoardAndWeekWithTheWeeksWinners()
	{
		using (DailyServer server = DailyServer.Start(0))
		{
			StartDaily(server.Address);
			DailyLevel.DailyLevelData today = DailyLevel.getTodayLevel();
			Assert.Equal((61, 1, 5, "daily_1007", 144), (today.level, today.mutator, today.modifiers, today.leaderboardId, today.week));
			Assert.Equal(DateTime.UtcNow.Date, today.date.Date);

			// Offset 3 lies in week 143, the week before today's 144, and moving there fetches
			// that week's winners during the frames below.
			DailyLevel.moveTo(3);
			Frames(5);
			Assert.Equal(143, DailyLevel.getCurrentDayOffsetLevel().week);
			Leaderboard winners = DailyLevel.weeklyWinners[143].leaderboards[0];
			Assert.Equal(3, winners.count);
			Assert.Equal((76561198000000001ul, 3, 1, "Player"), (winners.scores[0].id, winners.scores[0].time, winners.scores[0].place, winners.scores[0].name));
			Assert.Equal((76561198000000003ul, 1, 3), (winners.scores[2].id, winners.scores[2].time, winners.scores[2].place));
			Assert.Equal(3, DailyLevel.weeklyWinners[143].leaderboards[1].count);
			Assert.Equal(0, DailyLevel.weeklyWinners[144].leaderboards[0].count);
		}
	}

	[Fact]
	public void DaysBrowseBetweenTodayAndTheLastDay()
	{
		using (DailyServer server = DailyServer.Start(0))
		{
			StartDaily(server.Address);
			// Offsets count back from today. At 0 there is no later day, and with this server's
			// data 6 is the furthest back, so only -1 is allowed there.
			Assert.False(DailyLevel.canMove(-1));
			Assert.True(DailyLevel.canMove(1));
			DailyLevel.move(1);
			Frames(3);
			Assert.Equal(66, DailyLevel.getCurrentDayOffsetLevel().level);
			Assert.Equal(DateTime.UtcNow.Date.AddDays(-1), DailyLevel.getCurrentDayOffsetLevel().date.Date);
			Assert.True(DailyLevel.isCurrentWeekActive());
			DailyLevel.moveTo(6);
			Frames(3);
			Assert.Equal(65, DailyLevel.getCurrentDayOffsetLevel().level);
			Assert.False(DailyLevel.isCurrentWeekActive());
			Assert.False(DailyLevel.canMove(1));
			Assert.True(DailyLevel.canMove(-1));
			DailyLevel.move(-1);
			Frames(3);
			Assert.Equal(24, DailyLevel.getCurrentDayOffsetLevel().level);
		}
	}

	[Fact]
	public void DailyButtonStaysHiddenWithTheServerDown()
	{
		// The server is disposed before the run, so its address no longer answers.
		string address;
		using (DailyServer server = DailyServer.Start(0))
			address = server.Address;
		string output = RunMenu(address, OpenModes, 45);
		Assert.Contains("Endless mode", output);
		Assert.DoesNotContain("Daily level", output);
	}

	// Whatever Config.yaml holds, a host run asks this machine: an unquoted address, which the game's parser
	// skips, or a quoted one elsewhere leaves the game on the local stand-in's address.
	[Theory]
	[InlineData("dailyServer: http://203.0.113.10:1234/\n")]
	[InlineData("autoUnlockSave: \"true\"\ndailyServer: \"http://203.0.113.10:1234/\"\n")]
	public void AHostRunAsksThisMachineWhateverConfigYamlHolds(string config)
	{
		string dir = HostRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "Config.yaml"), config);
		Assembly game = null;
		// The callback gets the stubs' assembly. The game is loaded from that same load context,
		// so the field read holds this run's value and not the one in the test's own context.
		HostRun.Run("MainMenu", "", 2, dir, stubs => game = AssemblyLoadContext.GetLoadContext(stubs).LoadFromAssemblyName(new AssemblyName("Assembly-CSharp")));
		Assert.Equal("http://127.0.0.1:8642/", game.GetType("DailyLevel").GetField("seumDailyLevelServer").GetValue(null));
	}

	// The map shows the day; a click on its left edge turns a day back, and the frame that turns draws the
	// day it turned to (loading at first), never the new day's mutator before it has come.
	[Fact]
	public void DailyButtonOpensTheDailyMapWithTheServerUpAndItsLeftEdgeTurnsADayBack()
	{
		using (DailyServer server = DailyServer.Start(0))
		{
			// Standard error goes to a buffer during the run and is restored even on a throw, so
			// the last check can find any logged exception.
			TextWriter errors = Console.Error;
			var log = new StringWriter();
			Console.SetError(log);
			string output;
			try
			{
				// Frame 60 clicks the daily button, frame 240 dumps the map, frame 260 clicks its
				// left edge and frame 280 dumps again; running 281 frames lets that last dump
				// happen.
				output = RunMenu(server.Address, OpenModes + "60 click 965 470\n240 screen\n260 click 150 60\n280 screen\n", 281);
			}
			finally
			{
				Console.SetError(errors);
			}
			// Each screen is cut between its marker and the next, so text from another screen
			// cannot pass a check.
			string modes = output.Substring(output.IndexOf("--- screen at frame 40"));
			Assert.Contains("Daily level", modes.Substring(0, modes.IndexOf("--- screen at frame 240")));
			string map = output.Substring(output.IndexOf("--- screen at frame 240"));
			map = map.Substring(0, map.IndexOf("--- screen at frame 280"));
			Assert.Contains("Daily level: 1. Labyrinth", map);
			Assert.Contains("Teleport", map);
			Assert.Contains("Mirror ◆ Blind", map);
			Assert.Contains(DateTime.UtcNow.ToString("yyyy-MM-dd"), map);
			Assert.Contains("Current week", map);
			Assert.Contains("Daily level: 2. Follow Me\n" + DateTime.UtcNow.AddDays(-1).ToString("yyyy-MM-dd"), output.Substring(output.IndexOf("--- screen at frame 280")));
			Assert.DoesNotContain("Exception", log.ToString());
		}
	}
}
