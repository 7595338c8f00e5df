/*
 * Tests three parts of the level tools: how PositionGizmo snaps placement to its grid, how a
 * LevelEditor level survives a save and load, and which premades a seeded ProcGen course picks
 * from the PremadeMetadata catalogue. Both PositionGizmo.EffectiveGridSize and
 * PremadeMetadata.premades are static and shared with other tests, so each test that changes one
 * sets it back before it ends.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EditorAndEndlessTests
{
	[Fact]
	public void PlacementSnapsToTheNearestGridStep()
	{
		// EffectiveGridSize is static, so the old value is kept and put back in the finally block
		// whatever the asserts do.
		float saved = PositionGizmo.EffectiveGridSize;
		try
		{
			PositionGizmo.EffectiveGridSize = 4f;
			// Values round to the nearest multiple of the grid size: 5.9 / 4 = 1.475 gives 1 and
			// so 4, 6.1 / 4 = 1.525 gives 2 and so 8, and -1.9 / 4 = -0.475 gives 0.
			Assert.Equal(4f, PositionGizmo.roundToEffectiveGridSize(5.9f));
			Assert.Equal(8f, PositionGizmo.roundToEffectiveGridSize(6.1f));
			Assert.Equal(-4f, PositionGizmo.roundToEffectiveGridSize(-5.9f));
			Assert.Equal(-8f, PositionGizmo.roundToEffectiveGridSize(-6.1f));
			Assert.Equal(0f, PositionGizmo.roundToEffectiveGridSize(-1.9f));

			PositionGizmo.EffectiveGridSize = 0.5f;
			Assert.Equal(1f, PositionGizmo.roundToEffectiveGridSize(1.2f));
			// -1.3 / 0.5 = -2.6 rounds to -3 and so -1.5, while 2.5 is already on the grid and
			// stays as it is.
			Assert.Equal(-1.5f, PositionGizmo.roundToEffectiveGridSize(-1.3f));
			Assert.Equal(2.5f, PositionGizmo.roundToEffectiveGridSize(2.5f));

			// A grid size of zero turns snapping off, so the value comes back as it went in.
			PositionGizmo.EffectiveGridSize = 0f;
			Assert.Equal(-1.37f, PositionGizmo.roundToEffectiveGridSize(-1.37f));
		}
		finally
		{
			PositionGizmo.EffectiveGridSize = saved;
		}
	}

	[Fact]
	public void ASavedLevelLoadsBackWithItsPositionsAndRotations()
	{
		string dir = HostRun.NewDataDir();
		UnityEngine.StandIn.Engine.Reset(dir);
		LevelEditor.LevelData level = new LevelEditor.LevelData
		{
			levelName = "Saved",
			edObjectsData = new List<LevelEditor.EdObjectData>
			{
				new LevelEditor.EdObjectData { name = "platform1", prefab = "Platform", position = new Vector3(4f, -2.5f, 12.25f), rotation = Quaternion.Euler(0f, 90f, 0f) },
				new LevelEditor.EdObjectData { name = "gate1", prefab = "Gate", position = new Vector3(-8f, 0.5f, 3f), rotation = Quaternion.Euler(10f, -45f, 30f), waypoints = new List<string> { "waypoint1" } }
			},
			cameraSSPos = new Vector3(1f, 20f, -5f),
			cameraSSRot = Quaternion.Euler(30f, 0f, 0f),
			objectSources = new[] { LevelEditor.ObjectsSource.TDSotM },
			modifiers = ModifierType.Mirror
		};
		string path = Path.Combine(dir, "Level.sap");

		LevelEditor.saveLevelData(level, path);
		LevelEditor.LevelData loaded = LevelEditor.loadLevelData(path);

		Assert.Equal("Saved", loaded.levelName);
		Assert.Equal(2, loaded.edObjectsData.Count);
		// The objects load back in the order they were saved, so each one is compared with the one
		// at the same index.
		for (int i = 0; i < 2; i++)
		{
			Assert.Equal(level.edObjectsData[i].position, loaded.edObjectsData[i].position);
			Assert.Equal(level.edObjectsData[i].rotation, loaded.edObjectsData[i].rotation);
		}
		Assert.Equal(new List<string> { "waypoint1" }, loaded.edObjectsData[1].waypoints);
		Assert.Equal(level.cameraSSPos, loaded.cameraSSPos);
		Assert.Equal(level.cameraSSRot, loaded.cameraSSRot);
	}

	/// <summary>
	/// Runs the algorithm for the given seed and number of steps, then returns the ids of the
	/// premades it placed, in order.
	/// </summary>
	static int[] placedPremadeIds(int seed, int steps)
	{
		return new ProcGen.Algorithm(seed).Get(steps).premades.Select(premade => premade.id).ToArray();
	}

	[Fact]
	public void AnEndlessCoursePlacesOnlyCataloguedPremades()
	{
		UnityEngine.StandIn.Engine.Reset(HostRun.NewDataDir());
		// init fills the catalogue that the algorithm reads, so it has to run before any course is
		// built.
		PremadeMetadata.init();
		int[] catalogue = PremadeMetadata.premades.Select(premade => premade.id).ToArray();

		int[] placed = placedPremadeIds(7, 600);

		Assert.NotEmpty(placed);
		Assert.All(placed, id => Assert.Contains(id, catalogue));
	}

	[Fact]
	public void InvalidatedPremadesAreNoLongerPicked()
	{
		UnityEngine.StandIn.Engine.Reset(HostRun.NewDataDir());
		PremadeMetadata.init();
		PremadeMetadata.premades = PremadeMetadata.premades
			.Append(new ProcGen.Algorithm.PremadeData(100, 0.2f, 8, true, true, true, 0))
			.Append(new ProcGen.Algorithm.PremadeData(101, 0.2f, 8, true, true, true, 0))
			.ToArray();
		// Checks that id 100 is picked before it is invalidated, so its absence later can only
		// come from the invalidation.
		Assert.Contains(100, placedPremadeIds(7, 600));

		PremadeMetadata.InvalidatePremades(new[] { 100 });
		int[] placed = placedPremadeIds(7, 600);

		Assert.DoesNotContain(100, placed);
		Assert.Contains(101, placed);
		// init reloads the catalogue and drops the two appended ids, so later tests see the usual
		// set.
		PremadeMetadata.init();
		Assert.DoesNotContain(PremadeMetadata.premades, premade => premade.id >= 100);
	}
}
