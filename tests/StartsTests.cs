using System;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

// The other first scenes: the demo's launch check, the attract loop's splash and the name-entry screen.
public class StartsTests
{
	// Runs a scene and gives back the run's own game assembly, whose statics hold what the run left.
	static string Run(string scene, string input, int frames, out Assembly game)
	{
		Assembly g = null;
		string output = HostRun.Run(scene, input, frames, started: stubs => g = AssemblyLoadContext.GetLoadContext(stubs).LoadFromAssemblyName(new AssemblyName("Assembly-CSharp")));
		game = g;
		return output.Replace("\r", "");
	}

	[Fact]
	public void DemoStartupKeepsTheLaunchCheckAndQuits()
	{
		Assert.Contains("[quit at frame 1]", HostRun.Run("DemoStartup", frames: 30));
	}

	// ReloadGame waits for a key; the splash then holds for its video (ended at once here) and a second
	// of grace before the main menu.
	[Fact]
	public void AnyKeyReloadsTheSplashWhichGoesOnToTheMainMenu()
	{
		string[] screens = HostRun.Run("ReloadGame", "20 screen\n30 key Space\n60 screen\n120 screen\n", 121).Split("--- screen at frame ");
		Assert.DoesNotContain("Game modes", screens[1]);
		Assert.DoesNotContain("Game modes", screens[2]);
		Assert.Contains("Game modes", screens[3]);
	}

	// Typing counts only once the loop clip plays; letters, digits and '_' are kept, backspace takes one
	// back, and Return makes the name the account before the main menu opens.
	[Fact]
	public void TypedNameBecomesTheAccountThenTheMainMenuOpens()
	{
		string[] screens = Run("EnterName", "5 type zz\n30 type Kn!ight_12\n31 key Backspace\n40 screen\n45 key Return\n80 screen\n", 81, out Assembly game).Split("--- screen at frame ");
		Assert.Contains("Knight_1|", screens[1]);
		Assert.Contains("Game modes", screens[2]);
		Type accounts = game.GetType("Accounts");
		object current = accounts.GetField("current").GetValue(null);
		Assert.Equal("Knight_1", current.GetType().GetField("name").GetValue(current));
	}
}
