using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime.Serialization.Formatters.Binary;
using Steamworks;
using Xunit;

// Options from the main menu (clicks at the controls, 1920x1080), the settings and key bindings it saves
// on closing, the account save and Config.yaml, each read back by the next start.
public class OptionsTests
{
	const string Open = "40 click 1660 869\n";
	const string Back = "click 338 902\n";

	// Runs the main menu in a fresh load context; game and stubs are that run's own assemblies, whose
	// statics hold what the run left.
	static string Run(string input, int frames, string dir, out Assembly game, out Assembly stubs)
	{
		Assembly g = null, s = null;
		string output = HostRun.Run("MainMenu", input, frames, dir, a =>
		{
			s = a;
			g = AssemblyLoadContext.GetLoadContext(a).LoadFromAssemblyName(new AssemblyName("Assembly-CSharp"));
		});
		game = g;
		stubs = s;
		return output.Replace("\r", "");
	}

	// A static member path such as "GameSettings.settings.fov", or a static method with its arguments.
	static object Value(Assembly assembly, string path, params object[] args)
	{
		string[] parts = path.Split('.');
		Type type = assembly.GetType(parts[0]) ?? assembly.GetType("UnityEngine." + parts[0]);
		object value = null;
		for (int i = 1; i < parts.Length; i++)
		{
			Type on = value?.GetType() ?? type;
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (value == null ? BindingFlags.Static : BindingFlags.Instance);
			MemberInfo member = on.GetMember(parts[i], flags).First();
			value = member is FieldInfo f ? f.GetValue(value) : member is PropertyInfo p ? p.GetValue(value) : ((MethodInfo)member).Invoke(value, args);
		}
		return value;
	}

	static string Screen(string output, int frame)
	{
		return output.Split("--- screen at frame " + frame + " ---\n")[1].Split("--- screen")[0];
	}

	// Back writes SeumSettings-v13v.bin and SeumKeybindings-v1v.bin; the next start reads both and applies
	// them: the keyboard map through AddMapFromXml, the screen, quality and audio settings, the language.
	// Croatian has no text of its own here, so Strings.load keeps the English one.
	[Fact]
	public void WhatEachTabSetsIsSavedOnCloseAndAppliedAtTheNextStart()
	{
		string dir = HostRun.NewDataDir();
		string first = Run(Open +
			"50 click 1068 333\n55 click 1030 456\n60 click 1032 570\n" +           // sensitivity, invert, crosshair
			"70 click 650 166\n80 click 508 765\n100 key Space\n" +                 // Jump's primary key
			"110 click 952 166\n115 click 854 321\n120 click 854 439\n125 click 1477 669\n" + // windowed, quality, screen shake
			"130 click 1255 166\n135 click 1262 433\n" +                            // mute music
			"140 click 1557 166\n145 click 1210 447\n150 screen\n155 click 1382 444\n160 screen\n165 " + Back, 170, dir, out _, out _);
		Assert.Contains("Language\nHrvatski (Croatian)\n", Screen(first, 150));
		Assert.Contains("Language\nHrvatski\n", Screen(first, 160));
		Assert.True(File.Exists(Path.Combine(dir, "SeumSettings-v13v.bin")));
		Assert.True(File.Exists(Path.Combine(dir, "SeumKeybindings-v1v.bin")));

		string next = Run(Open + "50 screen\n55 click 650 166\n60 screen\n65 click 952 166\n70 screen\n75 click 1557 166\n80 screen\n", 81, dir, out Assembly game, out Assembly stubs);
		Assert.Contains("4.56\nMouse sensitivity", Screen(next, 50));
		Assert.Contains("Space", Screen(next, 60));
		Assert.Contains("Windowed\nQuality\nUltra\n", Screen(next, 70));
		Assert.Contains("Language\nHrvatski\n", Screen(next, 80));
		Assert.Equal("SPACE", Value(game, "Options.elementMapNameHint", "Jump"));
		Assert.Equal(-1f, Value(game, "GameSettings.settings.mouseLookModifierY"));
		Assert.Equal(1, Value(game, "GameSettings.settings.crosshairIndex"));
		Assert.Equal(false, Value(game, "GameSettings.settings.screenshake"));
		Assert.Equal(true, Value(game, "AudioManager.muteMusic"));
		Assert.Equal(false, Value(stubs, "Screen.fullScreen"));
		Assert.Equal(3, Value(stubs, "QualitySettings.GetQualityLevel"));
	}

