using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The secrets reached from input, run through the game's code in this process: the map's and the
// level's scenes are set up here only as far as each secret needs.
public class EasterEggTests
{
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	// The typed letters (upper-cased, the last 18 kept) are hashed on Return and compared with the
	// code's digest; a wrong code does nothing. Nothing here knows or makes the right code.
	[Fact]
	public void WrongKnightCodeIsHashedAndDoesNothing()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Engine.LoadScene("MainMenu");
		Frames(3);
		TextWriter output = Console.Out, errors = Console.Error;
		var log = new StringWriter();
		Console.SetOut(log);
		Console.SetError(log);
		try
		{
			HostInput.Type("not-the 2 code");
			Engine.RunFrame();
			HostInput.Key(KeyCode.Return);
			Frames(2);
		}
		finally
		{
			Console.SetOut(output);
			Console.SetError(errors);
		}
		string typed = typeof(Game).GetField("builder", Hidden).GetValue(null).ToString();
		Assert.Equal(18, typed.Length);
		Assert.EndsWith("NOTTHECODE", typed);
		string hash = (string)typeof(Game).GetMethod("Md5Sum", Hidden).Invoke(null, new object[] { typed });
		Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(typed))).ToLowerInvariant(), hash);
		Assert.DoesNotContain("commonLateUpdate", log.ToString());
		Assert.DoesNotContain("You're not worthy.", log.ToString());
	}

	// On the map, confirming while the camera turns past floor 6's window (slots 5 and 6) enters level
	// 91, and past floor 4's beer (slots 3 and 4) takes the hub's secret beer once.
	[Fact]
	public void MapWindowEntersThe666LevelAndTheSecretBeerIsTakenOnce()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		LevelSelector.selectorDaily = false;
		LevelSelector.selectorDlc = -1;
		Game.startedFrom = StartedFrom.DEFAULT;
		Accounts.current = Accounts.createAccount("eggs " + Guid.NewGuid().ToString("N"));
		Accounts.current.introData = 3;
		Engine.LoadScene("LevelSelector");
		Frames(5);
		LevelSelector selector = UnityEngine.Object.FindObjectOfType<LevelSelector>();
		int Confirm(int zone, int slot, float cameraRotationY)
		{
			foreach ((string name, object value) in new (string, object)[] { ("zone", zone), ("lastZone", zone), ("selectedSlot", slot), ("cameraRotationY", cameraRotationY), ("levelToGoTo", -1) })
				typeof(LevelSelector).GetField(name, Hidden).SetValue(selector, value);
			typeof(LevelSelector).GetMethod("playSelected", Hidden).Invoke(selector, null);
			return (int)typeof(LevelSelector).GetField("levelToGoTo", Hidden).GetValue(selector);
		}

		Assert.Equal(91, Confirm(6, 5, 160f));
		Assert.Equal(91, Confirm(6, 6, 172f));
		Assert.Equal(LevelSelector.levelMapping[6][5], Confirm(6, 5, 176f));

		Assert.NotNull(GameObject.Find("taunt"));
		Assert.Equal(-1, Confirm(4, 3, 110f));
		Engine.RunFrame();
		Assert.True(Accounts.current.levels[118].tauntFound);
		Assert.Null(GameObject.Find("taunt"));
		Assert.Equal(LevelSelector.levelMapping[4][3], Confirm(4, 3, 110f));
	}

	// A level's beer turns into a bacon strip on each floor's beer level (and 149), into a gift on the
	// Bribenia levels, and stays a beer elsewhere.
	[Fact]
	public void BeersBecomeBaconOrGiftsByLevel()
	{
		Engine.Reset(HostRun.NewDataDir());
		foreach ((int level, int type, string holder) in new[] { (9, Taunt.TYPE_BACON, "BaconStrip(Clone)"), (149, Taunt.TYPE_BACON, "BaconStrip(Clone)"), (147, Taunt.TYPE_PRESENT, "SEUMgift(Clone)"), (61, Taunt.TYPE_BEER, "Level") })
		{
			Game.currentLevel = level;
			GameObject beer = new GameObject("taunt");
			beer.transform.SetParent(new GameObject("Level").transform);
			Taunt taunt = beer.AddComponent<Taunt>();
			Engine.RunFrame();
			Assert.Equal(type, taunt.type);
			Assert.Equal(holder, beer.transform.parent.name);
			Assert.Equal(type == Taunt.TYPE_BEER, beer.activeSelf);
		}
	}

	// In a level played from the editor, the 66th shot at a trigger (and not the 65th) starts level 165;
	// the trigger shows its pumpkin from 28 October to 1 November (today's date decides which branch runs).
	[Fact]
	public void SixtySixTriggerShotsOpenLevel165AndThePumpkinFollowsTheDate()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = name => true;
		Engine.LoadScene("Game");
		Game.commonInit();
		Game.startedFrom = StartedFrom.LEVEL_EDITOR;
		Game.transientLevelContainer = new GameObject("TransientLevelContainer");
		FieldInfo signal = typeof(Game).GetField("changeLevelSignal", Hidden);
		signal.SetValue(null, -1);
		typeof(Game).GetField("changeLevelSignalAfterTransition", Hidden).SetValue(null, -1);

		GameObject trigger = new GameObject("Trigger", typeof(MeshRenderer));
		trigger.transform.SetParent(new GameObject("Platform").transform);
		trigger.SetActive(false);
		TriggerObject triggerObject = trigger.AddComponent<TriggerObject>();
		foreach (string part in new[] { "arrow", "gas", "fireEffect", "pumpkin" })
			typeof(TriggerObject).GetField(part).SetValue(triggerObject, new GameObject(part));
		// Already lit, as a level can place it: each shot only counts.
		triggerObject.triggeredState = TriggerState.TRIGGERED;
		trigger.SetActive(true);
		Engine.RunFrame();

		DateTime now = DateTime.Now;
		bool halloween = (now.Month == 10 && now.Day >= 28) || (now.Month == 11 && now.Day <= 1);
		Assert.Equal(halloween, triggerObject.pumpkin.activeSelf);
		Assert.Equal(!halloween, trigger.GetComponent<MeshRenderer>().enabled);

		for (int i = 0; i < 65; i++)
			triggerObject.activate();
		Assert.Equal(-1, signal.GetValue(null));
		triggerObject.activate();
		Assert.Equal(165, signal.GetValue(null));
		signal.SetValue(null, -1);
	}
}
