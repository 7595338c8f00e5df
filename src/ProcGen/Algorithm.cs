/*
 * Procedurally builds an endless course of platforms, hazards, walls, decorations and premade
 * sections across five lanes, measured in distance cells. An Algorithm instance holds all
 * generation state: the next free distance in each lane, a seeded height curve, timers that insert
 * rest sections and drive a player-state machine, and the counters globalDistance and
 * spawnedDistance. A caller invokes Get repeatedly with a step count. Each step either lets
 * globalDistance catch up to content already emitted, or spawns the next piece off the lane that
 * reaches furthest. Get then turns the platform descriptions into meshes through MeshGenerator and
 * returns everything in a Packet. Grid values become world units by multiplying lanes by 8 and
 * distance by 4, with vertical offsets taken from GetHeightOffset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ProcGen
{
	/// <summary>
	/// Each instance keeps its own lane and timer state. decorOffsets is static, and every roll
	/// draws from UnityEngine.Random's global generator, so calls to Get on one instance continue
	/// the same course in order.
	/// </summary>
	public class Algorithm
	{
		/// <summary>
		/// Sets up the lane table and the height curve from the seed, and rolls the first values of
		/// both timers.
		/// </summary>
		public Algorithm(int seed)
		{
			this.platformPositions = new int[5];
			// Lane 2, the middle of lanes 0 to 4, starts at 3 while the others start at 0, so
			// GetFurthestIndex picks it first and the course begins in the centre.
			this.platformPositions[2] = 3;
			// Seeds the shared UnityEngine.Random state. The same seed reproduces the same course
			// only if no other code draws from UnityEngine.Random between these calls.
			UnityEngine.Random.InitState(seed);
			this.perlinNoisePoints = new float[32];
			this.perlinNoisePoints[0] = 0.35f;
			// Builds a random walk: each point moves up to 0.5 from the previous one and is
			// clamped to 0..1. GetHeightOffset blends between these points.
			for (int i = 1; i < 32; i++)
			{
				float step = UnityEngine.Random.Range(-0.5f, 0.5f);
				this.perlinNoisePoints[i] = Mathf.Clamp01(this.perlinNoisePoints[i - 1] + step);
			}
			// The integer Random.Range excludes its maximum, so the first rest section comes after
			// 150 to 199 steps.
			this.chillTimer = UnityEngine.Random.Range(this.chillTimerMin, this.chillTimerMax);
			// The first state change comes sooner than later ones: a quarter of 20..120 gives 5 to
			// 29 steps.
			this.stateChangeTimer = UnityEngine.Random.Range(this.stateChangeMin / 4, this.stateChangeMax / 4);
			// The table is filled once and shared by every instance. GetWallDecorations indexes it
			// with rolls from 0 to 5, so it needs exactly these six entries.
			if (Algorithm.decorOffsets == null)
			{
				Algorithm.decorOffsets = new Algorithm.DecorData[]
				{
					new Algorithm.DecorData(new Vector3(0f, 2f, 0f), new Vector3(-90f, -90f, 0f)),
					new Algorithm.DecorData(new Vector3(0f, 4f, 0f), new Vector3(-90f, 180f, 0f)),
					new Algorithm.DecorData(new Vector3(0f, 8f, 0f), new Vector3(-90f, 180f, 0f)),
					new Algorithm.DecorData(new Vector3(0f, 3f, 0f), new Vector3(-90f, 180f, 0f)),
					new Algorithm.DecorData(new Vector3(0f, 3f, 0f), new Vector3(-90f, 180f, 0f)),
					new Algorithm.DecorData(new Vector3(0f, 2f, 0f), new Vector3(-90f, 180f, 0f))
				};
			}
		}

		/// <summary>
		/// Runs length generation steps and collects everything spawned into a Packet. Each step
		/// advances globalDistance by one. A step spawns content only once globalDistance has
		/// reached spawnedDistance, and every spawn pushes spawnedDistance and the lane positions
		/// forward. Because of this, calling Get with a small length many times produces the same
		/// sequence as one long call.
		/// </summary>
		public Algorithm.Packet Get(int length)
		{
			List<Algorithm.PlatformData> platforms = new List<Algorithm.PlatformData>();
			List<Algorithm.PlatformData> decorPlatformData = new List<Algorithm.PlatformData>();
			List<Algorithm.Instance> instances = new List<Algorithm.Instance>();
			List<Algorithm.Premade> premades = new List<Algorithm.Premade>();
			List<Algorithm.Platform> walls = new List<Algorithm.Platform>();
			int hazardCount = 0;
			for (int i = 0; i < length; i++)
			{
				// Difficulty grows with distance: a target of 1 is reached at globalDistance 15
				// and 2 at globalDistance 30, and SetDifficulty clamps beyond that.
				this.SetDifficulty((float)this.globalDistance / 15f);
				// Both timers tick on every step, including catch-up steps that spawn nothing.
				this.chillTimer--;
				this.stateChangeTimer--;
				// Content already reaches this distance, so the step only advances the counter.
				if (this.globalDistance < this.spawnedDistance)
				{
					this.globalDistance++;
				}
				else
				{
					// A rest section is never inserted while in Gravity. When one is due, it takes
					// this step in place of the state check and the normal spawn.
					if (this.chillTimer <= 0 && this.playerState != Algorithm.PlayerState.Gravity)
					{
						int furthest = 0;
						for (int j = 0; j < this.platformPositions.Length; j++)
						{
							if (this.platformPositions[j] > this.platformPositions[furthest])
							{
								furthest = j;
							}
						}
						// The piece is placed just past the furthest lane. For example, lane 3 at
						// position 40 gives x = 24, z = 41 * 4 = 164, and y = the height at 160
						// plus 16.
						premades.Add(new Algorithm.Premade(0, new Vector3((float)(furthest * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthest] * 4)) + 16f, (float)((this.platformPositions[furthest] + 1) * 4))));
						// The rest section takes chillLength + 1 = 16 cells in the furthest lane
						// only, and it moves the height curve on by (15 + 2) * 4 = 68.
						this.spawnedDistance += this.chillLength + 1;
						this.platformPositions[furthest] += this.chillLength + 1;
						this.globalHeightDistanceOffset += (this.chillLength + 2) * 4;
						this.chillTimer = UnityEngine.Random.Range(this.chillTimerMin, this.chillTimerMax);
					}
					else
					{
						// Each state transition places a premade of a fixed id at the furthest
						// lane and advances that lane, spawnedDistance and the height-curve offset
						// by fixed amounts.
						if (this.stateChangeTimer <= 0)
						{
							int furthestIndex = this.GetFurthestIndex();
							// Classic cycles Normal to Teleport to Gravity and back to Normal.
							// AfterGravity and Roar also return to Normal here, but nothing in
							// this branch enters them.
							if (Game.endlessModeType == Algorithm.EndlessModeType.Classic)
							{
								Algorithm.PlayerState currentState = this.playerState;
								if (currentState != Algorithm.PlayerState.Normal)
								{
									if (currentState != Algorithm.PlayerState.Teleport)
									{
										if (currentState != Algorithm.PlayerState.Gravity)
										{
											if (currentState != Algorithm.PlayerState.AfterGravity)
											{
												if (currentState == Algorithm.PlayerState.Roar)
												{
													Algorithm.Premade statePremade = new Algorithm.Premade(4, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
													premades.Add(statePremade);
													this.playerState = Algorithm.PlayerState.Normal;
													this.spawnedDistance += 9;
													this.platformPositions[furthestIndex] += 9;
													this.globalHeightDistanceOffset += 36;
												}
											}
											else
											{
												Algorithm.Premade statePremade = new Algorithm.Premade(4, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
												premades.Add(statePremade);
												this.playerState = Algorithm.PlayerState.Normal;
												this.spawnedDistance += 12;
												this.platformPositions[furthestIndex] += 12;
												this.globalHeightDistanceOffset += 40;
											}
										}
										else
										{
											Algorithm.Premade statePremade = new Algorithm.Premade(3, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
											premades.Add(statePremade);
											this.playerState = Algorithm.PlayerState.Normal;
											this.spawnedDistance += 9;
											this.platformPositions[furthestIndex] += 9;
											this.globalHeightDistanceOffset += 36;
										}
									}
									else
									{
										// Freezes the terrain height at this point. Gravity-state
										// premades are then placed at this fixed height instead of
										// following the curve.
										this.gravityHeightOffset = this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4));
										Algorithm.Premade statePremade = new Algorithm.Premade(2, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
										premades.Add(statePremade);
										this.playerState = Algorithm.PlayerState.Gravity;
										this.spawnedDistance += 6;
										this.platformPositions[furthestIndex] += 6;
										this.globalHeightDistanceOffset += 24;
									}
								}
								else
								{
									Algorithm.Premade statePremade = new Algorithm.Premade(1, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
									premades.Add(statePremade);
									this.playerState = Algorithm.PlayerState.Teleport;
									this.spawnedDistance += 4;
									this.platformPositions[furthestIndex] += 4;
									this.globalHeightDistanceOffset += 20;
								}
							}
							else if (Game.isEndless() && Game.endlessModeType == Algorithm.EndlessModeType.TDsotM)
							{
								// This mode toggles between Normal and Roar, each time placing a
								// premade with id 4. It requires Game.isEndless() as well as the
								// mode type.
								Algorithm.PlayerState currentState = this.playerState;
								if (currentState != Algorithm.PlayerState.Normal)
								{
									if (currentState == Algorithm.PlayerState.Roar)
									{
										// Records gravityHeightOffset on leaving Roar, as the
										// Classic Teleport branch does.
										this.gravityHeightOffset = this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4));
										Algorithm.Premade statePremade = new Algorithm.Premade(4, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
										premades.Add(statePremade);
										this.playerState = Algorithm.PlayerState.Normal;
										this.spawnedDistance += 6;
										this.platformPositions[furthestIndex] += 6;
										this.globalHeightDistanceOffset += 24;
									}
								}
								else
								{
									Algorithm.Premade statePremade = new Algorithm.Premade(4, new Vector3((float)(furthestIndex * 2 * 4), this.GetHeightOffset((float)(this.platformPositions[furthestIndex] * 4)) + 16f, (float)((this.platformPositions[furthestIndex] + 1) * 4)));
									premades.Add(statePremade);
									this.playerState = Algorithm.PlayerState.Roar;
									this.spawnedDistance += 4;
									this.platformPositions[furthestIndex] += 4;
									this.globalHeightDistanceOffset += 20;
								}
							}
							// The timer resets to 20..119 steps even when no branch above matched,
							// such as in a mode other than these two.
							this.stateChangeTimer = UnityEngine.Random.Range(this.stateChangeMin, this.stateChangeMax);
						}
						// Only Normal, Teleport and Gravity spawn content here. In the other
						// states a step just advances globalDistance.
						Algorithm.PlayerState state = this.playerState;
						if (state == Algorithm.PlayerState.Normal || state == Algorithm.PlayerState.Teleport)
						{
							bool spawnPlatforms = true;
							// About 10% of spawn steps try a premade first.
							if (UnityEngine.Random.Range(0f, 1f) < this.premadeSpawnChance)
							{
								Algorithm.PremadeData premade = this.GetPremade();
								// Id 0 is GetPremade's fallback when no premade fits the lanes and
								// state, so the step drops back to ordinary platforms.
								if (premade.id != 0)
								{
									spawnPlatforms = false;
									int premadeLane = this.GetFurthestIndex();
									// premadeLane * 8 is the same lane-to-world conversion as lane
									// * 2 * 4 used above.
									premades.Add(new Algorithm.Premade(premade.id, new Vector3((float)(premadeLane * 8), this.GetHeightOffset((float)(this.platformPositions[premadeLane] * 4)) + 16f, (float)((this.platformPositions[premadeLane] + 1) * 4))));
									this.ShiftPlatformPositions(premade);
									this.spawnedDistance += premade.length + 1;
									// GetPremade has already added length + 1 to
									// globalHeightDistanceOffset, so a premade moves the curve by
									// (length + 1) * 5 in total.
									this.globalHeightDistanceOffset += (premade.length + 1) * 4;
									this.lastSpawnWasGhostPlatform = false;
								}
								else
								{
									spawnPlatforms = true;
								}
							}
							if (spawnPlatforms)
							{
								// A ghost run never follows another ghost run directly.
								if (!this.lastSpawnWasGhostPlatform && UnityEngine.Random.Range(0f, 1f) < this.ghostPlatformChance)
								{
									int ghostLane = this.GetFurthestIndex();
									// At the edge lanes the run cannot drift outward, so laneShift
									// is -1..1 in middle lanes, 0..1 in lane 0 and -1..0 in lane
									// 4.
									int minShift = (ghostLane <= 0) ? 0 : -1;
									int maxShift = (ghostLane >= 4) ? 0 : 1;
									int laneShift = UnityEngine.Random.Range(minShift, maxShift + 1);
									// Random.Range(1, 6) gives a run of 1 to 5 pieces, each
									// currJumpDistance cells apart.
									int ghostCount = UnityEngine.Random.Range(1, 6);
									int ghostDistance = ghostCount * this.currJumpDistance;
									// The pieces interpolate from ghostLane toward ghostLane +
									// laneShift. For example, lane 2, shift +1, 3 pieces and a
									// lane position of 40 give a distance of 9 and pieces at lane
									// 2, 2.33 and 2.67, at cells 42, 45 and 48 (z 168, 180, 192).
									for (int k = 0; k < ghostCount; k++)
									{
										float ghostLanePosition = (float)k / (float)ghostCount;
										ghostLanePosition *= (float)laneShift;
										ghostLanePosition += (float)ghostLane;
										float ghostDistancePosition = (float)this.platformPositions[ghostLane] + 2f;
										ghostDistancePosition += (float)k / (float)ghostCount * (float)ghostDistance;
										ghostDistancePosition *= 4f;
										// These instances sit 3 units higher than the 16 used for
										// platforms and premades.
										float ghostHeight = this.GetHeightOffset(ghostDistancePosition) + 19f;
										instances.Add(new Algorithm.Instance(2, new Vector3(ghostLanePosition * 8f, ghostHeight, ghostDistancePosition), Quaternion.identity, new Vector3(2f, 2f, 2f)));
									}
									this.lastSpawnWasGhostPlatform = true;
									// The run ends in the target lane, which becomes free from the
									// lane's old position plus ghostDistance. Ghost runs do not
									// move the height curve.
									this.platformPositions[ghostLane + laneShift] = this.platformPositions[ghostLane] + ghostDistance;
									this.spawnedDistance += ghostDistance;
								}
								else
								{
									// Ordinary step: candidate platforms are built around the
									// furthest lane. One randomly chosen candidate always spawns
									// and each of the others spawns with probability 0.9.
									Algorithm.PlatformData[] potentialPlatforms = this.GetPotentialPlatforms();
									List<Algorithm.PlatformData> spawnedPlatforms = new List<Algorithm.PlatformData>();
									int guaranteedIndex = UnityEngine.Random.Range(0, potentialPlatforms.Length);
									for (int l = 0; l < potentialPlatforms.Length; l++)
									{
										float spawnChance = (guaranteedIndex == l) ? 1f : 0.9f;
										if (UnityEngine.Random.Range(0f, 1f) < spawnChance)
										{
											// The current height and curve offset are stored on
											// the platform, because BendPlatform uses them after
											// the loop, by which time globalHeightDistanceOffset
											// may have moved.
											potentialPlatforms[l].heightOffset = this.GetHeightOffset((float)(potentialPlatforms[l].startDistance * 4));
											potentialPlatforms[l].globalOffset = this.globalHeightDistanceOffset;
											spawnedPlatforms.Add(potentialPlatforms[l]);
											platforms.Add(potentialPlatforms[l]);
											// Lane positions move only after a platform is
											// accepted. The remaining candidates already have
											// their start distances, so this does not affect them.
											this.ShiftPlatformPositions(potentialPlatforms[l]);
											Algorithm.Instance[] platformHazards = this.GetPlatformHazards(potentialPlatforms[l]);
											for (int m = 0; m < platformHazards.Length; m++)
											{
												// Hazard positions are already in world units, so
												// their z samples the curve directly.
												platformHazards[m].position += new Vector3(0f, this.GetHeightOffset(platformHazards[m].position.z), 0f);
												instances.Add(platformHazards[m]);
											}
											hazardCount += platformHazards.Length;
											Vector2[] columnsForPlatform = this.GetColumnsForPlatform(potentialPlatforms[l]);
											for (int n = 0; n < columnsForPlatform.Length; n++)
											{
												// Column cells (lane*2, distance) are centred half a
												// cell along, scaled by 4 to world units, then
												// lifted by the curve height at their own z.
												instances.Add(new Algorithm.Instance(100, new Vector3(columnsForPlatform[n].x, 4.1f, columnsForPlatform[n].y + 0.5f) * 4f + new Vector3(0f, this.GetHeightOffset((columnsForPlatform[n].y + 0.5f) * 4f), 0f), Quaternion.Euler(270f, 0f, 0f), new Vector3(2f, 2f, 2f)));
											}
										}
										// Candidates longer than 2 cells get an id 3 instance
										// centred along their length, 5.1 cells up.
										if (potentialPlatforms[l].length > 2)
										{
											float halfLength = (float)potentialPlatforms[l].length * 0.5f;
											Vector3 markerPosition = new Vector3((float)(potentialPlatforms[l].startLane * 2), 5.1f, (float)potentialPlatforms[l].startDistance + halfLength);
											Algorithm.Instance marker = new Algorithm.Instance(3, markerPosition * 4f, Quaternion.identity, new Vector3(1f, 1f, 1f));
											marker.position += new Vector3(0f, this.GetHeightOffset(marker.position.z), 0f);
											instances.Add(marker);
										}
									}
									// Walls are checked against every instance gathered so far in
									// this call, so id 1 hazards from this step can remove walls
									// that would overlap them.
									Algorithm.WallData[] platformWalls = this.GetPlatformWalls(spawnedPlatforms.ToArray(), instances.ToArray());
									List<Algorithm.WallData> spawnedWalls = new List<Algorithm.WallData>();
									for (int w = 0; w < platformWalls.Length; w++)
									{
										// Each candidate wall is kept with probability
										// platformWallChance (0.85).
										if (UnityEngine.Random.Range(0f, 1f) < this.platformWallChance)
										{
											// Walls are lifted only here, after GetPlatformWalls
											// has compared their flat positions with the hazards.
											platformWalls[w].position += new Vector3(0f, this.GetHeightOffset(platformWalls[w].position.z), 0f);
											Algorithm.MeshData meshData = MeshGenerator.GenerateWallMesh(platformWalls[w]);
											Algorithm.MeshData edgeMesh = MeshGenerator.GenerateWallEdgeMesh(platformWalls[w]);
											walls.Add(new Algorithm.Platform(meshData, edgeMesh, new Algorithm.MeshData[]
											{
												meshData
											}, platformWalls[w].position));
											spawnedWalls.Add(platformWalls[w]);
										}
									}
									// Clearing the flag lets the next step roll for a ghost run
									// again.
									this.lastSpawnWasGhostPlatform = false;
									Algorithm.Instance[] wallDecorations = this.GetWallDecorations(spawnedWalls.ToArray());
									if (wallDecorations != null && wallDecorations.Length > 0)
									{
										instances.AddRange(wallDecorations);
									}
								}
							}
						}
						else if (state == Algorithm.PlayerState.Gravity)
						{
							// In Gravity every spawn step is a premade. If none fits, the fallback
							// id 0 with length 15 is placed and applied the same way.
							Algorithm.PremadeData gravityPremade = this.GetPremade();
							int gravityLane = this.GetFurthestIndex();
							float gravityDistance = (float)((this.platformPositions[gravityLane] + 1) * 4);
							// The height is fixed at the value captured on entering the state, not
							// taken from the curve.
							premades.Add(new Algorithm.Premade(gravityPremade.id, new Vector3((float)(gravityLane * 8), 16f + this.gravityHeightOffset, gravityDistance)));
							this.ShiftPlatformPositions(gravityPremade);
							this.spawnedDistance += gravityPremade.length + 1;
							this.globalHeightDistanceOffset += (gravityPremade.length + 1) * 4;
						}
						// Spawn steps advance globalDistance by one here, as catch-up steps do
						// above.
						this.globalDistance++;
					}
				}
			}
			// Ghost runs and premades can push a lane past spawnedDistance. Raising it to the
			// furthest lane keeps later steps from spawning over that ground.
			int lastFurthest = this.GetFurthestIndex();
			if (this.spawnedDistance < this.platformPositions[lastFurthest])
			{
				this.spawnedDistance = this.platformPositions[lastFurthest];
			}
			// Each platform gets its collision meshes first. A render mesh is then built from
			// them.
			Algorithm.MeshData[][] platformMeshes = new Algorithm.MeshData[platforms.Count][];
			for (int p = 0; p < platforms.Count; p++)
			{
				platformMeshes[p] = MeshGenerator.GeneratePlatformMeshes(platforms[p]);
			}
			Algorithm.MeshData[][] decorMeshes = new Algorithm.MeshData[decorPlatformData.Count][];
			for (int d = 0; d < decorPlatformData.Count; d++)
			{
				decorMeshes[d] = MeshGenerator.GeneratePlatformMeshes(decorPlatformData[d]);
			}
			Algorithm.Platform[] platformArray = new Algorithm.Platform[platformMeshes.Length];
			Algorithm.Platform[] decorArray = new Algorithm.Platform[decorMeshes.Length];
			for (int p = 0; p < platformMeshes.Length; p++)
			{
				Algorithm.MeshData renderMesh = MeshGenerator.GenerateRenderMesh(platformMeshes[p]);
				// The base position uses lane * 8 and distance * 4 at height 16, before bending.
				Vector3 platformPosition = new Vector3((float)(platforms[p].startLane * 8), 16f, (float)(platforms[p].startDistance * 4));
				platformArray[p] = new Algorithm.Platform(renderMesh, platformMeshes[p], platformPosition);
				// Bends the platform along the height curve, using the offsets recorded when it
				// spawned.
				platformArray[p] = MeshGenerator.BendPlatform(platformArray[p], this, platforms[p].globalOffset, platforms[p].heightOffset);
			}
			for (int d = 0; d < decorMeshes.Length; d++)
			{
				// sideOffset is in -1..1. The height boost is (1 - |s^3|) * 10, so s = 0 gives y =
				// (5 + 10) * 4 = 60 and s = ±1 gives y = 20, with x spread over ±12 cells around
				// cell 4.
				float sideOffset = UnityEngine.Random.Range(-1f, 1f);
				float heightBoost = 1f - Mathf.Abs(sideOffset * sideOffset * sideOffset);
				heightBoost *= 10f;
				sideOffset *= 12f;
				Vector3 position = new Vector3(sideOffset + 4f, 5f + heightBoost, (float)decorPlatformData[d].startDistance);
				decorArray[d] = new Algorithm.Platform(MeshGenerator.GenerateRenderMesh(decorMeshes[d]), decorMeshes[d], position * 4f);
				Vector3 rotation = new Vector3(UnityEngine.Random.Range(-2f, 2f) * sideOffset, UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-180f, 180f));
				decorArray[d].rotation = rotation;
			}
			// walls and decorPlatforms stay null when empty, so readers must check for null rather
			// than for an empty array.
			Algorithm.Packet result = new Algorithm.Packet(platformArray, instances.ToArray(), premades.ToArray());
			if (walls.Count > 0)
			{
				result.walls = walls.ToArray();
			}
			if (decorArray.Length > 0)
			{
				result.decorPlatforms = decorArray;
			}
			return result;
		}

		/// <summary>
		/// Maps a target to three scales. At target 0 they are platform 0.5, hazard 1 and premade
		/// 0. At target 1 they are 1, 2 and 1. Hazard reaches its cap of 3 at target 2.
		/// </summary>
		public void SetDifficulty(float target)
		{
			this.platformDifficulty = Mathf.Clamp01(target / 2f + 0.5f);
			this.hazardDifficulty = Mathf.Clamp(target + 1f, 1f, 3f);
			this.premadeDifficulty = Mathf.Clamp01(target);
		}

		/// <summary>
		/// Picks a premade that fits within lanes 0..4 from the furthest lane and is allowed in the
		/// current state. It favours difficulty close to premadeDifficulty and shifts the height
		/// curve by length + 1.
		/// </summary>
		private Algorithm.PremadeData GetPremade()
		{
			int furthestIndex = this.GetFurthestIndex();
			List<Algorithm.PremadeData> candidates = new List<Algorithm.PremadeData>();
			for (int i = 0; i < PremadeMetadata.premades.Length; i++)
			{
				Algorithm.PremadeData candidate = PremadeMetadata.premades[i];
				// Ids below 100 are never chosen here. Get places them directly on state changes
				// and rest sections.
				if (candidate.id >= 100)
				{
					bool fits = true;
					for (int j = 0; j < candidate.endPoints.Length; j++)
					{
						// Every end point, offset from the furthest lane, must land in lanes 0..4.
						// For example, from lane 4 an end point of +1 rejects the premade.
						if (furthestIndex + candidate.endPoints[j] < 0 || furthestIndex + candidate.endPoints[j] > 4)
						{
							fits = false;
						}
					}
					// Only Normal, Gravity and Teleport have allow flags, so in AfterGravity or
					// Roar the candidate list is always empty.
					if (fits && ((this.playerState == Algorithm.PlayerState.Normal && candidate.allowInNormal) || (this.playerState == Algorithm.PlayerState.Gravity && candidate.allowInGravity) || (this.playerState == Algorithm.PlayerState.Teleport && candidate.allowInTeleport)))
					{
						candidates.Add(candidate);
					}
				}
			}
			// Sorting uses PremadeData.CompareTo, ordering by difficulty.
			candidates.Sort();
			if (candidates.Count == 0)
			{
				// The fallback has id 0, difficulty 0, length 15, all states allowed and a single
				// end point of 0.
				return new Algorithm.PremadeData(0, 0f, 15, true, true, true);
			}
			float[] weights = new float[candidates.Count];
			float totalWeight = 0f;
			for (int k = 0; k < candidates.Count; k++)
			{
				// Weights are 100 minus the difficulty gap. For example, premadeDifficulty 0.5
				// gives 99.7 for difficulty 0.2 and 99.5 for 1.0, so small gaps barely shift the
				// odds.
				float weight = 100f - Mathf.Abs(this.premadeDifficulty - candidates[k].difficulty);
				totalWeight += weight;
				weights[k] = weight;
			}
			// Roulette selection: subtract weights in order until the roll goes negative. If
			// rounding leaves it non-negative, the last candidate is chosen.
			float roll = UnityEngine.Random.Range(0f, totalWeight);
			int chosen = 0;
			for (int l = 0; l < weights.Length; l++)
			{
				roll -= weights[l];
				chosen = l;
				if (roll < 0f)
				{
					break;
				}
			}
			Algorithm.PremadeData result = candidates[chosen];
			// This adds to the curve offset without the factor of 4 that Get applies.
			this.globalHeightDistanceOffset += result.length + 1;
			return result;
		}

		/// <summary>
		/// Builds candidate platforms off the furthest lane. At higher difficulty these can be a
		/// turn platform, side platforms in neighbouring lanes, and a straight platform in the same
		/// lane when there is no turn.
		/// </summary>
		private Algorithm.PlatformData[] GetPotentialPlatforms()
		{
			int furthestIndex = this.GetFurthestIndex();
			List<Algorithm.PlatformData> platforms = new List<Algorithm.PlatformData>();
			bool canGoLeft = furthestIndex > 0;
			bool canGoRight = furthestIndex < 4;
			bool hasTurn = false;
			// The integer casts truncate. Difficulty 0.5 gives lengths 2 and 10, and difficulty 1
			// gives lengths 1 and 7.
			int minLength = (int)((float)this.minPlatformLength - this.platformDifficulty * 2f);
			int maxLength = (int)((float)this.maxPlatformLength / (this.platformDifficulty + 1f));
			// Branching happens with probability platformDifficulty / 0.8: 62.5% at 0.5 and always
			// from 0.8 up.
			if (UnityEngine.Random.Range(0f, 0.8f) < this.platformDifficulty)
			{
				if (UnityEngine.Random.Range(0f, 1f) < this.platformTurnChance)
				{
					bool turnLeft = false;
					bool turnRight = false;
					if (canGoLeft)
					{
						turnLeft = (UnityEngine.Random.Range(0f, 1f) < 0.5f);
					}
					if (canGoRight)
					{
						turnRight = (UnityEngine.Random.Range(0f, 1f) < 0.5f);
					}
					// The turn platform starts right after the lane's last cell, with a length of
					// 4 to maxLength - 1.
					Algorithm.PlatformData turnPlatform = new Algorithm.PlatformData(furthestIndex, this.platformPositions[furthestIndex] + 1, UnityEngine.Random.Range(4, maxLength));
					turnPlatform.straight = (UnityEngine.Random.Range(0f, 1f) < 0.5f);
					if (turnLeft)
					{
						turnPlatform.turnsLeft = true;
						// The branch starts 2 cells in and at least 2 cells before the end of the
						// main length.
						turnPlatform.turnLeftStart = UnityEngine.Random.Range(2, turnPlatform.length - 2);
						turnPlatform.turnLeftLength = UnityEngine.Random.Range(4, maxLength);
						canGoLeft = false;
					}
					if (turnRight)
					{
						turnPlatform.turnsRight = true;
						turnPlatform.turnRightStart = UnityEngine.Random.Range(2, turnPlatform.length - 2);
						turnPlatform.turnRightLength = UnityEngine.Random.Range(4, maxLength);
						canGoRight = false;
						if (turnLeft && !turnPlatform.straight)
						{
							// A non-straight platform with both turns branches both ways at the
							// same cell.
							turnPlatform.turnRightStart = turnPlatform.turnLeftStart;
						}
					}
					if (!turnPlatform.straight)
					{
						// Without a straight part the main lane keeps only a 2-cell stub.
						// ShiftPlatformPositions relies on this when it ends the lane at turn
						// start + 2.
						turnPlatform.length = 2;
					}
					if (turnLeft || turnRight)
					{
						platforms.Add(turnPlatform);
						hasTurn = true;
					}
				}
				if (canGoLeft && furthestIndex > 0)
				{
					// With currJumpDistance 3, side platforms start 0 or 1 cells past the furthest
					// position and are minLength + 1 to maxLength - 1 cells long.
					platforms.Add(new Algorithm.PlatformData(furthestIndex - 1, this.platformPositions[furthestIndex] + UnityEngine.Random.Range(0, this.currJumpDistance - 1), UnityEngine.Random.Range(minLength + 1, maxLength)));
				}
				if (canGoRight && furthestIndex < 4)
				{
					platforms.Add(new Algorithm.PlatformData(furthestIndex + 1, this.platformPositions[furthestIndex] + UnityEngine.Random.Range(0, this.currJumpDistance - 1), UnityEngine.Random.Range(minLength + 1, maxLength)));
				}
			}
			if (!hasTurn)
			{
				// The straight platform leaves a gap of 0 to 2 cells and is shorter, between
				// minLength and maxLength / 2 - 1 cells.
				platforms.Add(new Algorithm.PlatformData(furthestIndex, this.platformPositions[furthestIndex] + UnityEngine.Random.Range(0, this.currJumpDistance), UnityEngine.Random.Range(minLength, maxLength / 2)));
			}
			// Each candidate is pushed to start at least one cell past its own lane's position, so
			// it cannot overlap that lane. The turn platform at index 0 already starts there, so
			// it is skipped.
			for (int i = (!hasTurn) ? 0 : 1; i < platforms.Count; i++)
			{
				platforms[i] = new Algorithm.PlatformData(platforms[i].startLane, Mathf.Clamp(platforms[i].startDistance, this.platformPositions[platforms[i].startLane] + 1, 2147483647), platforms[i].length);
			}
			return platforms.ToArray();
		}

		/// <summary>
		/// Rolls hazards for one platform. Each successful roll halves the chance of another, so
		/// with hazardDifficulty 3 the first two rolls always pass, then 0.75, 0.375 and so on. The
		/// first 10 cells of the course get none.
		/// </summary>
		private Algorithm.Instance[] GetPlatformHazards(Algorithm.PlatformData platform)
		{
			List<Algorithm.Instance> hazards = new List<Algorithm.Instance>();
			float chance = this.hazardDifficulty;
			if (platform.startDistance > 10)
			{
				while (UnityEngine.Random.Range(0f, 1f) < chance)
				{
					// The roll is 0, 1 or 2, but only 0 and 1 have a case. A 2 adds nothing,
					// though the chance is still halved.
					int hazardType = UnityEngine.Random.Range(0, 3);
					switch (hazardType)
					{
					case 0:
					{
						float along = UnityEngine.Random.Range(0.2f, 0.8f);
						// Positions in the middle fifth of the platform are moved to 21% along,
						// keeping the centre clear.
						if (along > 0.4f && along < 0.6)
						{
							along = 0.21f;
						}
						float offset = (float)platform.length * along;
						Vector3 position = new Vector3((float)(platform.startLane * 2), 5f, (float)platform.startDistance + offset);
						hazards.Add(new Algorithm.Instance(0, position * 4f, Quaternion.identity, new Vector3(2f, 2f, 2f)));
						break;
					}
					case 1:
					{
						float offset = (float)platform.length * UnityEngine.Random.Range(0f, 1f);
						Vector3 position = new Vector3((float)(platform.startLane * 2), 8.5f, (float)platform.startDistance + offset);
						hazards.Add(new Algorithm.Instance(1, position * 4f, Quaternion.Euler(270f, 0f, 0f), new Vector3(1f, 1f, 1f)));
						break;
					}
					}
					chance /= 2f;
				}
			}
			// Pairs closer than 1 unit keep only the earlier hazard. After a removal j steps back,
			// so the element shifted into its slot is checked too.
			for (int i = 0; i < hazards.Count; i++)
			{
				for (int j = i + 1; j < hazards.Count; j++)
				{
					if (Vector3.Distance(hazards[i].position, hazards[j].position) < 1f)
					{
						hazards.RemoveAt(j);
						j--;
					}
				}
			}
			return hazards.ToArray();
		}

		/// <summary>
		/// Places columns every third cell from cell 1 of the main length and from cell 2 of each
		/// turn arm, each with probability platformColumnChance. Results are grid (x, distance)
		/// pairs, with x = lane * 2.
		/// </summary>
		private Vector2[] GetColumnsForPlatform(Algorithm.PlatformData platform)
		{
			List<Vector2> columns = new List<Vector2>();
			for (int i = 1; i < platform.length; i += 3)
			{
				if (UnityEngine.Random.Range(0f, 1f) < this.platformColumnChance)
				{
					columns.Add(new Vector2((float)(platform.startLane * 2), (float)(platform.startDistance + i)));
				}
			}
			if (platform.turnsLeft)
			{
				for (int j = 2; j < platform.turnLeftLength; j += 3)
				{
					if (UnityEngine.Random.Range(0f, 1f) < this.platformColumnChance)
					{
						columns.Add(new Vector2((float)((platform.startLane - 1) * 2), (float)(platform.startDistance + platform.turnLeftStart + j)));
					}
				}
			}
			if (platform.turnsRight)
			{
				for (int k = 2; k < platform.turnRightLength; k += 3)
				{
					if (UnityEngine.Random.Range(0f, 1f) < this.platformColumnChance)
					{
						columns.Add(new Vector2((float)((platform.startLane + 1) * 2), (float)(platform.startDistance + platform.turnRightStart + k)));
					}
				}
			}
			// Every platform gets at least one column at a random cell along its main length.
			if (columns.Count == 0)
			{
				columns.Add(new Vector2((float)(platform.startLane * 2), (float)(platform.startDistance + UnityEngine.Random.Range(0, platform.length))));
			}
			return columns.ToArray();
		}

		/// <summary>
		/// Proposes side walls for the spawned platforms, one length-3-or-more arm per platform,
		/// then converts them to world units and drops any wall beside an id 1 hazard within its
		/// span.
		/// </summary>
		private Algorithm.WallData[] GetPlatformWalls(Algorithm.PlatformData[] platforms, Algorithm.Instance[] instances)
		{
			List<Algorithm.WallData> walls = new List<Algorithm.WallData>();
			// usedLanes marks wall slots already claimed in this call, so two platforms never put
			// a wall in the same slot. A wall's x sits one grid unit beside a lane centre, between
			// lanes.
			bool[] usedLanes = new bool[6];
			for (int i = 0; i < platforms.Length; i++)
			{
				if (platforms[i].turnsLeft && platforms[i].turnsRight)
				{
					if (platforms[i].turnLeftLength >= 3)
					{
						if (!usedLanes[platforms[i].startLane - 1])
						{
							walls.Add(new Algorithm.WallData(new Vector3((float)((platforms[i].startLane - 1) * 2 - 1), 4f, (float)(platforms[i].startDistance + platforms[i].turnLeftStart + 2)), platforms[i].turnLeftLength - 2));
							usedLanes[platforms[i].startLane - 1] = true;
						}
						if (platforms[i].turnRightLength >= 3 && !usedLanes[platforms[i].startLane + 1])
						{
							walls.Add(new Algorithm.WallData(new Vector3((float)((platforms[i].startLane + 1) * 2 + 1), 4f, (float)(platforms[i].startDistance + platforms[i].turnRightStart + 2)), platforms[i].turnRightLength - 2));
							usedLanes[platforms[i].startLane + 1] = true;
						}
					}
				}
				else if (platforms[i].turnsLeft)
				{
					if (platforms[i].turnLeftLength >= 3 && !usedLanes[platforms[i].startLane - 1])
					{
						walls.Add(new Algorithm.WallData(new Vector3((float)((platforms[i].startLane - 1) * 2 - 1), 4f, (float)(platforms[i].startDistance + platforms[i].turnLeftStart + 2)), platforms[i].turnLeftLength - 2));
						usedLanes[platforms[i].startLane - 1] = true;
					}
				}
				else if (platforms[i].turnsRight)
				{
					if (platforms[i].turnRightLength >= 3 && !usedLanes[platforms[i].startLane + 1])
					{
						walls.Add(new Algorithm.WallData(new Vector3((float)((platforms[i].startLane + 1) * 2 + 1), 4f, (float)(platforms[i].startDistance + platforms[i].turnRightStart + 2)), platforms[i].turnRightLength - 2));
						usedLanes[platforms[i].startLane + 1] = true;
					}
				}
				else if (platforms[i].length >= 3)
				{
					if (!usedLanes[platforms[i].startLane])
					{
						walls.Add(new Algorithm.WallData(new Vector3((float)(platforms[i].startLane * 2 - 1), 4f, (float)(platforms[i].startDistance + 1)), platforms[i].length - 2));
						usedLanes[platforms[i].startLane] = true;
					}
					if (!usedLanes[platforms[i].startLane + 1])
					{
						walls.Add(new Algorithm.WallData(new Vector3((float)(platforms[i].startLane * 2 + 1), 4f, (float)(platforms[i].startDistance + 1)), platforms[i].length - 2));
						usedLanes[platforms[i].startLane + 1] = true;
					}
				}
			}
			for (int j = 0; j < walls.Count; j++)
			{
				// Converts to world units. A wall then lies at lane * 8 ± 4, and its length stays
				// in cells.
				walls[j] = new Algorithm.WallData(walls[j].position * 4f, walls[j].length);
			}
			// An id 1 hazard at x = 16, z = 100 removes a wall at x = 12 or x = 20 whose span from
			// z to z + length * 4 contains 100.
			for (int k = 0; k < instances.Length; k++)
			{
				if (instances[k].id == 1)
				{
					for (int l = 0; l < walls.Count; l++)
					{
						if (walls[l].position.x == instances[k].position.x + 4f || walls[l].position.x == instances[k].position.x - 4f)
						{
							if (walls[l].position.z < instances[k].position.z && walls[l].position.z + (float)(walls[l].length * 4) > instances[k].position.z)
							{
								walls.RemoveAt(l);
								l--;
							}
						}
					}
				}
			}
			return walls.ToArray();
		}

		/// <summary>
		/// Lists candidate decoration spots on each wall: one at each end, facing 0 and 180
		/// degrees, plus one per cell on each side at ±2 x, facing 90 and 270. A 3-cell wall gives
		/// 8 spots, and each gets a decoration with probability wallDecorChance.
		/// </summary>
		private Algorithm.Instance[] GetWallDecorations(Algorithm.WallData[] walls)
		{
			List<Algorithm.Instance> decorations = new List<Algorithm.Instance>();
			List<Algorithm.DecorData> spots = new List<Algorithm.DecorData>();
			for (int i = 0; i < walls.Length; i++)
			{
				// Spots sit 4 units above the wall's base.
				spots.Add(new Algorithm.DecorData(walls[i].position + new Vector3(0f, 4f, 0f), new Vector3(0f, 0f, 0f)));
				spots.Add(new Algorithm.DecorData(walls[i].position + new Vector3(0f, 4f, (float)(walls[i].length * 4)), new Vector3(0f, 180f, 0f)));
				for (int j = 0; j < walls[i].length; j++)
				{
					spots.Add(new Algorithm.DecorData(walls[i].position + new Vector3(-2f, 4f, (float)(j * 4 + 2)), new Vector3(0f, 90f, 0f)));
				}
				for (int k = 0; k < walls[i].length; k++)
				{
					spots.Add(new Algorithm.DecorData(walls[i].position + new Vector3(2f, 4f, (float)(k * 4 + 2)), new Vector3(0f, 270f, 0f)));
				}
			}
			for (int l = 0; l < spots.Count; l++)
			{
				if (UnityEngine.Random.Range(0f, 1f) < this.wallDecorChance)
				{
					// The roll picks one of the six decorOffsets entries. The instance id is that
					// index plus 101, and the entry's offset and rotation are added to the spot's.
					int decorIndex = UnityEngine.Random.Range(0, 6);
					decorations.Add(new Algorithm.Instance(decorIndex + 101, spots[l].position + Algorithm.decorOffsets[decorIndex].position, Quaternion.Euler(spots[l].rotation + Algorithm.decorOffsets[decorIndex].rotation), new Vector3(2f, 2f, 2f)));
				}
			}
			return decorations.ToArray();
		}

		/// <summary>
		/// Returns the lane with the largest position. Ties go to the lowest index.
		/// </summary>
		private int GetFurthestIndex()
		{
			int furthest = 0;
			for (int i = 0; i < this.platformPositions.Length; i++)
			{
				if (this.platformPositions[i] > this.platformPositions[furthest])
				{
					furthest = i;
				}
			}
			return furthest;
		}

		/// <summary>
		/// Samples the height curve with the current globalHeightDistanceOffset, so the same
		/// distance can give a different height later in a Get call.
		/// </summary>
		internal float GetHeightOffset(float distance)
		{
			return this.GetHeightOffset(distance, (float)this.globalHeightDistanceOffset);
		}

		/// <summary>
		/// Converts a world distance into a height in -8..8. For example, distance 250 with offset
		/// 0 gives segment 2.5, so the result blends points 2 and 3 with SmoothStep at t = 0.5,
		/// then 0.5 is subtracted and the result is multiplied by 16.
		/// </summary>
		internal float GetHeightOffset(float distance, float offset)
		{
			distance -= offset;
			float segment = distance / 100f;
			float t = segment - (float)((int)segment);
			int lower = (int)segment;
			int upper = (int)segment + 1;
			// Indices wrap modulo 31, so the curve repeats every 3100 units. Segment 30 blends
			// point 30 into point 0.
			lower = Mathf.Abs(lower) % 31;
			upper = Mathf.Abs(upper) % 31;
			return (Mathf.SmoothStep(this.perlinNoisePoints[lower], this.perlinNoisePoints[upper], t) - 0.5f) * 16f;
		}

		/// <summary>
		/// Advances lane positions after a platform: each turn arm frees its side lane one cell
		/// past its end. For example, start 40, arm start 3 and arm length 5 give 49. A straight
		/// main part ends at start + length, and a stub ends at start + the later turn start + 2.
		/// </summary>
		private void ShiftPlatformPositions(Algorithm.PlatformData lastPlatform)
		{
			if (lastPlatform.turnsLeft)
			{
				this.platformPositions[lastPlatform.startLane - 1] = lastPlatform.startDistance + lastPlatform.turnLeftStart + lastPlatform.turnLeftLength + 1;
			}
			if (lastPlatform.turnsRight)
			{
				this.platformPositions[lastPlatform.startLane + 1] = lastPlatform.startDistance + lastPlatform.turnRightStart + lastPlatform.turnRightLength + 1;
			}
			if (lastPlatform.straight)
			{
				this.platformPositions[lastPlatform.startLane] = lastPlatform.startDistance + lastPlatform.length;
			}
			else
			{
				// Takes the larger of the two turn starts. An unused side has a start of 0.
				int turnStart = (lastPlatform.turnLeftStart <= lastPlatform.turnRightStart) ? lastPlatform.turnRightStart : lastPlatform.turnLeftStart;
				this.platformPositions[lastPlatform.startLane] = lastPlatform.startDistance + turnStart + 2;
			}
		}

		/// <summary>
		/// Moves every end-point lane, relative to the current furthest lane, forward by length +
		/// 1. This must run before anything else changes the furthest lane, so the lanes match
		/// where the premade was placed.
		/// </summary>
		private void ShiftPlatformPositions(Algorithm.PremadeData premade)
		{
			int furthestIndex = this.GetFurthestIndex();
			for (int i = 0; i < premade.endPoints.Length; i++)
			{
				this.platformPositions[furthestIndex + premade.endPoints[i]] += premade.length + 1;
			}
		}

		private const int width = 5;

		/// <summary>
		/// The number of steps Get has processed. It sets the difficulty target.
		/// </summary>
		public int globalDistance;

		/// <summary>
		/// The distance up to which content exists. Get spawns nothing while globalDistance is
		/// below it.
		/// </summary>
		public int spawnedDistance;

		/// <summary>
		/// Length in cells of the rest section placed when chillTimer runs out.
		/// </summary>
		private int chillLength = 15;

		private int chillTimerMin = 150;

		private int chillTimerMax = 200;

		private int minPlatformLength = 3;

		private int maxPlatformLength = 15;

		private float platformDifficulty = 1f;

		private float hazardDifficulty = 1.5f;

		private float premadeDifficulty = 0.1f;

		private float platformTurnChance = 0.85f;

		private float platformColumnChance = 0.7f;

		private float platformWallChance = 0.85f;

		private float wallDecorChance = 0.5f;

		private float premadeSpawnChance = 0.1f;

		private float ghostPlatformChance = 0.2f;

		/// <summary>
		/// Shift subtracted from distances before sampling the height curve. Transitions, rest
		/// sections and premades push it forward.
		/// </summary>
		private int globalHeightDistanceOffset;

		/// <summary>
		/// Next free distance cell in each of the five lanes. Every spawn reads and advances these
		/// values.
		/// </summary>
		private int[] platformPositions;

		/// <summary>
		/// The 32 curve points, each in 0..1. Only indices 0..30 are reached by the modulo.
		/// </summary>
		private float[] perlinNoisePoints;

		/// <summary>
		/// Height captured on state transitions and used for Gravity premades.
		/// </summary>
		private float gravityHeightOffset;

		private int chillTimer;

		/// <summary>
		/// Prevents two ghost runs in a row.
		/// </summary>
		private bool lastSpawnWasGhostPlatform;

		private int stateChangeTimer;

		private int stateChangeMin = 20;

		private int stateChangeMax = 120;

		private Algorithm.PlayerState playerState;

		/// <summary>
		/// Cells per jump. It spaces ghost pieces and bounds the gaps before new platforms.
		/// </summary>
		private int currJumpDistance = 3;

		private static List<Algorithm.PremadeData> premadeList;

		/// <summary>
		/// Six position and rotation adjustments, one per decoration id from 101 to 106.
		/// </summary>
		private static Algorithm.DecorData[] decorOffsets;

		/// <summary>
		/// Read from Game.endlessModeType to pick which state cycle Get runs.
		/// </summary>
		public enum EndlessModeType
		{
			Classic,
			TDsotM
		}

		/// <summary>
		/// States of the cycle Get steps through. Each decides which spawns and premades are
		/// allowed.
		/// </summary>
		private enum PlayerState
		{
			Normal,
			Teleport,
			Gravity,
			AfterGravity,
			Roar
		}

		/// <summary>
		/// Raw mesh arrays that MeshGenerator fills. They are converted to Unity meshes on demand.
		/// </summary>
		public class MeshData
		{
			public MeshData()
			{
			}

			/// <summary>
			/// Copies the arrays into a new Mesh with three submeshes.
			/// </summary>
			public Mesh GetMesh()
			{
				Mesh mesh = new Mesh();
				mesh.vertices = this.vertices;
				mesh.triangles = this.triangles;
				mesh.normals = this.normals;
				mesh.uv = this.uvs;
				// The whole-mesh triangles are set first, then each submesh gets its own index
				// list.
				mesh.subMeshCount = 3;
				mesh.SetTriangles(this.submesh0, 0);
				mesh.SetTriangles(this.submesh1, 1);
				mesh.SetTriangles(this.submesh2, 2);
				// SetUVs takes a UV channel, not a submesh. So submesh0uv, when present, replaces
				// uvs in channel 0, and the other two fill channels 1 and 2.
				if (this.submesh0uv != null)
				{
					mesh.SetUVs(0, new List<Vector2>(this.submesh0uv));
				}
				if (this.submesh1uv != null)
				{
					mesh.SetUVs(1, new List<Vector2>(this.submesh1uv));
				}
				if (this.submesh2uv != null)
				{
					mesh.SetUVs(2, new List<Vector2>(this.submesh2uv));
				}
				return mesh;
			}

			/// <summary>
			/// Positions and triangles only, for collision.
			/// </summary>
			public Mesh GetCollMesh()
			{
				return new Mesh
				{
					vertices = this.vertices,
					triangles = this.triangles
				};
			}

			/// <summary>
			/// A single-submesh mesh with normals and UVs, with no submesh split.
			/// </summary>
			public Mesh GetWallMesh()
			{
				return new Mesh
				{
					vertices = this.vertices,
					triangles = this.triangles,
					normals = this.normals,
					uv = this.uvs
				};
			}

			public Vector3[] vertices;

			public int[] triangles;

			public Vector3[] normals;

			public Vector2[] uvs;

			public int[] submesh0;

			public int[] submesh1;

			public int[] submesh2;

			public Vector2[] submesh0uv;

			public Vector2[] submesh1uv;

			public Vector2[] submesh2uv;
		}

		/// <summary>
		/// Describes one premade section. Instances order by difficulty so GetPremade can sort
		/// candidates.
		/// </summary>
		public class PremadeData : IComparable<Algorithm.PremadeData>
		{
			public int CompareTo(Algorithm.PremadeData other)
			{
				return this.difficulty.CompareTo(other.difficulty);
			}

			public PremadeData(int id, float difficulty, int length, bool allowInNormal, bool allowInTeleport, bool allowInGravity)
			{
				this.id = id;
				this.difficulty = difficulty;
				this.length = length;
				this.allowInNormal = allowInNormal;
				this.allowInTeleport = allowInTeleport;
				this.allowInGravity = allowInGravity;
				// Without explicit end points, a premade exits only in the lane it starts from.
				this.endPoints = new int[1];
			}

			public PremadeData(int id, float difficulty, int length, bool allowInNormal, bool allowInTeleport, bool allowInGravity, params int[] endPoints)
			{
				this.id = id;
				this.difficulty = difficulty;
				this.length = length;
				this.allowInNormal = allowInNormal;
				this.allowInTeleport = allowInTeleport;
				this.allowInGravity = allowInGravity;
				// Lane offsets, relative to the entry lane, where the premade ends. GetPremade
				// rejects any that would leave lanes 0..4, and ShiftPlatformPositions advances
				// each one.
				this.endPoints = endPoints;
			}

			public int id;

			public bool allowInNormal;

			public bool allowInTeleport;

			public bool allowInGravity;

			public float difficulty;

			public int length;

			public int[] endPoints;
		}

		/// <summary>
		/// One platform in grid cells. The main part runs along startLane from startDistance, with
		/// optional arms into the neighbouring lanes starting turnLeftStart or turnRightStart cells
		/// in. It starts straight with no turns.
		/// </summary>
		internal struct PlatformData
		{
			public PlatformData(int startLane, int startDistance, int length)
			{
				this.startLane = startLane;
				this.startDistance = startDistance;
				this.length = length;
				this.straight = true;
				this.turnsLeft = false;
				this.turnsRight = false;
				this.turnLeftStart = 0;
				this.turnRightStart = 0;
				this.turnLeftLength = 0;
				this.turnRightLength = 0;
				this.heightOffset = 0f;
				this.globalOffset = 0f;
			}

			public int startLane;

			public int startDistance;

			public int length;

			public bool straight;

			public bool turnsLeft;

			public bool turnsRight;

			public int turnLeftStart;

			public int turnRightStart;

			public int turnLeftLength;

			public int turnRightLength;

			/// <summary>
			/// Curve height and curve offset recorded when the platform spawned, for BendPlatform.
			/// </summary>
			public float heightOffset;

			public float globalOffset;
		}

		/// <summary>
		/// A side wall: its base position (grid units until GetPlatformWalls scales it to world
		/// units) and its length in cells.
		/// </summary>
		internal struct WallData
		{
			public WallData(Vector3 position, int length)
			{
				this.position = position;
				this.length = length;
			}

			public Vector3 position;

			public int length;
		}

		internal struct DecorData
		{
			public DecorData(Vector3 position, Vector3 rotation)
			{
				this.position = position;
				this.rotation = rotation;
			}

			public Vector3 position;

			public Vector3 rotation;
		}

		/// <summary>
		/// A placed object identified by id. Rotation defaults to identity and scale to one.
		/// </summary>
		public struct Instance
		{
			public Instance(int id, Vector3 position)
			{
				this.id = id;
				this.position = position;
				this.rotation = Quaternion.identity;
				this.scale = Vector3.one;
			}

			public Instance(int id, Vector3 position, Quaternion rotation)
			{
				this.id = id;
				this.position = position;
				this.rotation = rotation;
				this.scale = Vector3.one;
			}

			public Instance(int id, Vector3 position, Quaternion rotation, Vector3 scale)
			{
				this.id = id;
				this.position = position;
				this.rotation = rotation;
				this.scale = scale;
			}

			public int id;

			public Vector3 position;

			public Quaternion rotation;

			public Vector3 scale;
		}

		/// <summary>
		/// A generated mesh object with its world position. rotation holds Euler angles, and
		/// edgeMesh is set only by the four-argument constructor.
		/// </summary>
		public struct Platform
		{
			public Platform(Algorithm.MeshData renderMesh, Algorithm.MeshData[] collisionMeshes, Vector3 position)
			{
				this.renderMesh = renderMesh;
				this.collisionMeshes = collisionMeshes;
				this.position = position;
				this.edgeMesh = null;
				this.rotation = Vector3.zero;
			}

			public Platform(Algorithm.MeshData renderMesh, Algorithm.MeshData edgeMesh, Algorithm.MeshData[] collisionMeshes, Vector3 position)
			{
				this.renderMesh = renderMesh;
				this.collisionMeshes = collisionMeshes;
				this.position = position;
				this.edgeMesh = edgeMesh;
				this.rotation = Vector3.zero;
			}

			public Algorithm.MeshData renderMesh;

			public Algorithm.MeshData edgeMesh;

			public Algorithm.MeshData[] collisionMeshes;

			public Vector3 position;

			public Vector3 rotation;
		}

		public struct Premade
		{
			public Premade(int id, Vector3 position)
			{
				this.id = id;
				this.position = position;
			}

			public int id;

			public Vector3 position;
		}

		/// <summary>
		/// Output of one Get call. walls and decorPlatforms start null and are set only when
		/// non-empty.
		/// </summary>
		public struct Packet
		{
			public Packet(Algorithm.Platform[] platforms, Algorithm.Instance[] instances, Algorithm.Premade[] premades)
			{
				this.platforms = platforms;
				this.instances = instances;
				this.premades = premades;
				this.walls = null;
				this.decorPlatforms = null;
			}

			public Algorithm.Platform[] platforms;

			public Algorithm.Platform[] decorPlatforms;

			public Algorithm.Instance[] instances;

			public Algorithm.Premade[] premades;

			public Algorithm.Platform[] walls;
		}
	}
}
