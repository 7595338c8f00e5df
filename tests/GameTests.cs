using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using Steamworks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using State = GameManager.GameplayState;

// The Game scene: level 61 with the character at its spawn, played through the host's actions.
public class GameTests
{
	// Opens the Game scene for a new account whose last level is 61, in this process.
	internal static GameManager OpenLevel(StartedFrom startedFrom = StartedFrom.DEFAULT)
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Game.startedFrom = startedFrom;
		Game.loadCustomLevelPath = null;
		Game.loadCustomBlenderLevelPath = null;
		Hud.showMenu = false;
		// Time starts again at the reset, so a cursor snap of an earlier result screen would outlast it.
		typeof(GameCursor).GetField("snapTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, -10f);
		Options.active = false;
		Workshop.active = false;
		Accounts.current = Accounts.createAccount("game " + System.Guid.NewGuid().ToString("N"));
		Accounts.current.lastLevel = 61;
		Engine.LoadScene("Game");
		Frames(3);
		return GameObject.Find("Character(Clone)").GetComponent<GameManager>();
	}

	internal static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	// Presses the action for n frames in a row.
	internal static void Hold(string action, int n)
	{
		for (int i = 0; i < n; i++)
		{
			HostInput.Action(action);
			Engine.RunFrame();
		}
	}

	// Centres of the escape menu's and Options' buttons (screen pixels).
	const string MoreOptions = "802 769", OptionsBack = "338 902", Resume = "803 287";

	// Each step is a click at "x y", a key or an action, then ten frames.
	static void Steps(params string[] steps)
	{
		foreach (string step in steps)
		{
			string[] xy = step.Split(' ');
			if (xy.Length == 2)
				HostInput.Click(float.Parse(xy[0]), float.Parse(xy[1]));
			else if (System.Enum.TryParse(step, out KeyCode key))
				HostInput.Key(key);
			else
				HostInput.Action(step);
			Frames(10);
		}
	}

	static Vector3 Spawn() => Game.levelData.spawnPointPositions[0] + Game.level.transform.position;

	[Fact]
	public void TheLevelStartsAtItsSpawnAndThePlayerMovesJumpsAndFires()
	{
		GameManager manager = OpenLevel();
		CharacterMotor motor = manager.GetComponent<CharacterMotor>();
		Assert.Equal(61, Game.currentLevel);
		Assert.Equal(State.START_LEVEL_AIM, manager.gameplayState);
		Assert.Equal(Spawn(), manager.transform.position);

		Hold("Fire1", 1);
		Frames(2);
		Assert.Equal(State.IN_GAME, manager.gameplayState);
		Vector3 start = manager.transform.position;
		Hold("Move Vertical", 30);
		Assert.True(Vector3.Dot(manager.transform.position - start, manager.transform.forward) > 1f);

		Hold("Jump", 1);
		Assert.Equal(Time.time, motor.inputJumpDownTimestamp);
		Hold("Fire1", 1);
		Frames(2);
		Assert.Single(Game.transientLevelContainer.GetComponentsInChildren<Projectile>());
		Assert.Equal(1, Accounts.current.fireballsShotCount);

		// Off the ground the fall speeds up with gravity, so half a second drops the player over two units.
		float y = manager.transform.position.y;
		Frames(30);
		Assert.True(y - manager.transform.position.y > 2f);
	}

	// Keys bound in Options (from the escape menu) drive the level with no action of the host: the fire key
	// starts the run and fires, the power-up key reaches the power-up code, the hand key plays the hand.
	[Fact]
	public void KeysBoundInOptionsFireUseThePowerupAndPlayTheHand()
	{
		GameManager manager = OpenLevel();
		Steps("MenuBuild", MoreOptions, "650 166", "1266 654", "F", "1266 765", "G", "1266 543", "H", OptionsBack, Resume);
		Assert.False(Hud.showMenu);

		HostInput.Key(KeyCode.F);
		Frames(3);
		Assert.Equal(State.IN_GAME, manager.gameplayState);
		HostInput.Key(KeyCode.F);
		HostInput.Key(KeyCode.G);
		Frames(2);
		Assert.Equal(1, Accounts.current.fireballsShotCount);
		Assert.Contains(Replay.replay.events.SelectMany(e => e).Take(Replay.replay.eventCount), e => e.type == (int)ReplayEvent.FIRE2);

		Game.currentLevel = 90;
		HostInput.Key(KeyCode.H);
		Frames(2);
		SteamUserStats.GetAchievement("HailSatan", out bool hand);
		Assert.True(hand);
	}

