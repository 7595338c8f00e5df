using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using State = GameManager.GameplayState;

// Endless mode: the EndlessMode scene lays a course from a seed through ProcGen and the pool, and
// lays more of it as the player runs along z, with the crusher behind.
public class EndlessTests
{
	// Main menu -> Game modes -> Endless mode.
	const string ToEndless = "85 click 1660 286\n110 click 584 470\n";

	// The EndlessMode scene, with the player in play, in this process.
	static GameManager OpenEndless()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Hud.showMenu = false;
		Accounts.current = Accounts.createAccount("endless " + System.Guid.NewGuid().ToString("N"));
		Engine.LoadScene("EndlessMode");
		Frames(3);
		Frames(1, "Fire1");
		Frames(2);
		return Object.FindObjectOfType<GameManager>();
	}

	public static void Frames(int n, string action = null)
	{
		for (int i = 0; i < n; i++)
		{
			if (action != null)
				HostInput.Action(action);
			Engine.RunFrame();
		}
	}

	static Transform[] platforms() => EndlessModeObjPool.instanceRef.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.name.StartsWith("platform")).ToArray();

	static Transform[] props() => EndlessModeObjPool.instanceRef.transform.Cast<Transform>().Where(t => t.name.EndsWith("objects")).SelectMany(t => t.Cast<Transform>()).ToArray();

	[Fact]
	public void EndlessModeFromTheGameModesPanelCountsTheMetresRun()
	{
		string input = ToEndless + "300 screen\n310 action Fire1\n" + string.Concat(Enumerable.Range(320, 40).Select(f => f + " action 1\n"));
		string[] screens = HostRun.Run("MainMenu", input, 361).Split("--- screen at frame ");

		Assert.Contains("Endless Mode\nAim and click to start", screens[1]);
		Assert.Contains("0 m", screens[1]);
		Assert.Matches("\n[1-9][0-9]* m\n", screens[2]);
	}

	// The course is the seed's: the same seed lays the same platforms, props and premades, another
	// seed lays others.
	[Fact]
	public void OneSeedGivesOneCourseAndAnotherSeedAnother()
	{
		Engine.Reset(HostRun.NewDataDir());
		PremadeMetadata.init();
		string course(int seed)
		{
			ProcGen.Algorithm.Packet packet = new ProcGen.Algorithm(seed).Get(150);
			return string.Join(";", packet.platforms.Select(p => p.position + ":" + string.Join(",", p.renderMesh.vertices)))
				+ "|" + string.Join(";", packet.instances.Select(i => i.id + "@" + i.position))
				+ "|" + string.Join(";", packet.premades.Select(p => p.id + "@" + p.position));
		}

		string first = course(7);

		Assert.Contains("@", first);
		Assert.Equal(first, course(7));
		Assert.NotEqual(first, course(8));
	}

	// Running ahead makes the spawner lay the course on ahead of the player and drop the props left
	// far behind; the crusher follows.
	[Fact]
	public void ThePoolLaysTheCourseAheadOfThePlayerAndDropsWhatIsFarBehind()
	{
		GameManager manager = OpenEndless();
		float furthest = platforms().Max(t => t.position.z);
		Transform[] first = props();
		float crusher = Game.endlessModeCrusher.transform.position.z;

		for (int i = 0; i < 80; i++)
		{
			manager.transform.position += new Vector3(0f, 0f, 50f);
			Frames(1);
		}

		Assert.NotEmpty(first);
		Assert.True(platforms().Concat(props()).Max(t => t.position.z) > System.Math.Max(furthest, manager.transform.position.z));
		Assert.All(first, t => Assert.True(t == null));
		Assert.True(Game.endlessModeCrusher.transform.position.z > crusher);
	}

	// Caught by the crusher at 700 m: the endless board gets the metres, with Run666m, and the 66th
	// death gives Endless66. Restarting lays a course from a new seed, from zero metres.
	[Fact]
	public void ADeathSubmitsTheMetresAndARestartLaysANewCourse()
	{
		GameManager manager = OpenEndless();
		Accounts.current.levels[499].timesDied = 65;
		Vector3[] course = platforms().Select(t => t.position).ToArray();
		manager.transform.position += new Vector3(0f, 0f, 700f);
		Frames(2);

		CollisionRule.reportCollision("crusher", manager.gameObject, Game.endlessModeCrusher, manager.transform.position, Vector3.up);
		Frames(3);

		Assert.Equal(State.FAIL_LEVEL, manager.gameplayState);
		int[] details = new int[0];
		Assert.Equal(700, SpeedrunTests.BoardScore("endless0_v9d", details));
		SteamUserStats.GetAchievement("Run666m", out bool run666);
		SteamUserStats.GetAchievement("Endless66", out bool endless66);
		Assert.True(run666 && endless66);

		Frames(1, "Restart");
		Frames(4);
		Assert.Equal(State.START_LEVEL_AIM, manager.gameplayState);
		Assert.Equal(0f, FPSInputController.metersRunned);
		Assert.NotEqual(course, platforms().Select(t => t.position).ToArray());
	}
}
