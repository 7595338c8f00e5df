using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

// The single-player path: main menu -> Play -> Single player -> (the intro comic) -> the map -> Game.
public class MapTests
{
	const string SinglePlayer = "40 click 1660 196\n65 click 395 471\n";

	// The map of a new account whose elevator intro has been seen, in this process.
	static LevelSelector OpenMap(int lastLevel = 0)
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		LevelSelector.selectorDaily = false;
		LevelSelector.selectorDlc = -1;
		Game.startedFrom = StartedFrom.DEFAULT;
		Accounts.current = Accounts.createAccount("map " + System.Guid.NewGuid().ToString("N"));
		Accounts.current.introData = 3;
		Accounts.current.lastLevel = lastLevel;
		Engine.LoadScene("LevelSelector");
		Frames(5);
		return Object.FindObjectOfType<LevelSelector>();
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	static object Field(LevelSelector selector, string name, object value = null)
	{
		FieldInfo field = typeof(LevelSelector).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
		if (value != null)
			field.SetValue(selector, value);
		return field.GetValue(selector);
	}

	// Confirms the gate at zone/slot and gives the level it goes to, or -1 when the gate stays shut.
	static int Confirm(LevelSelector selector, int zone, int slot)
	{
		Field(selector, "zone", zone);
		Field(selector, "lastZone", zone);
		Field(selector, "selectedSlot", slot);
		Field(selector, "levelToGoTo", -1);
		typeof(LevelSelector).GetMethod("playSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(selector, null);
		return (int)Field(selector, "levelToGoTo");
	}

	[Fact]
	public void FirstSinglePlayerShowsTheIntroComicThenTheMapAndLaterGoesStraightToTheMap()
	{
		string dir = HostRun.NewDataDir();
		string first = HostRun.RunProcess("MainMenu", SinglePlayer + "200 screen\n210 down Tab\n280 up Tab\n440 screen\n", 441, dir);
		string[] screens = first.Split("--- screen at frame ");
		Assert.Contains("Hold Tab to skip", screens[1]);
		Assert.Contains("Labyrinth", screens[2]);

		string later = HostRun.RunProcess("MainMenu", SinglePlayer + "200 screen\n", 201, dir);
		Assert.Contains("Labyrinth", later.Split("--- screen at frame ")[1]);
		Assert.DoesNotContain("Hold Tab to skip", later);
	}

	// The boss gate needs 8 skulls of the floor, the taunt gate 8 of its taunts; on the bonus floor
	// the first gate needs level 90's medal and the second all 9 bacon strips.
	[Fact]
	public void LockedGatesOpenByTheirRules()
	{
		LevelSelector selector = OpenMap();
		Assert.Equal(61, Confirm(selector, 0, 0));

		for (int i = 0; i < 7; i++)
		{
			Accounts.current.levels[LevelSelector.levelMapping[0][i]].skullWonTier = 1;
			Accounts.current.levels[LevelSelector.levelMapping[0][i]].tauntFound = true;
		}
		Assert.Equal(-1, Confirm(selector, 0, LevelSelector.SLOT_BOSS));
		Assert.Equal(-1, Confirm(selector, 0, LevelSelector.SLOT_TAUNT));
		Accounts.current.levels[LevelSelector.levelMapping[0][7]].skullWonTier = 1;
		Accounts.current.levels[LevelSelector.levelMapping[0][7]].tauntFound = true;
		Assert.Equal(27, Confirm(selector, 0, LevelSelector.SLOT_BOSS));
		Assert.Equal(9, Confirm(selector, 0, LevelSelector.SLOT_TAUNT));

		Accounts.current.levels[90].skullWonTier = 0;
		Assert.Equal(-1, Confirm(selector, 8, 1));
		Accounts.current.levels[90].skullWonTier = 1;
		Assert.Equal(136, Confirm(selector, 8, 1));

		for (int zone = 0; zone < 8; zone++)
			Accounts.current.levels[LevelSelector.levelMapping[zone][LevelSelector.SLOT_TAUNT]].tauntFound = true;
		Assert.Equal(-1, Confirm(selector, 8, 2));
		Accounts.current.levels[149].tauntFound = true;
		Assert.Equal(137, Confirm(selector, 8, 2));
		Assert.Equal(-1, Confirm(selector, 8, 3));
	}

	// A DLC's floors: its elevator goes down only once the floor's boss is beaten; and without the
	// DLCs their buttons on the Play panel show Get DLC and open their store pages, not the map.
	[Fact]
	public void DlcFloorsNeedTheBossBeatenAndTheDlc()
	{
		LevelSelector selector = OpenMap();
		Confirm(selector, 0, LevelSelector.SLOT_ELEVATOR);
		Assert.Equal(1, Field(selector, "zone"));
		try
		{
			LevelSelector.selectorDlc = 0;
			Confirm(selector, 0, LevelSelector.SLOT_ELEVATOR);
			Assert.Equal(0, Field(selector, "zone"));
			Accounts.current.levels[LevelSelector.dlcLevels[0][0][LevelSelector.SLOT_BOSS]].skullWonTier = 0;
			Confirm(selector, 0, LevelSelector.SLOT_ELEVATOR);
			Assert.Equal(1, Field(selector, "zone"));
		}
		finally
		{
			LevelSelector.selectorDlc = -1;
		}

		// An empty file where a DLC's bundle would be isn't one.
		string dlcs = Path.Combine(System.AppContext.BaseDirectory, "DLC");
		Directory.CreateDirectory(dlcs);
		File.WriteAllText(Path.Combine(dlcs, "dlc1"), "");
		string output;
		try
		{
			output = HostRun.RunProcess("MainMenu", "40 click 1660 196\n65 click 1158 471\n80 click 1500 471\n200 screen\n", 201, HostRun.NewDataDir());
		}
		finally
		{
			Directory.Delete(dlcs, true);
		}
		Assert.Contains("Single player", output);
		Assert.Contains("Get DLC", output);
		foreach (uint dlc in new[] { Game.dlcSteamIds[0], Game.dlcSteamIds[1] })
			Assert.Contains("Steam overlay: https://store.steampowered.com/app/" + dlc + "/", output);
		Assert.DoesNotContain("Labyrinth", output);
	}

	// The map opens on the last level played (61, the first gate); turning right to the second gate
	// and confirming loads the Game scene with that level as the account's last.
	[Fact]
	public void PlayGoesToTheGameSceneWithTheAccountsLastLevel()
	{
		OpenMap(61);
		HostInput.Action("21");
		Frames(30);
		HostInput.Action("24");
		for (int i = 0; i < 120 && SceneManager.GetActiveScene().name != "Game"; i++)
			Frames(1);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
		Assert.Equal(66, Accounts.current.lastLevel);
	}
}
