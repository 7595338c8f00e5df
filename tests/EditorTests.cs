/*
 * Drives the level editor through scripted input run in a separate process, then reads the saved
 * Level.sap to check what was placed. Each script line is a frame number followed by a click, key,
 * down, up or screen step. The fragments are joined with frame numbers that rise, so their steps
 * run in order. Each run is given a frame count just past its last step. The last test builds a
 * level file in this process, plays it in the Game scene and then opens it in the editor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The level editor from the main menu's Workshop panel (Your levels -> Create new level). Clicks are
// screen pixels: the palette's icons on the left, the grid under the editor camera in the middle.
public class EditorTests
{
	const string CreateNew = "125 click 1658 377\n245 click 525 179\n260 click 443 573\n";
	// Each is placed from its icon, which leaves it selected; Escape deselects it.
	const string Character = "300 click 83 212\n305 click 960 540\n308 key Escape\n";
	/// <summary>
	/// The palette icons share the row y = 212 at x 83, 164 and 245, and each object is dropped at
	/// a different point on the grid.
	/// </summary>
	const string Gate = "310 click 164 212\n315 click 1100 540\n318 key Escape\n";
	const string Taunt = "320 click 245 212\n325 click 820 540\n328 key Escape\n";
	// Escape opens the escape menu: Save and exit.
	const string SaveAndExit = "360 key Escape\n365 click 959 577\n";

	/// <summary>
	/// This is where the first level created in a fresh data directory is saved.
	/// </summary>
	static string LevelFile(string dir) => Path.Combine(dir, "UGC", "Level_1", "Content", "Level.sap");

	/// <summary>
	/// Returns the prefab names in saved order, which is the order the objects were placed in.
	/// </summary>
	static List<string> Prefabs(string dir) => LevelEditor.loadLevelData(LevelFile(dir)).edObjectsData.Select(data => data.prefab).ToList();

	[Fact]
	public void ALevelWithAPlayerAPortalAndABeerIsSavedAndListedInYourLevels()
	{
		string dir = HostRun.NewDataDir();
		string output = HostRun.RunProcess("MainMenu", CreateNew + Character + Gate + Taunt + SaveAndExit + "480 screen\n", 481, dir);

		// The three prefabs come back in placement order, which shows nothing else was added.
		Assert.Equal(new[] { "ED_Character", "ED_Gate", "ED_Taunt" }, Prefabs(dir));
		Assert.True(File.Exists(Path.Combine(dir, "UGC", "Level_1", "Preview.jpg")));
		// LastIndexOf takes the final screen dump, and removing carriage returns lets the expected
		// newline match.
		Assert.Contains("New level\nNot published", output.Substring(output.LastIndexOf("--- screen at frame 480")).Replace("\r", ""));
	}

	// Save checks the player, then the beer, then the portal, and writes nothing while one is missing.
	[Theory]
	[InlineData(Gate + Taunt, "The level needs a player")]
	[InlineData(Character + Gate, "The level needs a beer")]
	[InlineData(Character + Taunt, "The level needs a portal")]
	public void SaveIsRefusedUntilTheLevelHasAPlayerAPortalAndABeer(string placed, string announcement)
	{
		string dir = HostRun.NewDataDir();
		string output = HostRun.RunProcess("MainMenu", CreateNew + placed + SaveAndExit + "375 screen\n", 376, dir);

		Assert.Contains(announcement, output.Substring(output.LastIndexOf("--- screen at frame 375")));
		// No Level.sap file exists because a refused save writes nothing.
		Assert.False(File.Exists(LevelFile(dir)));
	}

	// Ctrl+Z takes back the last placement (a platform) and Ctrl+Alt+Z puts it back.
	[Theory]
	[InlineData("340 down LeftControl\n341 key Z\n343 up LeftControl\n", 3)]
	[InlineData("340 down LeftControl\n341 key Z\n343 up LeftControl\n345 down LeftControl\n345 down LeftAlt\n346 key Z\n348 up LeftAlt\n348 up LeftControl\n", 4)]
	public void UndoTakesBackAPlacementAndRedoPutsItBack(string keys, int objects)
	{
		string dir = HostRun.NewDataDir();
		// The platform is the fourth object, so an undo leaves 3 and a redo brings it back to 4.
		string platform = "330 click 245 333\n335 click 960 700\n338 key Escape\n";
		HostRun.RunProcess("MainMenu", CreateNew + Character + Gate + Taunt + platform + keys + SaveAndExit, 376, dir);

		Assert.Equal(objects, Prefabs(dir).Count);
	}

	// A level holding one of every palette object (with the metadata's starting properties) opens in
	// the editor, and a test play builds each object in the Game scene from its Props/ prefab.
	[Fact]
	public void EveryPaletteObjectOpensInTheEditorAndIsBuiltByATestPlay()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		var metadata = JsonUtility.FromJson<LevelEditor.EdObjectsMetadata>(Resources.Load<TextAsset>("LevelEditor/EdObjectsMetadata").text);
		// Reflection reads the private palette groups from a new LevelEditor, and these are
		// flattened into one list with an entry for each palette object.
		var groups = (string[][])typeof(LevelEditor).GetField("edObjectNames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new LevelEditor());
		string[] palette = groups.SelectMany(group => group).ToArray();
		var level = new LevelEditor.LevelData { levelName = "All", edObjectsData = new List<LevelEditor.EdObjectData>(), environment = "Hell1", version = 1 };
		// Adds each metadata property with its initialValue; a prefab with no metadata gets no
		// properties.
		void Properties(LevelEditor.EdObjectData data, string prefab)
		{
			LevelEditor.EdObjectMetadata meta = LevelEditor.metadataForPrefab(metadata, prefab);
			if (meta != null)
			{
				data.stringProperties.AddRange(meta.stringProperties.Select(p => new LevelEditor.StringProperty { name = p.name, value = p.initialValue }));
				data.intProperties.AddRange(meta.intProperties.Select(p => new LevelEditor.IntProperty { name = p.name, value = p.initialValue }));
				data.boolProperties.AddRange(meta.boolProperties.Select(p => new LevelEditor.BoolProperty { name = p.name, value = p.initialValue }));
			}
		}
		foreach (string prefab in palette)
		{
			// Adding the index makes each name unique, and placing objects 4 units apart on x
			// keeps them from overlapping.
			var data = new LevelEditor.EdObjectData { name = prefab + level.edObjectsData.Count, prefab = prefab, position = new Vector3(level.edObjectsData.Count * 4, 1f, 0f), rotation = Quaternion.identity };
			Properties(data, prefab);
			level.edObjectsData.Add(data);
		}
		LevelEditor.EdObjectData Data(string prefab) => level.edObjectsData.Find(data => data.prefab == prefab);
		// The trigger names the saw as its target, and the Game scene has to carry this link over.
		Data("ED_Trigger").activateTargets.Add(Data("ED_Saw").name);
		LevelEditor.EdObjectData moving = Data("ED_MovingPlatformAllEdges");
		// The waypoint uses the moving platform's prefab and sits 4 units further along z; the
		// count in its name keeps that name unique.
		LevelEditor.EdObjectData waypoint = new LevelEditor.EdObjectData { name = moving.name + "-waypoint" + level.edObjectsData.Count, prefab = moving.prefab, position = moving.position + new Vector3(0f, 0f, 4f), rotation = Quaternion.identity };
		// The ED_Path properties are added on top of the ones the platform already has.
		Properties(moving, "ED_Path");
		Properties(waypoint, "ED_Waypoint");
		moving.waypoints.Add(waypoint.name);
		level.edObjectsData.Add(waypoint);
		string levelDir = Path.Combine(Application.persistentDataPath, "UGC", "Level_1");
		Directory.CreateDirectory(Path.Combine(levelDir, "Content"));
		LevelEditor.saveLevelData(level, Path.Combine(levelDir, "Content", "Level.sap"));

		Game.startedFrom = StartedFrom.DEFAULT;
		// The Game scene loads the custom level from this path, and the next 30 frames give it
		// time to build.
		Game.loadCustomLevelPath = Path.Combine(levelDir, "Content", "Level.sap");
		Engine.LoadScene("Game");
		for (int i = 0; i < 30; i++)
			Engine.RunFrame();

		// The character and the waypoint are not checked here; every other object has to exist
		// under its saved name.
		foreach (LevelEditor.EdObjectData data in level.edObjectsData.Where(data => data.prefab != "ED_Character" && data != waypoint))
			Assert.True(GameObject.Find(data.name) != null, data.name);
		Saw saw = GameObject.Find(Data("ED_Saw").name).GetComponentInChildren<Saw>();
		Assert.Equal(10f, saw.rotationSpeed);
		Assert.Equal(new[] { saw.name }, GameObject.Find(Data("ED_Trigger").name).GetComponentInChildren<TriggerObject>().activateTargets);
		MovingPlatform path = GameObject.Find(moving.name).GetComponent<MovingPlatform>();
		// The single waypoint, its duration of 2 and loop set to true are checked together as one
		// tuple.
		Assert.Equal((1, 2f, true), (path.waypoints.Length, path.waypoints[0].duration, path.loop));

		// The custom path is cleared, and levelEditorLoadSignal tells the editor which level
		// folder to open.
		Game.loadCustomLevelPath = "";
		Workshop.levelEditorLoadSignal = levelDir;
		Engine.LoadScene("LevelEditor");
		Engine.RunFrame();
		// Every saved object, the waypoint included, becomes a child of the editor's Level object.
		Assert.Equal(level.edObjectsData.Count, GameObject.Find("Level").transform.childCount);
	}
}