	// Restore resets only the tab shown (audio, then the keyboard's maps); a right click on a key slot
	// takes that key off the action.
	[Fact]
	public void RestoreResetsTheCurrentTabAndARightClickClearsABinding()
	{
		string output = Run(Open + "50 click 1068 333\n" +
			"55 click 650 166\n60 click 508 765\n80 key Space\n" +
			"90 click 1255 166\n95 click 1000 318\n100 screen\n105 click 1577 902\n110 screen\n" +
			"115 click 347 166\n120 screen\n125 click 650 166\n130 screen\n135 click 1577 902\n140 screen\n" +
			"145 click 508 765\n165 key Space\n170 click 799 765\n190 key K\n200 mouse 508 765\n201 key Mouse1\n210 screen\n", 211, HostRun.NewDataDir(), out Assembly game, out _);
		Assert.Contains("49\nMaster volume", Screen(output, 100));
		Assert.Contains("90\nMaster volume", Screen(output, 110));
		Assert.Contains("4.56\nMouse sensitivity", Screen(output, 120));
		Assert.Contains("Space", Screen(output, 130));
		Assert.DoesNotContain("Space", Screen(output, 140));
		Assert.DoesNotContain("Space", Screen(output, 210));
		Assert.Contains("\nK\n", Screen(output, 210));
		Assert.Equal("K", Value(game, "Options.elementMapNameHint", "Jump"));
	}

	// The slider runs 0.1 to 9 over x 915 to 1220; the achievement comes above 8.98.
	[Theory]
	[InlineData(1219, "8.97", false)]
	[InlineData(1220, "9.00", true)]
	public void MouseSensitivityAtTheTopOfTheSliderGivesItsAchievement(int x, string shown, bool achieved)
	{
		string output = Run(Open + "50 click " + x + " 333\n60 screen\n", 61, HostRun.NewDataDir(), out _, out Assembly stubs);
		Assert.Contains(shown + "\nMouse sensitivity", Screen(output, 60));
		object[] args = { "MouseSensitivityMax", null };
		stubs.GetType(typeof(SteamUserStats).FullName).GetMethod("GetAchievement").Invoke(null, args);
		Assert.Equal(achieved, args[1]);
	}

	// Without SeumData-v10.sav the older SeumData-v8.sav is read; a v10 file that doesn't parse is reset
	// to a new account (Extras shows the account's time played).
	[Fact]
	public void SaveIsReadFromV8WhenV10IsAbsentAndACorruptSaveIsReset()
	{
		string dir = HostRun.NewDataDir();
		var data = new GameData();
		data.accounts.Add(new AccountData { name = "alt_id_" + SteamUser.GetSteamID(), playTime = 3 * 3600 });
		using (FileStream file = File.Create(Path.Combine(dir, "SeumData-v8.sav")))
			new BinaryFormatter().Serialize(file, data);
		string extras = "40 click 1660 778\n70 screen\n";
		Assert.Contains("Time played\n3.00h", HostRun.RunProcess("MainMenu", extras, 71, dir).Replace("\r", ""));

		File.WriteAllText(Path.Combine(dir, "SeumData-v10.sav"), "not a save");
		Assert.Contains("Time played\n0.00h", HostRun.RunProcess("MainMenu", extras, 71, dir).Replace("\r", ""));
	}

	// Config.yaml's keys apply at start: the forced resolution is the options' only one, autoUnlockSave
	// finishes every level but 90 with tier 1 and saves.
	[Fact]
	public void ConfigYamlKeysApplyAtStart()
	{
		string dir = HostRun.NewDataDir();
		File.WriteAllText(Path.Combine(dir, "Config.yaml"),
			"decalsDisabled: \"true\"\nautoUnlockSave: \"true\"\ntargetFrameRate: \"30\"\nforceWidth: \"1280\"\nforceHeight: \"720\"\nforceWindowMode: \"1\"\n");
		// At 1280x720 the layout scales by 2/3: Options, then Graphics.
		string output = Run("40 click 1107 579\n50 click 635 111\n60 screen\n", 61, dir, out Assembly game, out Assembly stubs);
		Assert.Contains("Resolution\n1280 x 720 (16:9)\n", Screen(output, 60));
		Assert.Single((Array)Value(game, "Options.resolutionLabels"));
		Assert.Equal(1280, Value(stubs, "Screen.width"));
		Assert.Equal(true, Value(game, "DebugHud.decalsDisabled"));
		Assert.Equal(30, Value(stubs, "Application.targetFrameRate"));

		GameData data;
		using (FileStream file = File.OpenRead(Path.Combine(dir, "SeumData-v10.sav")))
			data = (GameData)new BinaryFormatter().Deserialize(file);
		var levels = Assert.Single(data.accounts).levels;
		Assert.True(levels[0].finished && levels[0].skullWonTier == 1);
		Assert.False(levels[90].finished);
	}
}
