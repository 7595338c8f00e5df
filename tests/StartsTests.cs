using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using Xunit;

// The other first scenes: the demo's launch check, the attract loop's splash and the name-entry screen;
// and the developer tools, each a scene of its own.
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

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.RunFrame();
	}

	// S captures every level from its start position, one a frame, into Screenshots/ beside the working
	// folder; levels whose art isn't shipped fail to load and are skipped.
	[Fact]
	public void ScreenshotsCaptureTheShippedLevels()
	{
		string dir = HostRun.NewDataDir();
		HostRun.RunProcess("Screenshots", "10 key S\n", 90, dir);
		Assert.True(File.Exists(Path.Combine(dir, "Screenshots", "Level_061_Labyrinth.png")));
	}

	// Runs a developer tool with HOME at a new folder that has a Desktop, where the tools keep their files.
	static void WithDesktopHome(Action<string> run)
	{
		string home = Environment.GetEnvironmentVariable("HOME");
		string dir = HostRun.NewDataDir();
		Directory.CreateDirectory(Path.Combine(dir, "Desktop"));
		Environment.SetEnvironmentVariable("HOME", dir);
		try
		{
			Engine.Reset(dir);
			Engine.SceneBuilder = SceneTable.Build;
			run(dir);
		}
		finally
		{
			Environment.SetEnvironmentVariable("HOME", home);
		}
	}

	// The platform's parent, pose and local scale go to the desktop file and come back after a reset.
	[Fact]
	public void TransformTestRestoresThePlatformsParentAndPoseFromItsFile()
	{
		WithDesktopHome(dir =>
		{
			Engine.LoadScene("TransformTest");
			TransformTest test = UnityEngine.Object.FindObjectOfType<TransformTest>();
			foreach (int y in new[] { 125, 245, 65 })
			{
				Frames(2);
				HostInput.Click(120, y);
			}
			Frames(2);
			Assert.Null(test.platform.transform.parent);
			HostInput.Click(120, 305);
			Frames(2);
			Assert.True(File.Exists(Path.Combine(dir, "Desktop", "SeumTransformTest.sav")));
			Assert.Equal("Container1", test.platform.transform.parent.name);
			Assert.Equal(new Vector3(1f, 2f, 3f), test.platform.transform.position);
			Assert.Equal(Vector3.one, test.platform.transform.localScale);
		});
	}

	// LoadSap builds a mesh object from test.sap on the desktop.
	[Fact]
	public void LoadSapBuildsTheDesktopFilesMesh()
	{
		WithDesktopHome(dir =>
		{
			File.WriteAllText(Path.Combine(dir, "Desktop", "test.sap"), "Floor\n1\n0\n1\n2\n\n3\n0\n0\n0\n1\n0\n0\n0\n0\n1\n");
			Engine.LoadScene("LoadSap");
			Mesh mesh = GameObject.Find("Floor").GetComponent<MeshFilter>().mesh;
			Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
			Assert.Equal(new Vector3(0f, 0f, 1f), mesh.vertices[2]);
		});
	}

	// The demo camera flies on the arrow keys, easing in, and the follower keeps to it.
	[Fact]
	public void StormDemoCameraFliesOnTheKeysAndTheFollowerKeepsUp()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Engine.LoadScene("StormVFXTerrainDemoFollowTargetPosition");
		StormVFXTerrainDemoFollowTargetPosition follower = UnityEngine.Object.FindObjectOfType<StormVFXTerrainDemoFollowTargetPosition>();
		HostInput.KeyDown(KeyCode.UpArrow);
		Frames(31);
		HostInput.KeyUp(KeyCode.UpArrow);
		Frames(1);
		// Up to 5 units/s at 10 units/s² (half a second), then eased down at 5 units/s² for a frame: 1.46.
		Assert.InRange(follower.target.position.z, 1.45f, 1.47f);
		Assert.Equal(follower.target.position, follower.transform.position);
	}

	// Props debugging sets up the game without a level; Return goes to the Game scene.
	[Fact]
	public void PropsDebugGoesToTheGameOnReturn()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		Engine.LoadScene("PropsDebug");
		Frames(2);
		Assert.NotNull(GameObject.Find("TransientLevelContainer"));
		HostInput.Key(KeyCode.Return);
		Frames(2);
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}
}
