using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The main menu's Workshop panel against the Steam stand-in: Your levels (publishing), Workshop levels
// (the subscribed items) and Mods. Host runs that touch level files run in a process of their own,
// as the level files are BinaryFormatter data that tests then read back.
public class WorkshopTests
{
	const string YourLevels = "125 click 1658 377\n245 click 525 179\n";
	const string Publish = "260 click 882 932\n";

	// A saved editor level (a player, a portal and a beer) with its preview, as Your levels lists it.
	static string SavedLevel(string dataDir, int number = 1, string name = "Lava Run")
	{
		string levelDir = Path.Combine(dataDir, "UGC", "Level_" + number);
		Directory.CreateDirectory(Path.Combine(levelDir, "Content"));
		var objects = new List<LevelEditor.EdObjectData>();
		foreach (string prefab in new[] { "ED_Character", "ED_Gate", "ED_Taunt" })
			objects.Add(new LevelEditor.EdObjectData { name = prefab + objects.Count, prefab = prefab, position = new Vector3(objects.Count * 4, 1f, 0f), rotation = Quaternion.identity });
		var level = new LevelEditor.LevelData { levelName = name, levelDescription = "Jump.", skullTime = 30, uberTime = 20, edObjectsData = objects, environment = "Hell1", version = 1 };
		LevelEditor.saveLevelData(level, Path.Combine(levelDir, "Content", "Level.sap"));
		File.WriteAllBytes(Path.Combine(levelDir, "Preview.jpg"), new Texture2D(4, 4).EncodeToJPG(75));
		return levelDir;
	}

	static string Screen(string output, int frame)
	{
		string start = "--- screen at frame " + frame + " ---";
		string screen = output.Substring(output.IndexOf(start) + start.Length);
		return screen.Substring(0, screen.IndexOf("--- screen at frame")).Replace("\r", "");
	}

	static ulong PublishedId(string output) => ulong.Parse(Regex.Match(output, @"filedetails/\?id=(\d+)").Groups[1].Value);

	// Publishing creates the item and writes its id to Id.bin; re-saving the level in the editor
	// (Edit, then Save and exit) makes its Level.sap newer than Id.bin.
	[Fact]
	public void PublishWritesIdBinAndTheTagGoesNotPublishedPublishedUpdatedLocally()
	{
		string dir = HostRun.NewDataDir();
		string levelDir = SavedLevel(dir);
		string edit = "310 click 1167 932\n350 key Escape\n355 click 959 577\n";
		string output = HostRun.RunProcess("MainMenu", YourLevels + "255 screen\n" + Publish + "265 screen\n" + edit + "480 screen\n", 481, dir);

		Assert.Contains("Lava Run\nNot published", Screen(output, 255));
		Assert.Contains("Lava Run\nPublished", Screen(output, 265));
		Assert.Contains("Lava Run\nUpdated locally", Screen(output, 480));
		Assert.Equal(PublishedId(output), Workshop.readIdFromDisk(levelDir));
		// The level has no DLC objects, so both DLC dependencies are removed.
		Assert.Equal(2, Regex.Matches(output, "Removed app dependency").Count);
	}

	// Publishing a level without a name fails, and the next level's publish still goes through.
	[Fact]
	public void ANamelessLevelFailsToPublishAndTheNextOnePublishes()
	{
		string dir = HostRun.NewDataDir();
		SavedLevel(dir, 1, "");
		SavedLevel(dir, 2);
		string output = HostRun.RunProcess("MainMenu", YourLevels + Publish + "265 screen\n270 click 462 336\n280 click 882 932\n290 screen\n", 291, dir);

		Assert.Contains("Level name is undefined", output);
		Assert.Contains("Lava Run\nPublished", Screen(output, 290));
	}

	// Closing the menu while a publish waits for Steam cancels it, and the next publish still goes through.
	[Fact]
	public void ClosingTheMenuMidPublishLetsTheNextPublishGoThrough()
	{
		string dir = HostRun.NewDataDir();
		SavedLevel(dir);
		string output = HostRun.RunProcess("MainMenu", YourLevels + Publish + "261 action 13\n300 click 1658 377\n420 click 525 179\n435 click 882 932\n460 screen\n", 461, dir);

		Assert.Contains("Lava Run\nPublished", Screen(output, 460));
	}

	// The publisher's item counts as subscribed: Workshop levels lists it, and Play level loads its
	// Level.sap into the Game scene and adds its id to Workshop.bin.
	[Fact]
	public void ASubscribedLevelIsListedInWorkshopLevelsAndPlayedIntoWorkshopBin()
	{
		string dir = HostRun.NewDataDir();
		SavedLevel(dir);
		string output = HostRun.RunProcess("MainMenu", YourLevels + Publish + "300 click 241 179\n330 screen\n340 click 1167 932\n460 screen\n", 461, dir);

		Assert.Contains("Lava Run\nLoading\nPlay level", Screen(output, 330));
		Assert.DoesNotContain("Play level", Screen(output, 460));
		using (BinaryReader played = new BinaryReader(File.OpenRead(Path.Combine(dir, "Workshop.bin"))))
			Assert.Equal((1, PublishedId(output)), (played.ReadInt32(), played.ReadUInt64()));
	}

