using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime.Serialization.Formatters.Binary;
using Steamworks;
using UnityEngine.StandIn;
using Xunit;

// The main menu's Extras (credits, Pit of Fame, the stats pages) and the DLC video scene.
public class ExtrasTests
{
	const string OpenExtras = "40 click 1660 778\n";

	// The logo in the corner and the Extras button both open the credits; the Pit of Fame opens on the
	// last season and its arrow steps back one.
	[Fact]
	public void CreditsOpenFromTheLogoAndExtrasAndThePitOfFameStepsSeasons()
	{
		string[] screens = HostRun.Run("MainMenu", "30 click 53 986\n50 screen\n55 click 957 978\n70 click 1660 778\n90 click 402 800\n110 screen\n115 click 957 978\n130 click 1521 800\n150 screen\n155 click 779 90\n170 screen\n", 171).Replace("\r", "").Split("--- screen at frame ");
		foreach (int i in new[] { 1, 2 })
		{
			Assert.Contains("Back", screens[i]);
			Assert.DoesNotContain("Game modes", screens[i]);
			Assert.DoesNotContain("Pit of Fame", screens[i]);
		}
		Assert.Contains("Season 9\nIndividual levels\nSpeedruns\nEndless mode", screens[3]);
		Assert.Contains("Season 8\nIndividual levels", screens[4]);
	}

	// Global stats: skulls of each tier and beers over the story levels, the counters over all levels and
	// the share of 273; bonus stats: the Bribenia and secret levels (less 165 and 181), the level-118 beer,
	// peaks, presents, the 666% meter (which also leaves out 167, 143 and 111) and the hours played.
	[Fact]
	public void StatsPagesCountWhatTheAccountHolds()
	{
		string dir = HostRun.NewDataDir();
		var account = new AccountData { name = "alt_id_" + SteamUser.GetSteamID(), playTime = 5400 };
		for (int i = 0; i < 500; i++)
			account.levels.Add(new LevelData());
		LevelData level61 = account.levels[61];
		level61.skullWonTier = 2;
		level61.tauntFound = true;
		level61.timesFinished = 3;
		level61.timesDied = 7;
		level61.timesReset = 2;
		level61.timesStarted = 12;
		account.levels[66].skullWonTier = 1;
		account.levels[65].skullWonTier = 1;
		account.levels[68].tauntFound = true;
		account.levels[147].skullWonTier = 2;
		account.levels[147].tauntFound = true;
		account.levels[147].peakFound = true;
		account.levels[67].peakFound = true;
		account.levels[149].skullWonTier = 1;
		account.levels[149].tauntFound = true;
		account.levels[165].skullWonTier = 2;
		account.levels[143].tauntFound = true;
		account.levels[118].tauntFound = true;
		var data = new GameData();
		data.accounts.Add(account);
		using (FileStream file = File.Create(Path.Combine(dir, "SeumData-v10.sav")))
			new BinaryFormatter().Serialize(file, data);

		string output = HostRun.RunProcess("MainMenu", OpenExtras + "60 screen\n", 61, dir).Replace("\r", "");
		Assert.Contains("3/91\n1/91\n2/91\nCompleted\n2%\nGame stats\nFinishes\n3\nDeaths\n7\nRestarts\n2\nTries\n12\n"
			+ "2/17\n1/17\n3/10\n2/20\n1/8\nCompleted\n73%\nBonus stats\nCompleted\n2%\nTime played\n1.50h", output);
	}

	// A season's board from PitOfInfamyData is drawn row by row, a place left out counting from 1.
	[Fact]
	public void PitOfFameDrawsTheSeasonsBoards()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Engine.LoadScene("MainMenu");
		Leaderboard board = PitOfInfamyData.leaderboards[PitOfInfamyData.leaderboards.Length - 1][1];
		board.scores = new[] { new Score { name = "Fourth runner", time = 61000, place = 4 } };
		board.count = 1;
		foreach (string click in new[] { "1660 778", "1521 800" })
		{
			for (int i = 0; i < 20; i++)
				Engine.RunFrame();
			string[] xy = click.Split(' ');
			HostInput.Click(float.Parse(xy[0]), float.Parse(xy[1]));
		}
		for (int i = 0; i < 20; i++)
			Engine.RunFrame();
		board.scores = new Score[0];
		board.count = 0;
		string screen = string.Join("\n", Imgui.ScreenTexts);
		Assert.Contains("Speedruns\n4\nFourth runner", screen);
	}

	// The DLC video (the stand-in's ends at once) goes on to the first DLC's map. The main menu starts it
	// only with the DLC, which isn't owned here, so the scene is started by name.
	[Fact]
	public void DlcIntroEndsOnTheFirstDlcsMap()
	{
		Assembly game = null, stubs = null;
		HostRun.Run("DLC1Intro", "", 3, started: s =>
		{
			stubs = s;
			game = AssemblyLoadContext.GetLoadContext(s).LoadFromAssemblyName(new AssemblyName("Assembly-CSharp"));
		});
		object scene = stubs.GetType("UnityEngine.SceneManagement.SceneManager").GetMethod("GetActiveScene").Invoke(null, null);
		Assert.Equal("LevelSelector", scene.GetType().GetProperty("name").GetValue(scene));
		Assert.Equal(0, game.GetType("LevelSelector").GetField("selectorDlc").GetValue(null));
	}
}