	// Options' Quality (the Graphics tab's list, from the escape menu) switches the level's effects, the
	// player camera's SMAA and SSAO and the map camera's: the lowest picks the environment's low effects with
	// both off, the highest its usual effects with both on. The list's arrow (at the first or last entry
	// it does nothing) is clicked as often as the list is long.
	[Theory]
	[InlineData("497 439", "EffectsHell1Low(Clone)", false)]
	[InlineData("854 439", "EffectsHell1(Clone)", true)]
	public void TheQualityOptionSwitchesTheEffectsAndTheCamerasAntiAliasingAndOcclusion(string arrow, string effects, bool on)
	{
		GameManager manager = OpenLevel();
		Steps("MenuBuild", MoreOptions, "952 166", arrow, arrow, arrow, arrow);
		Steps(OptionsBack, Resume);
		Assert.NotNull(GameObject.Find(effects));
		GameObject camera = manager.GetComponent<FPSInputController>().characterView.playerCamera;
		Assert.Equal(new[] { on, on }, new[] { camera.GetComponent<Smaa.SMAA>().enabled, camera.GetComponent<SSAOPro>().enabled });

		Steps("MenuBuild", "956 536");
		Frames(120);
		GameObject map = Object.FindObjectOfType<LevelSelector>().selectorCamera;
		Assert.Equal(new[] { on, on }, new[] { map.GetComponent<Smaa.SMAA>().enabled, map.GetComponent<SSAOPro>().enabled });
	}

	[Fact]
	public void RestartPutsThePlayerBackAtTheSpawnToAimAgain()
	{
		GameManager manager = OpenLevel();
		Hold("Fire1", 1);
		Frames(2);
		Hold("Move Vertical", 30);
		Assert.NotEqual(Spawn(), manager.transform.position);

		Hold("Restart", 1);
		Frames(4);
		Assert.Equal(State.START_LEVEL_AIM, manager.gameplayState);
		Assert.Equal(Spawn(), manager.transform.position);
	}

	// Each run started is a try and each restart a restart, saved as they are counted: Extras shows them
	// after leaving through the escape menu, and again at the next start.
	[Fact]
	public void TriesAndRestartsAreCountedAndKept()
	{
		string dir = HostRun.NewDataDir();
		string stats = "Game stats\nFinishes\n0\nDeaths\n0\nRestarts\n2\nTries\n3\n";
		Assert.Contains(stats, HostRun.Run("Game", "30 action Fire1\n60 action Restart\n90 action Fire1\n120 action Restart\n150 action Fire1\n170 action MenuBuild\n180 click 1111 752\n300 click 1660 778\n330 screen\n", 331, dir));
		Assert.Contains(stats, HostRun.RunProcess("MainMenu", "70 click 1660 778\n90 screen\n", 91, dir).Replace("\r", ""));
	}

	// A finish within the level's uber time: the account's record of the level is updated and saved, and
	// the board entry the game's download request reads back carries the run's replay summary in its
	// details, as the game encodes it for the player (the replay file beside it: LeaderboardTests).
	[Fact]
	public void AFinishSavesTheLevelsRecordAndPutsTheRunsSummaryOnTheBoard()
	{
		LeaderboardTests.FinishedRun(60);

		int score = (int)Game.thisLevelPreviousTimes[0];
		LevelData level = Accounts.current.levels[61];
		Assert.True(level.finished);
		Assert.Equal(new[] { score, score, 2 }, new[] { level.score, level.lastScore, level.skullWonTier });
		Assert.Equal(new[] { 1, 1 }, new[] { Accounts.current.skullsNormal, Accounts.current.skullsUber });
		string save = (string)typeof(Accounts).GetField("saveDataPathNeo", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		GameData saved;
		using (FileStream file = File.OpenRead(save))
			saved = (GameData)new BinaryFormatter().Deserialize(file);
		LevelData savedLevel = saved.accounts.Single(a => a.name == Accounts.current.name).levels[61];
		Assert.True(savedLevel.finished);
		Assert.Equal(new[] { score, 2 }, new[] { savedLevel.score, savedLevel.skullWonTier });

		SteamDownloadRequest download = new SteamDownloadRequest(61, LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL, LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL, LeaderboardType.Regular);
		for (int i = 0; i < 5 && !download.finished; i++)
			SteamAPI.RunCallbacks();
		SteamScore entry = download.downloadedScores.Take(download.scoreCount).Single(s => s.id == SteamUser.GetSteamID());
		Assert.Equal(score, entry.time);
		byte[] summary = SteamUploadRequest.convertSteamFormatToBytesNoEncoding(SteamUploadRequest.convertBytesToSteamFormat(
			Replay.replaySummary(Replay.replay), System.BitConverter.GetBytes(SteamUser.GetSteamID().m_SteamID)));
		Assert.Equal(summary, entry.info.Take(summary.Length));
	}
}