	// Create new copies the template .blend and preview into the next Mod_<n>; the tab lists a mod by
	// the name in its Level.sag, or as the template's "Dummy Mod" before the first export.
	[Fact]
	public void CreateNewModCopiesTheTemplateAndTheTabNamesModsFromTheirSag()
	{
		string dir = HostRun.NewDataDir();
		string exported = Path.Combine(dir, "Mods", "Mod_1");
		Directory.CreateDirectory(exported);
		File.WriteAllBytes(Path.Combine(exported, "Level.blend"), new byte[0]);
		WriteMod(exported, "Lava Pit");
		string output = HostRun.RunProcess("MainMenu", "125 click 1658 377\n245 click 809 179\n320 click 443 806\n400 screen\n", 401, dir);

		Assert.True(File.Exists(Path.Combine(dir, "Mods", "Mod_2", "Level.blend")));
		Assert.True(File.Exists(Path.Combine(dir, "Mods", "Mod_2", "Preview.jpg")));
		Assert.Contains("Lava Pit", Screen(output, 400));
		Assert.Contains("Dummy Mod", Screen(output, 400));
	}

	static void FixedString(BinaryWriter writer, string text, int size) => writer.Write(text.PadRight(size, '\0').ToCharArray());

	// A mod as Blender exports it: Level.sag holds the meshes (here a floor and a lava pool, one
	// triangle each) and Level.sap the spawn, the tagged instances (the lava kills) and the props.
	static void WriteMod(string modDir, string name)
	{
		using (BinaryWriter sag = new BinaryWriter(File.Create(Path.Combine(modDir, "Level.sag"))))
		{
			FixedString(sag, "SAG", 3);
			sag.Write((byte)1);
			FixedString(sag, "Root", 64);
			FixedString(sag, name, 64);
			FixedString(sag, "Mind the lava.", 128);
			foreach (int value in new[] { 1, 20, 30, 0, 0, 2 })
				sag.Write(value);
			foreach (string mesh in new[] { "Floor", "Lava" })
			{
				FixedString(sag, mesh, 64);
				foreach (float value in new[] { 0f, 0f, 0f, 0f, 0f, 0f, 1f, 1f, 1f, 1f })
					sag.Write(value);
				sag.Write(1);
				sag.Write(3);
				sag.Write(1);
				foreach (float value in new[] { 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f, 0f, 0f, 0f, 1f, 0f, 0f, 1f })
					sag.Write(value);
				FixedString(sag, "Floor", 64);
				sag.Write(1);
				foreach (int index in new[] { 0, 1, 2 })
					sag.Write(index);
				sag.Write(0);
			}
		}
		using (BinaryWriter sap = new BinaryWriter(File.Create(Path.Combine(modDir, "Level.sap"))))
		{
			FixedString(sap, "SAP", 3);
			sap.Write((byte)1);
			foreach (float value in new[] { 0f, 0f, 1f, 0f, 0f, 0f, 1f })
				sap.Write(value);
			sap.Write(0);
			sap.Write(1);
			FixedString(sap, "Lava", 64);
			FixedString(sap, "Lava1", 64);
			sap.Write(1);
			FixedString(sap, "kill", 64);
			sap.Write(0);
			sap.Write(0);
			sap.Write(1);
			FixedString(sap, "Skeleton.001", 64);
			FixedString(sap, "Skeleton", 64);
			foreach (float value in new[] { 2f, 3f, 0f, 0f, 0f, 0f, 1f, 1f, 1f, 1f })
				sap.Write(value);
		}
	}

	// Play on a mod (Game.loadCustomBlenderLevelPath) imports it through RuntimeLevelImport into the
	// Game scene as level 497; a .sag with another header is refused.
	[Fact]
	public void AModIsImportedIntoTheGameSceneWithItsTagsAndPropsAndABadSagIsRefused()
	{
		Engine.Reset(HostRun.NewDataDir());
		Engine.SceneBuilder = SceneTable.Build;
		string modDir = Path.Combine(Application.persistentDataPath, "Mods", "Mod_1");
		Directory.CreateDirectory(modDir);
		WriteMod(modDir, "Lava Pit");

		Game.startedFrom = StartedFrom.LEVEL_EDITOR;
		Game.loadCustomLevelPath = "";
		Game.loadCustomBlenderLevelPath = modDir;
		Engine.LoadScene("Game");
		Engine.RunFrame();

		Assert.Equal((497, "Lava Pit"), (Game.currentLevel, LevelMetadata.levels[497].name));
		GameObject root = GameObject.Find("Root");
		Assert.Equal(new Vector3(2f, 2f, 2f), root.transform.localScale);
		Assert.Equal(3, root.transform.Find("Floor").GetComponent<MeshFilter>().sharedMesh.vertices.Length);
		Assert.True(root.transform.Find("Lava1").GetComponent<CollisionRule>().canKill);
		Assert.NotNull(root.transform.Find("Skeleton.001").GetComponent<LevelObjectId>());

		File.WriteAllBytes(Path.Combine(modDir, "Level.sag"), System.Text.Encoding.ASCII.GetBytes("SAP\u0001"));
		Assert.Null(RuntimeLevelImport.loadLevel(modDir));
		// Back in the menu, as the Workshop's close leaves it.
		Game.startedFrom = StartedFrom.DEFAULT;
	}
}
