using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Steamworks;
using Unity.Services.RemoteConfig;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootSceneKeepsTheLaunchCheckAndQuits()
	{
		string output = HostRun.Run("IntroSplash", frames: 30);
		Assert.Contains("[quit at frame 1]", output);
	}

	// The menu writes a new account's save only on its first change; the speedrun title's twentieth
	// click (clear the splits) is one in the menu. The next start reads the save back.
	[Fact]
	public void FirstStartMakesTheAccountAndTheNextStartReadsItsSave()
	{
		string dir = HostRun.NewDataDir();
		string save = Path.Combine(dir, "SeumData-v10.sav");
		string clearSplits = string.Concat(Enumerable.Range(0, 20).Select(i => (100 + i * 3) + " click 686 184\n"));
		string first = HostRun.RunProcess("MainMenu", "40 click 1660 286\n70 click 1347 471\n" + clearSplits, 170, dir);
		Assert.Contains("Speedrun splits cleared", first);

		var formatter = new BinaryFormatter();
		GameData data;
		using (FileStream file = File.OpenRead(save))
			data = (GameData)formatter.Deserialize(file);
		AccountData account = Assert.Single(data.accounts);
		Assert.Equal("alt_id_" + SteamUser.GetSteamID(), account.name);
		account.playTime = 2 * 3600;
		using (FileStream file = File.Create(save))
			formatter.Serialize(file, data);

		string next = HostRun.RunProcess("MainMenu", "40 click 1660 778\n70 screen\n", 71, dir);
		Assert.Contains("Time played\n2.00h", next.Replace("\r", ""));
	}

	// Opens a main-menu panel from its button, finds a text it draws, and closes it again (the
	// panels' open flags outlive the scene); a news item from Remote Config fills the notifications.
	[Theory]
	[InlineData("1660 196", "Single player", "963 919")]
	[InlineData("1660 286", "Endless mode", "963 922")]
	[InlineData("1658 377", "Workshop levels", "241 932")]
	[InlineData("290 971", "Hell has news", "290 971")]
	[InlineData("1660 778", "Watch the intro", "958 816")]
	[InlineData("1660 869", "Mouse sensitivity", "338 902")]
	[InlineData("1660 965", "Yes", "775 701")]
	public void EachMainMenuPanelOpensFromItsButtonAndCloses(string button, string panelText, string close)
	{
		string output = HostRun.Run("MainMenu", "30 screen\n40 click " + button + "\n160 screen\n165 click " + close + "\n", 200, started: stubs =>
		{
			// The run's own copy of the Remote Config stand-in.
			object service = stubs.GetType(typeof(RemoteConfigService).FullName).GetProperty("Instance").GetValue(null);
			object config = service.GetType().GetProperty("appConfig")?.GetValue(service) ?? service.GetType().GetField("appConfig").GetValue(service);
			var set = config.GetType().GetMethod("SetStandInValue");
			set.Invoke(config, new object[] { "NewsText", "Hell has news" });
			set.Invoke(config, new object[] { "NewsLink", "http://example.com/news" });
			set.Invoke(config, new object[] { "NewsId", 1 });
		});
		string[] screens = output.Split("--- screen at frame ");
		Assert.Equal(4, screens.Length);
		Assert.Contains("Notifications (1)", screens[1]);
		Assert.DoesNotContain(panelText, screens[1]);
		Assert.Contains(panelText, screens[2]);
		Assert.DoesNotContain(panelText, screens[3]);
		Assert.Contains("Notifications (1)", screens[3]);
	}
}
