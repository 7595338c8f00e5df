/*
 * Runs a level session for the player object it sits on: it holds the gameplay state, applies
 * queued state changes, and turns collision pairs gathered by CollisionRule into kills, finishes,
 * pickups and projectile effects. State requests go into a FIFO queue through
 * changeStateNextFrame, and performLateUpdate applies one per call through gameplayStateChanged.
 * FixedUpdate starts the level clock on the first physics step of a run, and both it and
 * performLateUpdate run handleCollisions. A finish becomes a millisecond score that is handled
 * according to where the level was started from. gameSessionId rises each time IN_GAME is left and
 * limits kill and finish to once per run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Takes the state preset in the static wakeUpState for this scene load, then resets the static
	/// so the next load starts at START_LEVEL_AIM unless something sets it again. It also starts a
	/// leaderboard refresh matching the game mode, using the same chain of checks that Update
	/// repeats every five seconds, and sizes pickedUpPowerups with one slot per PowerupType value.
	/// </summary>
	private void Awake()
	{
		this.gameplayState = GameManager.wakeUpState;
		GameManager.wakeUpState = GameManager.GameplayState.START_LEVEL_AIM;
		this.characterReference = base.gameObject;
		this.motor = this.characterReference.GetComponent<CharacterMotor>();
		if (Game.isEndless())
		{
			LeaderboardsBackend.refreshEndless();
		}
		else if (Game.isSpeedrun())
		{
			Speedrun.refreshCurrentLeaderboards();
		}
		else if (Game.startedFrom == StartedFrom.WORKSHOP)
		{
			LeaderboardsBackend.refreshWorkshopLevel(Game.ugcLevelId, Game.ugcLevelRev);
		}
		else if (Game.startedFrom == StartedFrom.DAILY_LEVEL)
		{
			LeaderboardsBackend.refreshDailyLevel();
		}
		else
		{
			LeaderboardsBackend.refreshLevel(Game.currentLevel, LevelSelector.currentLevelMutator);
		}
		this.pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];
	}

	/// <summary>
	/// The delay before sound effects are muted after a finish equals the length of the
	/// portal-entry clip that finishLevel plays. gameplayStateChanged is called once here so the
	/// starting state gets its entry work; previousState still holds its default EMPTY, so the
	/// play-time bookkeeping for leaving IN_GAME is skipped.
	/// </summary>
	private void Start()
	{
		this.timeToMuteSoundsOnFinish = AudioManager.sounds2D.portalEnter.clip.length;
		this.gameplayStateChanged();
		if (!AudioManager.isPlayingGameSoundtrack())
		{
			AudioManager.playGameSoundtrack();
		}
	}

	private void Update()
	{
		// While a spawn-time capture is pending (armed on entering IN_GAME), the static flag is
		// raised here, which lets FixedUpdate get past its first-input gate and record the spawn
		// time on its next step.
		if (this.captureLevelSpawnTime)
		{
			GameManager.firstInputReceived = true;
		}
		// While an outro is pending, every Update returns here and skips the rest of the frame's
		// work. The scene is only loaded once SimpleTransition reports the fade is over, and
		// clearing the signal afterwards makes the load happen once.
		if (this.goToOutroSignal != GameManager.GoToOutroSignal.NONE)
		{
			if (!SimpleTransition.inProgress())
			{
				AudioManager.stopPlayingSoundtrack();
				AudioManager.stopLooped2DSounds();
				OneLiners.stopSpeaking();
				if (this.goToOutroSignal == GameManager.GoToOutroSignal.OUTRO1)
				{
					Strip.returnTo = 1;
					SceneManager.LoadScene("StripOutro1");
				}
				else if (this.goToOutroSignal == GameManager.GoToOutroSignal.OUTRO2)
				{
					Strip.returnTo = 1;
					SceneManager.LoadScene("StripOutro2");
				}
				if (this.goToOutroSignal == GameManager.GoToOutroSignal.DLC1_OUTRO)
				{
					SceneManager.LoadScene("DLC1Outro");
				}
				this.goToOutroSignal = GameManager.GoToOutroSignal.NONE;
			}
			return;
		}
		GameCursor.show = (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.FAIL_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.SPEEDRUN_DONE || DebugHud.isCapturingMouse() || Hud.showMenu);
		AudioManager.optionsDimAll = Hud.showMenu;
		// After a finish or during a replay, sound effects are muted once the portal clip has had
		// time to play, and voices once the one-liner that was speaking at finish time has ended
		// plus 0.2 s. Example: a finish at 10.0 s with a 1.5 s clip mutes sounds from 11.5 s on.
		if (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY)
		{
			float timeSinceFinish = Time.time - this.levelFinishTimestamp;
			if (timeSinceFinish > this.timeToMuteSoundsOnFinish)
			{
				AudioManager.muteSounds = true;
			}
			if (timeSinceFinish > this.timeToMuteVoicesOnFinish)
			{
				AudioManager.muteVoices = true;
			}
		}
		LeaderboardsBackend.updateGeneric();
		// The hand is shown in IN_GAME and FINISH_LEVEL, and in REPLAY only when a replay is
		// loaded.
		bool showHand = (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL) && (this.gameplayState != GameManager.GameplayState.REPLAY || Replay.replay != null);
		this.characterReference.GetComponent<FPSInputController>().showHand(showHand);
		// Outside IN_GAME the motor is switched off every frame. Velocities are zeroed unless the
		// menu is open, so an open menu leaves the stored velocity untouched while other states
		// stop the player.
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			if (Game.isEndless())
			{
				Crusher.isPlayerRunning = true;
			}
		}
		else
		{
			this.motor.enabled = false;
			if (!Hud.showMenu)
			{
				this.motor.movement.velocity = Vector3.zero;
				this.motor.movement.frameVelocity = Vector3.zero;
			}
			if (Game.isEndless())
			{
				Crusher.isPlayerRunning = false;
			}
		}
		// The counter starts at -1, so the first Update refreshes at once, and then every 5 s:
		// with 0.016 s frames it drops below zero again about 313 frames later. Nothing is
		// refreshed while Game.currentLevel is -1.
		this.refereshCounter -= Time.deltaTime;
		if (this.refereshCounter < 0f && Game.currentLevel != -1)
		{
			if (Game.isEndless())
			{
				LeaderboardsBackend.refreshEndless();
			}
			else if (Game.isSpeedrun())
			{
				Speedrun.refreshCurrentLeaderboards();
			}
			else if (Game.startedFrom == StartedFrom.WORKSHOP)
			{
				LeaderboardsBackend.refreshWorkshopLevel(Game.ugcLevelId, Game.ugcLevelRev);
			}
			else if (Game.startedFrom == StartedFrom.DAILY_LEVEL)
			{
				LeaderboardsBackend.refreshDailyLevel();
			}
			else
			{
				LeaderboardsBackend.refreshLevel(Game.currentLevel, LevelSelector.currentLevelMutator);
			}
			this.refereshCounter = 5f;
		}
		// When Accounts asks for a watch entry for this level, the player's place is read from the
		// cached leaderboard. If either the collection or the player's score is missing, nothing
		// is added and the check simply runs again next frame.
		if (Accounts.needsPlaceForLevelToWatch(Game.currentLevel, LevelSelector.currentLevelMutator))
		{
			LeaderboardCollection leaderboardCollection = LeaderboardsBackend.leaderboardForLevel(Game.currentLevel, LevelSelector.currentLevelMutator);
			if (leaderboardCollection != null)
			{
				Score playerScore = LeaderboardsBackend.getPlayerScore(leaderboardCollection);
				if (playerScore != null)
				{
					Accounts.addNewLevelToWatch(Game.currentLevel, LevelSelector.currentLevelMutator, playerScore.place);
				}
			}
		}
	}

	private void OnDestroy()
	{
		AudioManager.optionsDimAll = false;
	}

	/// <summary>
	/// Seconds since the run's spawn was captured in fixed time, plus the sub-step offset set by
	/// the exit sweep in FixedUpdate. Example: spawn at 10.00, fixedTime 22.50 and offset 0.008
	/// give 12.508 s, which finishLevel truncates to milliseconds, about 12508.
	/// </summary>
	public float calculateCurrentLevelTime()
	{
		return Time.fixedTime - this.levelSpawnTime + this.levelFinishTimeOffset;
	}

	/// <summary>
	/// The speedrun total is the time banked in Speedrun.progress plus the running level's time;
	/// callers store the result back into overallTime when a level ends.
	/// </summary>
	public float calculateCurrentSpeedrunTime()
	{
		return Speedrun.progress.overallTime + this.calculateCurrentLevelTime();
	}

	/// <summary>
	/// Per-run flag, cleared on each entry to IN_GAME and set when the player or one of its
	/// projectiles collects that powerup.
	/// </summary>
	public bool pickedUpPowerup(PowerupType powerup)
	{
		return this.pickedUpPowerups[(int)powerup];
	}

	/// <summary>
	/// Runs once per applied state change after gameplayState is updated, with previousState
	/// holding the state just left. The checks below are independent ifs in a fixed order, so one
	/// call can queue further states; those are applied on later performLateUpdate calls, one per
	/// call.
	/// </summary>
	private void gameplayStateChanged()
	{
		FPSInputController fpsInputController = this.characterReference.GetComponent<FPSInputController>();
		// Leaving IN_GAME ends a run. Bumping gameSessionId lets killPlayer and finishLevel fire
		// again, since each remembers the last session it ran in. Play time is added as whole
		// seconds (12.9 s adds 12), and only for transitions to restart-aim, finish or fail.
		if (this.previousState == GameManager.GameplayState.IN_GAME)
		{
			Accounts.current.timesPlayed++;
			this.gameSessionId++;
			if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.FAIL_LEVEL)
			{
				float levelTime = this.calculateCurrentLevelTime();
				Accounts.current.playTime += (ulong)levelTime;
				if (Accounts.current.playTime > 237600UL)
				{
					SeumSteam.saveAchievement("Playtime66h");
				}
				if (levelTime > 360f)
				{
					SeumSteam.saveAchievement("Play6min");
				}
			}
			// Resets the spawn time so the level clock reads near zero until FixedUpdate captures
			// the spawn of the next run.
			this.levelSpawnTime = Time.fixedTime;
		}
		// A restart runs RESTART, then START_LEVEL_AIM_BUFFER, then START_LEVEL_AIM, with each
		// step queued for a later performLateUpdate, so the level restart happens two state
		// applications after RESTART.
		if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM_BUFFER)
		{
			this.changeStateNextFrame(GameManager.GameplayState.START_LEVEL_AIM);
		}
		// Saves data and restarts the level. When startGameFromAimBuffer is set, IN_GAME is queued
		// straight away and the flag is cleared, so only one restart is affected.
		if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM)
		{
			if (!Game.isSpeedrun() && !Game.isEndless())
			{
				Accounts.current.lastLevel = Game.currentLevel;
			}
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();
			Game.restartLevel(0f);
			if (this.startGameFromAimBuffer)
			{
				this.changeStateNextFrame(GameManager.GameplayState.IN_GAME);
				this.startGameFromAimBuffer = false;
			}
		}
		if (this.gameplayState == GameManager.GameplayState.SPEEDRUN_DONE)
		{
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();
		}
		if (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			Hud.snapCursorSignal = true;
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();
			if (LevelSelector.allUbersWonAndBeersCollected())
			{
				SeumSteam.saveAchievement("HundredPercent");
			}
		}
		// Entering IN_GAME opens a new run: the spawn-time capture is armed for FixedUpdate, the
		// powerup flags are cleared, and the pair count is zeroed so pairs collected before this
		// run are not processed. Tries and rich presence are counted only for levels outside the
		// level selector that were not started from the editor.
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			this.captureLevelSpawnTime = true;
			GameManager.firstInputReceived = false;
			AudioManager.playClean2DSound(AudioManager.sounds2D.start, false, false);
			this.pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];
			CollisionRule.pairCount = 0;
			if (!LevelSelector.isLevelSelector(Game.currentLevel) && Game.startedFrom != StartedFrom.LEVEL_EDITOR)
			{
				SeumRichPresence.getInstance().setRichPressenceIncreaseRun(this.gameSessionId + 1);
				SeumStats.increaseTries();
				Accounts.flushGameData();
			}
		}
		// Only workshop and built-in levels store -1 as the last score and count a death. The
		// blood splatter is placed 1 unit above the player's transform position, and the looping
		// gravity and mega-jump sounds are stopped.
		if (this.gameplayState == GameManager.GameplayState.FAIL_LEVEL)
		{
			Hud.snapCursorSignal = true;
			if (Game.startedFrom == StartedFrom.WORKSHOP || Game.startedFrom == StartedFrom.BUILT_IN)
			{
				Game.getCurrentLevelData().lastScore = -1;
				SeumStats.increaseDeaths();
				Accounts.flushGameData();
				LeaderboardsBackend.flushData();
			}
			Hud.deathTimer = 0f;
			Vector3 position = this.characterReference.transform.position;
			position.y += 1f;
			BloodSplatter.create(position);
			fpsInputController.shakeScreen(4f, 1f);
			OneLiners.died();
			AudioManager.stopLooping2DSound(fpsInputController.currentPlayingGravitySound);
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
			// In endless mode a death submits the distance reached.
			if (Game.isEndless())
			{
				this.updateEndlessScore();
				if (Accounts.current.levels[499].timesDied >= 66)
				{
					SeumSteam.saveAchievement("Endless66");
				}
			}
		}
		// Voices stay audible until the one-liner in progress ends, plus 0.2 s; Update mutes them
		// after that.
		if (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			this.timeToMuteVoicesOnFinish = OneLiners.timeLeftToSpeakOut() + 0.2f;
		}
		if (this.gameplayState == GameManager.GameplayState.RESTART)
		{
			if (Game.startedFrom != StartedFrom.LEVEL_EDITOR)
			{
				SeumStats.increaseRestarts();
			}
			this.changeStateNextFrame(GameManager.GameplayState.START_LEVEL_AIM_BUFFER);
		}
		// Looping sounds are stopped whenever a state change happens while the menu is open.
		if (Hud.showMenu)
		{
			AudioManager.stopLooping2DSound(fpsInputController.currentPlayingGravitySound);
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
		}
	}

	/// <summary>
	/// The score is the player's z coordinate truncated to an int, so z 667.8 scores 667 and earns
	/// the Run666m achievement.
	/// </summary>
	public void updateEndlessScore()
	{
		int score = (int)this.characterReference.transform.position.z;
		if (score >= 666)
		{
			SeumSteam.saveAchievement("Run666m");
		}
		LeaderboardsBackend.submitEndlessScore(Accounts.getPlayerName(), score);
	}

	/// <summary>
	/// Input is processed on every step. Nothing else runs until the first-input flag is set, or
	/// while an outro is pending.
	/// </summary>
	private void FixedUpdate()
	{
		FPSInputController fpsInputController = this.characterReference.GetComponent<FPSInputController>();
		CharacterMotor characterMotor = this.characterReference.GetComponent<CharacterMotor>();
		fpsInputController.performFixedUpdate();
		if (!GameManager.firstInputReceived)
		{
			return;
		}
		if (this.goToOutroSignal != GameManager.GoToOutroSignal.NONE)
		{
			return;
		}
		// The first step after entering IN_GAME fixes the spawn time in fixed time and clears the
		// finish offset. Replay recording starts with the delay since Game.restartTimestamp, and
		// is skipped in endless mode.
		if (this.captureLevelSpawnTime)
		{
			this.levelSpawnTime = Time.fixedTime;
			this.levelFinishTimeOffset = 0f;
			if (!Game.isEndless())
			{
				Replay.startRecording(this.levelSpawnTime - Game.restartTimestamp);
			}
			this.captureLevelSpawnTime = false;
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			fpsInputController.recordPosition();
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			this.handleCollisions();
		}
		// Sweeps the character's capsule along this step's motion to find exits touched during the
		// step. The sweep is skipped when the oldest queued state is FAIL_LEVEL, so a death
		// reported this frame is not followed by a finish. The capsule is the
		// CharacterController's shape grown by its skin width.
		if (this.gameplayState == GameManager.GameplayState.IN_GAME && (this.nextStateStack.Count == 0 || this.nextStateStack.Peek() != GameManager.GameplayState.FAIL_LEVEL))
		{
			Vector3 stepMotion = characterMotor.movement.velocity * Time.fixedDeltaTime;
			Vector3 stepDirection = stepMotion.normalized;
			float stepDistance = stepMotion.magnitude;
			Vector3 position = this.characterReference.transform.position;
			CharacterController characterController = this.characterReference.GetComponent<CharacterController>();
			Vector3 halfExtent = Vector3.up * (characterController.height * 0.5f + characterController.skinWidth);
			Vector3 bottom = position - halfExtent;
			Vector3 top = position + halfExtent;
			// The static buffer holds 1024 hits, and any more are dropped; it is shared by every
			// GameManager instance.
			int hitCount = Physics.CapsuleCastNonAlloc(bottom, top, characterController.radius + characterController.skinWidth, stepDirection, GameManager.sharedHits, stepDistance);
			for (int i = 0; i < hitCount; i++)
			{
				RaycastHit raycastHit = GameManager.sharedHits[i];
				GameObject hitObject = raycastHit.collider.gameObject;
				// Exit colliders under a BribeniaGate are skipped here. Those gates start another
				// level rather than finishing this one, so only regular contact handles them.
				if (hitObject && hitObject.GetComponentInParent<BribeniaGate>() == null)
				{
					CollisionRule rule = raycastHit.collider.gameObject.GetComponent<CollisionRule>();
					if (rule != null && rule.isExit)
					{
						// The finish time is interpolated inside the step as the hit distance's
						// fraction of the step times fixedDeltaTime. Example: a hit 0.2 into a 0.5
						// step with fixedDeltaTime 0.02 gives 0.4 × 0.02 = 0.008 s added to the
						// level time.
						this.levelFinishTimeOffset = raycastHit.distance / stepDistance * Time.fixedDeltaTime;
						this.finishLevel(hitObject);
					}
				}
			}
			// A live teleport projectile whose predicted gate impact time is non-negative and
			// lands on an exit finishes the level now, with that impact time as the offset. Gates
			// under a BribeniaGate are skipped, as in the sweep.
			if (fpsInputController.activeTeleportProjectile != null)
			{
				Projectile.GateImpact gateImpact = fpsInputController.activeTeleportProjectile.futureGateImpactDeltaTime();
				if (gateImpact.impactTime >= 0f && gateImpact.gate != null && gateImpact.gate.GetComponentInParent<BribeniaGate>() == null)
				{
					CollisionRule rule = gateImpact.gate.gameObject.GetComponent<CollisionRule>();
					if (rule != null && rule.isExit)
					{
						this.levelFinishTimeOffset = gateImpact.impactTime;
						this.finishLevel(gateImpact.gate);
					}
				}
			}
		}
	}

	/// <summary>
	/// Requests are kept FIFO. Peek on a Queue returns the oldest pending entry, so a request is
	/// dropped only when it equals that entry. Example: with [FAIL_LEVEL] pending, another
	/// FAIL_LEVEL is dropped, but with [FAIL_LEVEL, FINISH_LEVEL] a second FINISH_LEVEL is added.
	/// </summary>
	public void changeStateNextFrame(GameManager.GameplayState newState)
	{
		if (this.nextStateStack.Count == 0 || this.nextStateStack.Peek() != newState)
		{
			this.nextStateStack.Enqueue(newState);
		}
	}

	/// <summary>
	/// This is not a Unity message name, so it runs only when other code calls it. Collisions are
	/// handled first so transitions they queue can be applied in the same call, and at most one
	/// queued state is applied per call. Report collection is then enabled only in states where
	/// handleCollisions runs.
	/// </summary>
	public void performLateUpdate()
	{
		if (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			this.handleCollisions();
		}
		if (this.nextStateStack.Count > 0)
		{
			this.previousState = this.gameplayState;
			this.gameplayState = this.nextStateStack.Dequeue();
			this.gameplayStateChanged();
		}
		CollisionRule.collectReports = (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY);
	}

	/// <summary>
	/// Returns the side of the pair that carries T, checking first before second. A pair where
	/// either side has been destroyed yields null through Unity's object truth test.
	/// </summary>
	private static GameObject pairHas<T>(CollisionRule.Pair pair) where T : Component
	{
		if (!pair.first || !pair.second)
		{
			return null;
		}
		if (pair.first.GetComponent<T>())
		{
			return pair.first;
		}
		if (pair.second.GetComponent<T>())
		{
			return pair.second;
		}
		return null;
	}

	/// <summary>
	/// Returns the side that is not reference; if reference is neither side, the first side is
	/// returned.
	/// </summary>
	private static GameObject pairOther(CollisionRule.Pair pair, GameObject reference)
	{
		if (!(pair.first != reference))
		{
			return pair.second;
		}
		return pair.first;
	}

	/// <summary>
	/// pair.normal is returned as is when reference is the second object and negated when reference
	/// is the first.
	/// </summary>
	private static Vector3 pairNormal(CollisionRule.Pair pair, GameObject reference)
	{
		if (!(pair.first == reference))
		{
			return pair.normal;
		}
		return -pair.normal;
	}

	/// <summary>
	/// Mirrors the velocity in the plate's plane and adds a push along the normal. Example: for
	/// normal (0,1,0) the rotation is identity, so velocity (3,−5,0) has y flipped to (3,5,0), and
	/// strength 10 makes it (3,15,0).
	/// </summary>
	private static Vector3 calculateReflectedBounceVelocity(Vector3 inputVelocity, Vector3 normal, float strength)
	{
		Quaternion plateRotation = Quaternion.FromToRotation(Vector3.up, normal);
		Vector3 localVelocity = Quaternion.Inverse(plateRotation) * inputVelocity;
		return plateRotation * new Vector3(localVelocity.x, -localVelocity.y, localVelocity.z) + normal * strength;
	}

	/// <summary>
	/// Kills only during IN_GAME and at most once per run, by comparing lastKillSessionId with
	/// gameSessionId. The cause is the first component found on the other object or its parents, in
	/// the order below; squash overrides all of them, and a null other without squash records no
	/// cause. The death itself is applied later by queuing FAIL_LEVEL.
	/// </summary>
	public void killPlayer(GameObject other = null, bool squash = false)
	{
		if (this.gameplayState != GameManager.GameplayState.IN_GAME)
		{
			return;
		}
		if (this.gameSessionId == this.lastKillSessionId)
		{
			return;
		}
		this.lastKillSessionId = this.gameSessionId;
		this.GetComponent<FPSInputController>().roarPower(RoarEvent.DEACTIVATE);
		this.GetComponent<CharacterMotor>().roarVector = Vector3.zero;
		int cause = -1;
		if (squash)
		{
			cause = Accounts.KILLED_BY_SQUASH;
		}
		else if (other != null)
		{
			if (other.GetComponentInParent<Saw>() != null)
			{
				cause = Accounts.KILLED_BY_SAW;
			}
			else if (other.GetComponentInParent<AxeAnimation>() != null)
			{
				cause = Accounts.KILLED_BY_AXE;
			}
			else if (other.GetComponentInParent<SpikesAnimated>() != null)
			{
				cause = Accounts.KILLED_BY_MOVING_SPIKES;
			}
			else if (other.GetComponentInParent<Dart>() != null)
			{
				cause = Accounts.KILLED_BY_DART;
			}
			else if (other.GetComponentInParent<Projectile>() != null)
			{
				cause = Accounts.KILLED_BY_OWN_FIREBALL;
			}
			else if (other.GetComponentInParent<Mine>() != null)
			{
				cause = Accounts.KILLED_BY_MINE;
			}
			else
			{
				// Anything not recognised above counts as lava, unless the first shared material
				// of its renderer or the renderer's object name marks it as spikes.
				MeshRenderer meshRenderer = other.GetComponentInParent<MeshRenderer>();
				if (meshRenderer != null && meshRenderer.sharedMaterials[0].name == "SpikesStatic")
				{
					cause = Accounts.KILLED_BY_SPIKES;
				}
				else if (meshRenderer != null && meshRenderer.name == "wallSpikes")
				{
					cause = Accounts.KILLED_BY_SPIKES;
				}
				else
				{
					cause = Accounts.KILLED_BY_LAVA;
				}
			}
		}
		// killedBy is a bit set of causes. Each cause is OR-ed in, and DieDifferently is saved
		// once the account's set equals KILLED_BY_ALL.
		if (cause != -1)
		{
			if (!Hud.killedByAmount.ContainsKey(cause))
			{
				Hud.killedByAmount[cause] = 0;
			}
			Hud.killedByAmount[cause]++;
			Hud.lastKilledBy = cause;
			Accounts.current.killedBy |= cause;
		}
		if (Accounts.current.killedBy == Accounts.KILLED_BY_ALL)
		{
			SeumSteam.saveAchievement("DieDifferently");
		}
		if (!Game.isEndless() && !Game.isSpeedrun())
		{
			Replay.endRecording();
		}
		// In a speedrun the time up to the death is banked in overallTime before failing.
		if (Game.isSpeedrun())
		{
			Speedrun.progress.overallTime = this.calculateCurrentSpeedrunTime();
		}
		this.changeStateNextFrame(GameManager.GameplayState.FAIL_LEVEL);
	}

	/// <summary>
	/// The beer object is looked up under either capitalisation. It counts as not picked up while
	/// it exists and is active, since a pickup deactivates it.
	/// </summary>
	public static bool speedrunBeerNotPickedUp()
	{
		GameObject taunt = GameObject.Find("Taunt");
		if (!taunt)
		{
			taunt = GameObject.Find("taunt");
		}
		return taunt != null && taunt.activeInHierarchy;
	}

	/// <summary>
	/// Banks the level time, then does one of three things: it sends the player back to the start
	/// when a required beer is still in the level, moves on to the level that
	/// Speedrun.processLevelComplete returns, or ends the run when that call returns -1.
	/// finishedWithoutBeer stays set after a finish without the beer, so picking the beer up later
	/// calls this method again; the HUD and sound cue play only the first time.
	/// </summary>
	private void finishLevelSpeedrun()
	{
		Speedrun.progress.overallTime = this.calculateCurrentSpeedrunTime();
		if (Speedrun.settings.beersRequired && GameManager.speedrunBeerNotPickedUp())
		{
			if (!Speedrun.progress.finishedWithoutBeer)
			{
				Hud.portalReachedTimer = 0f;
				AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted, false, 1f);
			}
			Speedrun.progress.finishedWithoutBeer = true;
			this.changeStateNextFrame(GameManager.GameplayState.START_LEVEL_AIM_BUFFER);
			return;
		}
		int nextLevel = Speedrun.processLevelComplete();
		if (nextLevel != -1)
		{
			this.changeStateNextFrame(GameManager.GameplayState.FINISH_SPEEDRUN);
			Speedrun.progress.finishedWithoutBeer = false;
			Game.startLevel(nextLevel);
			return;
		}
		SeumSteam.saveAchievement("Speedrun");
		if (Speedrun.settings.fullGame && Speedrun.settings.hardcore)
		{
			SeumSteam.saveAchievement("HardcoreSpeedrunner");
		}
		this.changeStateNextFrame(GameManager.GameplayState.SPEEDRUN_DONE);
	}

	/// <summary>
	/// Sets bit 1 of the level's tauntExtended, posts the announcement and saves achievements. The
	/// all-rituals achievement depends on LevelSelector's check across levels.
	/// </summary>
	public static void ritualPerformed()
	{
		Game.getCurrentLevelData().tauntExtended |= 1;
		Hud.postAnnouncement(Strings.UI.ritualPerformed + "!");
		OneLiners.ritualPerformed();
		SeumSteam.saveAchievement("HelikuFinished");
		if (LevelSelector.allBribeniaRitualsPerformed())
		{
			SeumSteam.saveAchievement("AllHeliku");
		}
	}

	/// <summary>
	/// Stores the score in the static LEVEL_EDITOR_TESTING_SCORE and queues FINISH_LEVEL. No saved
	/// data or leaderboard is touched.
	/// </summary>
	private void finishEditorLevel(GameObject gate, float levelTime, int score)
	{
		GameManager.LEVEL_EDITOR_TESTING_SCORE = score;
		this.changeStateNextFrame(GameManager.GameplayState.FINISH_LEVEL);
	}

	/// <summary>
	/// Counts the finish. The score is submitted with the replay, and the daily level registered
	/// for watching, only while the current day is active; otherwise the run ends without a
	/// submission.
	/// </summary>
	private void finishDailyLevel(GameObject gate, float levelTime, int score)
	{
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		SeumStats.increaseFinish();
		SeumSteam.increaseStat("Finishes", 1);
		Leaderboard leaderboard = LeaderboardsBackend.leaderboardForDailyLevel(DailyLevel.getCurrentDayOffsetLevel().leaderboardId).leaderboards[0];
		if (DailyLevel.isCurrentDayActive())
		{
			if (leaderboard.count > 0)
			{
				Hud.firstPlaceTime = leaderboard.scores[0].time;
			}
			LeaderboardsBackend.submitDailyLevelScore(score, Replay.replaySummary(Replay.replay), Replay.packageReplay());
			Accounts.addNewDailyLevelToWatch(DailyLevel.getCurrentDayOffsetLevel().leaderboardId, DailyLevel.getCurrentDayOffsetLevel().date);
		}
		this.changeStateNextFrame(GameManager.GameplayState.FINISH_LEVEL);
	}

	/// <summary>
	/// Keeps the best score, where -1 means none yet: a stored 15000 and a new 13000 keep 13000.
	/// Place prediction and skull tiers follow the same rules as finishRegularLevel, but the
	/// submission goes to the workshop leaderboard, and no skull counters or per-level rituals are
	/// involved.
	/// </summary>
	private void finishWorkshopLevel(GameObject gate, float levelTime, int score)
	{
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		LevelData currentLevelData = Game.getCurrentLevelData();
		currentLevelData.finished = true;
		currentLevelData.score = ((currentLevelData.score != -1) ? Mathf.Min(score, currentLevelData.score) : score);
		currentLevelData.lastScore = score;
		SeumStats.increaseFinish();
		SeumSteam.increaseStat("Finishes", 1);
		Leaderboard leaderboard = LeaderboardsBackend.leaderboardForWorkshopLevel().leaderboards[0];
		LeaderboardsBackend.submitWorkshopLevelScore(Game.ugcLevelId, Game.ugcLevelRev, Accounts.getPlayerName(), score, Replay.replaySummary(Replay.replay), Replay.packageReplay());
		if (leaderboard.count > 0)
		{
			Hud.firstPlaceTime = leaderboard.scores[0].time;
		}
		int existingPlace = int.MaxValue;
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); i++)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[i]))
			{
				existingPlace = i;
				break;
			}
		}
		int newPlace = int.MaxValue;
		for (int j = 0; j < Mathf.Min(leaderboard.count, 10); j++)
		{
			if (leaderboard.scores[j].time > currentLevelData.lastScore)
			{
				newPlace = j;
				break;
			}
		}
		Hud.finishedPlacePrediction = -1;
		if (newPlace < 10 && newPlace < existingPlace)
		{
			if (newPlace == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (newPlace == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (newPlace == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (existingPlace < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}
		if (existingPlace < 10 || newPlace < 10)
		{
			SeumSteam.saveAchievement("Top10");
		}
		int skullWon = -1;
		if (score <= record.uberTime)
		{
			skullWon = 2;
			if (Hud.finishedPlacePrediction == -1)
			{
				Hud.finishedPlacePrediction = 5;
			}
		}
		else if (score <= record.normalTime)
		{
			skullWon = 1;
		}
		OneLiners.levelFinished(skullWon > currentLevelData.skullWonTier, Hud.finishedPlacePrediction);
		LeaderboardsBackend.submitWorkshopLevelScore(Game.ugcLevelId, Game.ugcLevelRev, Accounts.getPlayerName(), score, Replay.replaySummary(Replay.replay), Replay.packageReplay());
		if (skullWon > currentLevelData.skullWonTier)
		{
			Hud.startSkullWonAnimation(currentLevelData.skullWonTier, skullWon, currentLevelData.skullWonTier == -1);
			currentLevelData.skullWonTier = skullWon;
			if (currentLevelData.skullWonTier == 1)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWonWeaker, false, 1f);
			}
			else if (currentLevelData.skullWonTier >= 2)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWon, false, 1f);
			}
		}
		if (currentLevelData.skullWonTier == -1)
		{
			OneLiners.levelFinishedWithoutSkull();
		}
		this.changeStateNextFrame(GameManager.GameplayState.FINISH_LEVEL);
	}

	/// <summary>
	/// Handles levels that are not from the editor, workshop or daily list. BribeniaGate exits jump
	/// to another level. Every other exit runs the per-level ritual checks and first-finish outros,
	/// then saves the best score, predicts the leaderboard place, raises skull tiers and saves
	/// achievements, and finally queues FINISH_LEVEL.
	/// </summary>
	private void finishRegularLevel(GameObject gate, float levelTime, int score)
	{
		// The level time is truncated to one decimal before the compare, so 6.68 s and 6.60 s both
		// count and 6.59 s does not.
		if ((float)(Math.Truncate(10f * levelTime) / 10.0) == 6.6f)
		{
			SeumSteam.saveAchievement("DevilsTime");
		}
		FPSInputController fpsInputController = base.GetComponent<FPSInputController>();
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		LevelData currentLevelData = Game.getCurrentLevelData();
		BribeniaGate bribeniaGate = gate.GetComponentInParent<BribeniaGate>();
		// Gates under a BribeniaGate start another level instead of finishing this one, and return
		// before any score is recorded.
		if (bribeniaGate != null)
		{
			// A current level listed in bribeniaLinkedLevels goes to the matching entry of
			// bribeniaLevels at the same index. Otherwise the gate's own target level is used.
			int linkedIndex = Array.IndexOf<int>(LevelSelector.bribeniaLinkedLevels, Game.currentLevel);
			if (linkedIndex != -1)
			{
				Game.startLevel(LevelSelector.bribeniaLevels[linkedIndex]);
			}
			else
			{
				Game.startLevel(bribeniaGate.targetLevel);
			}
			return;
		}
		// Each listed level has its own ritual condition, and all of them also require the score
		// to be within the level's normal time. Example for the swim check: 3 s of swimTime in a
		// 12 s run gives 0.25, above the 0.2 ratio.
		if (Game.currentLevel == 27)
		{
			if (this.characterReference.GetComponent<FPSInputController>().swimTime / levelTime > 0.2f && (currentLevelData.tauntExtended & 1) != 1 && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		else if (Game.currentLevel == 129)
		{
			if (this.characterReference.GetComponent<FPSInputController>().ballerinaBribeniaScore >= 6 && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		else if (Game.currentLevel == 47)
		{
			if (GhostPlatform.bribeniaGhostPlatformsActivated == 0 && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		else if (Game.currentLevel == 53)
		{
			if (FPSInputController.bribeniaInputMovement < 1f && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		else if (Game.currentLevel == 63)
		{
			if (FPSInputController.bribeniaMetalSigns >= 510 && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		else if (Game.currentLevel == 142)
		{
			if (this.characterReference.GetComponent<FPSInputController>().bribeniaBackwards && score <= record.normalTime)
			{
				GameManager.ritualPerformed();
			}
		}
		// These checks run before finished is set further down, so an outro plays only on the
		// first finish of that level. Update loads the outro scene once the transition ends.
		if (Game.currentLevel == 136 && !currentLevelData.finished)
		{
			this.goToOutroSignal = GameManager.GoToOutroSignal.OUTRO1;
			SimpleTransition.startOutro(new Color?(Color.white));
		}
		if (Game.currentLevel == 137 && !currentLevelData.finished)
		{
			this.goToOutroSignal = GameManager.GoToOutroSignal.OUTRO2;
			SimpleTransition.startOutro(new Color?(Color.black));
		}
		if (Game.currentLevel == 81 && !currentLevelData.finished)
		{
			this.goToOutroSignal = GameManager.GoToOutroSignal.DLC1_OUTRO;
			SimpleTransition.startOutro(new Color?(Color.black));
		}
		// This runs before the saved score is updated, so a watch entry is added on a first finish
		// or an improved time.
		if (currentLevelData.score == -1 || score < currentLevelData.score)
		{
			Accounts.addNewLevelToWatch(Game.currentLevel, LevelSelector.currentLevelMutator, -1);
		}
		currentLevelData.finished = true;
		currentLevelData.score = ((currentLevelData.score != -1) ? Mathf.Min(score, currentLevelData.score) : score);
		currentLevelData.lastScore = score;
		SeumStats.increaseFinish();
		SeumSteam.increaseStat("Finishes", 1);
		LeaderboardCollection leaderboardCollection = LeaderboardsBackend.leaderboardForLevel(Game.currentLevel, LevelSelector.currentLevelMutator);
		Leaderboard leaderboard = leaderboardCollection.leaderboards[0];
		Leaderboard friendsLeaderboard = leaderboardCollection.leaderboards[2];
		// BeatFriend is saved when the new time is lower than any other user's time on the
		// leaderboard at index 2 of the collection.
		for (int i = 0; i < friendsLeaderboard.count; i++)
		{
			if (!LeaderboardsBackend.isScoreCurrentUser(friendsLeaderboard.scores[i]) && currentLevelData.lastScore < friendsLeaderboard.scores[i].time)
			{
				SeumSteam.saveAchievement("BeatFriend");
				break;
			}
		}
		if (leaderboard.count > 0)
		{
			Hud.firstPlaceTime = leaderboard.scores[0].time;
		}
		// existingPlace is the player's index within the top ten, and newPlace is the first index
		// whose time is slower than the new score. Example: top times 10000, 12000, 15000, 20000
		// with the player at index 3 and a new score of 13000 give existingPlace 3 and newPlace 2,
		// so the prediction is 2. Beyond third place, 4 marks a player already listed and 3 a new
		// one.
		int existingPlace = int.MaxValue;
		for (int j = 0; j < Mathf.Min(leaderboard.count, 10); j++)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[j]))
			{
				existingPlace = j;
				break;
			}
		}
		int newPlace = int.MaxValue;
		for (int k = 0; k < Mathf.Min(leaderboard.count, 10); k++)
		{
			if (leaderboard.scores[k].time > currentLevelData.lastScore)
			{
				newPlace = k;
				break;
			}
		}
		Hud.finishedPlacePrediction = -1;
		if (newPlace < 10 && newPlace < existingPlace)
		{
			if (newPlace == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (newPlace == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (newPlace == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (existingPlace < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}
		if (existingPlace < 10 || newPlace < 10)
		{
			SeumSteam.saveAchievement("Top10");
		}
		// The tier is 2 within uberTime, 1 within normalTime, and -1 otherwise. Tier 2 with no
		// place prediction sets the prediction to 5.
		int skullWon = -1;
		if (score <= record.uberTime)
		{
			skullWon = 2;
			if (Hud.finishedPlacePrediction == -1)
			{
				Hud.finishedPlacePrediction = 5;
			}
		}
		else if (score <= record.normalTime)
		{
			skullWon = 1;
		}
		OneLiners.levelFinished(skullWon > currentLevelData.skullWonTier, Hud.finishedPlacePrediction);
		LeaderboardsBackend.submitLevelScore(Game.currentLevel, Accounts.getPlayerName(), score, LevelSelector.currentLevelMutator, Replay.replaySummary(Replay.replay), Replay.packageReplay());
		// On an uber finish the camera is checked against the gate's -right axis. The player
		// counts as entering backwards when the camera sits on one side of the gate and looks
		// further away on that same side, with a 0.1 dead band on the facing dot product.
		if (skullWon == 2)
		{
			GameObject characterCamera = fpsInputController.characterView.playerCamera;
			float cameraFacing = Vector3.Dot(characterCamera.transform.forward, -gate.transform.right);
			float cameraSide = Vector3.Dot(characterCamera.transform.position - gate.transform.position, -gate.transform.right);
			if ((cameraFacing > 0.1f && cameraSide >= 0f) || (cameraFacing < -0.1f && cameraSide < 0f))
			{
				currentLevelData.buttFirst = true;
				Hud.postAnnouncement(Strings.UI.buttFirst + "!");
				SeumSteam.saveAchievement("ButtFirst");
			}
		}
		// Tiers only go up. Counters are raised once for each boundary crossed, so a finish that
		// goes straight from -1 to 2 adds to both skullsNormal and skullsUber.
		if (skullWon > currentLevelData.skullWonTier)
		{
			Hud.startSkullWonAnimation(currentLevelData.skullWonTier, skullWon, currentLevelData.skullWonTier == -1);
			if (currentLevelData.skullWonTier < 1 && 1 <= skullWon)
			{
				Accounts.current.skullsNormal++;
			}
			if (currentLevelData.skullWonTier < 2 && 2 <= skullWon)
			{
				Accounts.current.skullsUber++;
				SeumSteam.saveAchievement("FirstUber");
			}
			currentLevelData.skullWonTier = skullWon;
			if (currentLevelData.skullWonTier == 1)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWonWeaker, false, 1f);
			}
			else if (currentLevelData.skullWonTier >= 2)
			{
				AudioManager.play2DSound(AudioManager.sounds2D.skullWon, false, 1f);
			}
		}
		if (currentLevelData.skullWonTier == -1)
		{
			OneLiners.levelFinishedWithoutSkull();
		}
		this.changeStateNextFrame(GameManager.GameplayState.FINISH_LEVEL);
	}

	/// <summary>
	/// Finishes at most once per run and only during IN_GAME. The session guard and the end of
	/// replay recording come before the score check, and a score of 0 ms or less returns before
	/// anything is saved or the portal sound plays. The score is the level time in whole
	/// milliseconds, pushed onto the front of Game.thisLevelPreviousTimes, and the remaining work
	/// is split by where the level was started from.
	/// </summary>
	private void finishLevel(GameObject gate)
	{
		Debug.Log("finish");
		if (this.gameplayState != GameManager.GameplayState.IN_GAME)
		{
			return;
		}
		if (this.gameSessionId == this.lastFinishSessionId)
		{
			return;
		}
		this.lastFinishSessionId = this.gameSessionId;
		if (!Game.isEndless())
		{
			Replay.endRecording();
		}
		// Update measures the delay before muting sounds and voices from this timestamp.
		this.levelFinishTimestamp = Time.time;
		if (Game.isSpeedrun())
		{
			this.finishLevelSpeedrun();
		}
		else
		{
			float levelTime = this.calculateCurrentLevelTime();
			int score = (int)(levelTime * 1000f);
			if (score <= 0.001)
			{
				return;
			}
			Game.thisLevelPreviousTimes.Insert(0, score);
			if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
			{
				this.finishEditorLevel(gate, levelTime, score);
			}
			else if (Game.startedFrom == StartedFrom.WORKSHOP)
			{
				this.finishWorkshopLevel(gate, levelTime, score);
			}
			else if (Game.startedFrom == StartedFrom.DAILY_LEVEL)
			{
				this.finishDailyLevel(gate, levelTime, score);
			}
			else
			{
				this.finishRegularLevel(gate, levelTime, score);
			}
		}
		AudioManager.play2DSound(AudioManager.sounds2D.portalEnter, false, 1f);
	}

	/// <summary>
	/// Teleport outcome signals set in processPair are acted on only after the teleport path has
	/// finished, and they replace pair processing for that call. Each call gets a new
	/// handleCollisionId, which processPair stamps on bounced projectiles so they are skipped for
	/// the rest of the pass. When processPair reports an exit it has already ended processing, so
	/// the early return skips endProcessing here.
	/// </summary>
	private void handleCollisions()
	{
		FPSInputController fpsInputController = base.GetComponent<FPSInputController>();
		if (fpsInputController.followPath == null)
		{
			if (fpsInputController.teleportExitSignal)
			{
				this.finishLevel(fpsInputController.teleportSignalObject);
				return;
			}
			if (fpsInputController.teleportKillSignal)
			{
				this.killPlayer(fpsInputController.teleportSignalObject, false);
				return;
			}
		}
		this.handleCollisionId += 1UL;
		CollisionRule.beginProcessing();
		for (int i = 0; i < CollisionRule.pairCount; i++)
		{
			CollisionRule.Pair pair = CollisionRule.pairs[i];
			if (this.processPair(pair))
			{
				return;
			}
		}
		CollisionRule.endProcessing();
	}

	/// <summary>
	/// Each pair goes through independent sections in a fixed order: moving platforms, peaks, the
	/// player (only in IN_GAME), projectiles, spawned platforms and darts. Returns true only when
	/// the player touched an exit, after ending processing, which stops handleCollisions from
	/// looking at further pairs.
	/// </summary>
	private bool processPair(CollisionRule.Pair pair)
	{
		GameObject platform;
		if (platform = GameManager.pairHas<MovingPlatform>(pair))
		{
			GameObject other = GameManager.pairOther(pair, platform);
			// A moving platform that hits something with neither a Rigidbody nor the player
			// controller stops and moves back to its previous position.
			if (other.GetComponent<Rigidbody>() == null && other.GetComponent<FPSInputController>() == null)
			{
				platform.GetComponent<MovingPlatform>().stopAndMoveToPreviousPosition();
			}
		}
		GameObject peak;
		if (peak = GameManager.pairHas<Peak>(pair))
		{
			peak.GetComponent<Peak>().activatePeek();
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			GameObject player;
			if (player = GameManager.pairHas<FPSInputController>(pair))
			{
				GameObject other = GameManager.pairOther(pair, player);
				CollisionRule otherRule = other.GetComponent<CollisionRule>();
				Mine mine = other.GetComponent<Mine>();
				if (mine != null)
				{
					mine.activate();
				}
				MineShell mineShell = other.GetComponent<MineShell>();
				if (mineShell != null)
				{
					mineShell.mine.GetComponent<Mine>().activateDelayed();
				}
				Powerup powerup = other.GetComponent<Powerup>();
				if (powerup != null)
				{
					player.GetComponent<FPSInputController>().pickupPowerup(powerup, false);
					this.pickedUpPowerups[(int)powerup.power] = true;
				}
				Sensor sensor = other.GetComponent<Sensor>();
				if (sensor != null && sensor.target == Sensor.TARGET_PLAYER && pair.type == CollisionRule.TYPE_ENTER)
				{
					sensor.activate();
				}
				SensorMessage sensorMessage = other.GetComponent<SensorMessage>();
				if (sensorMessage != null)
				{
					if (pair.type == CollisionRule.TYPE_ENTER)
					{
						Hud.sensorMessage = sensorMessage.messageId;
					}
					else if (pair.type == CollisionRule.TYPE_EXIT)
					{
						Hud.sensorMessage = -1;
					}
				}
				PortalRenderer portal = other.GetComponent<PortalRenderer>();
				if (portal != null)
				{
					GameObject destinationPortal = portal.destinationPortal;
					GameObject sourcePortal = other;
					FPSInputController fpsInputController = player.GetComponent<FPSInputController>();
					// A second portal pass within 0.5 s is ignored. The position is mapped through
					// the source portal's local space into the destination's, only the yaw of the
					// mapped rotation is kept, and the velocity is turned by the change from the
					// old rotation to the mapped rotation.
					if (Time.time - fpsInputController.portalPassTime > 0.5f)
					{
						fpsInputController.portalPassTime = Time.time;
						Quaternion rotation = player.transform.rotation;
						Quaternion relativeRotation = Quaternion.Inverse(sourcePortal.transform.rotation) * player.transform.rotation;
						Quaternion mappedRotation = destinationPortal.transform.rotation * relativeRotation;
						player.transform.rotation = Quaternion.Euler(0f, mappedRotation.eulerAngles.y, 0f);
						player.transform.position = destinationPortal.transform.TransformPoint(sourcePortal.transform.InverseTransformPoint(player.transform.position));
						this.motor.RotateVelocity(Quaternion.Inverse(rotation) * mappedRotation);
					}
				}
				RingTrigger ringTrigger = other.GetComponent<RingTrigger>();
				if (ringTrigger != null)
				{
					ringTrigger.passThrough(player.GetComponent<FPSInputController>());
				}
				if (otherRule)
				{
					FPSInputController fpsInputController = player.GetComponent<FPSInputController>();
					// The bounce sets a velocity along the plate's forward axis of 25 ×
					// bounceFactor, times 1.2 when mega gravity started within the last 0.1 s, so
					// a factor of 1 gives 25, or 30 with the boost. No bounce happens while
					// tryingToUseMegaGravity is set, and the second jump is made available again.
					if (otherRule.isBounce && !fpsInputController.tryingToUseMegaGravity)
					{
						float boost = (Time.time - fpsInputController.currentMegaGravityTimestamp <= 0.1f) ? 1.2f : 1f;
						CharacterMotor characterMotor = player.GetComponent<CharacterMotor>();
						characterMotor.SetVelocityFrame(other.transform.forward * 25f * otherRule.bounceFactor * boost);
						other.AddComponent<JumpPlateBlink>();
						fpsInputController.roarPower(RoarEvent.DEACTIVATE_BOUNCE);
						characterMotor.roarVector = Vector3.zero;
						characterMotor.didSecondJump = false;
						CharacterView.instance.acrobaticsSecondJumpParticles.ForEach(delegate(GameObject x)
						{
							x.SetActive(true);
						});
						AudioManager.play2DSound(AudioManager.sounds2D.bounce, false, 1f);
						OneLiners.bouncedOff();
					}
					if (otherRule.isCracked && this.motor.doMegaGravity)
					{
						other.GetComponent<CrackedPlatform>().destroy();
					}
					// Deadly objects do not kill during a split transition or while a teleport
					// path is being followed.
					if (otherRule.canKill && !fpsInputController.splitTransitionInProgress && fpsInputController.followPath == null)
					{
						this.killPlayer(other, false);
					}
					if (otherRule.isExit)
					{
						this.finishLevel(other);
						CollisionRule.endProcessing();
						return true;
					}
					// Taunt pickups depend on the mode. In a speedrun, picking up the beer after
					// an earlier finish without it completes the level at once. Workshop levels
					// always mark the taunt as found, while built-in levels count it only on the
					// first find, except level 136, which collects it every time.
					if (otherRule.collectible == CollectibleType.TAUNT)
					{
						if (Game.isSpeedrun())
						{
							Hud.tauntGetTimer = 0f;
							other.gameObject.SetActive(false);
							AudioManager.dimMusicTemporarily(1.5f);
							AudioManager.play2DSound(AudioManager.sounds2D.canOpen, false, 1f);
							OneLiners.beerPickedUp();
							fpsInputController.drinkBeer();
							if (Speedrun.progress.finishedWithoutBeer)
							{
								this.finishLevelSpeedrun();
							}
							else
							{
								AudioManager.play2DSound(AudioManager.sounds2D.taskCompleted, false, 1f);
							}
						}
						else if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
						{
							this.collectTaunt(other, fpsInputController);
						}
						else if (Game.startedFrom == StartedFrom.WORKSHOP)
						{
							Game.getCurrentLevelData().tauntFound = true;
							Accounts.flushGameData();
							this.collectTaunt(other, fpsInputController);
						}
						else if (!Game.getCurrentLevelData().tauntFound || Game.currentLevel == 136)
						{
							Game.getCurrentLevelData().tauntFound = true;
							if (Game.currentLevel == 136)
							{
								Debug.LogError("NOTE(Jorven): Save this in the save file...");
							}
							Accounts.current.taunts++;
							Accounts.flushGameData();
							this.collectTaunt(other, fpsInputController);
							if (LevelSelector.allBeersCollected())
							{
								SeumSteam.saveAchievement("AllBeers");
							}
							if (LevelSelector.allUbersWonAndBeersCollected())
							{
								SeumSteam.saveAchievement("HundredPercent");
							}
						}
					}
					else if (otherRule.collectible == CollectibleType.SPEED_CAPSULE)
					{
						this.speedUpPlayer(other);
					}
					else if (otherRule.removesPowerup)
					{
						// Removing a powerup also switches off its effect: gravity power is turned
						// off, and for acrobatics mega gravity is cleared.
						if (player.GetComponent<FPSInputController>().power == PowerupType.GRAVITY)
						{
							player.GetComponent<FPSInputController>().gravityPower(false);
						}
						if (player.GetComponent<FPSInputController>().power == PowerupType.ACROBATICS)
						{
							this.motor.doMegaGravity = false;
						}
						player.GetComponent<FPSInputController>().power = PowerupType.NONE;
						CharacterView.instance.changePlate(PowerupType.NONE, -1, -1);
						AudioManager.play2DSound(AudioManager.sounds2D.powerup, false, 1f);
					}
				}
			}
		}
		GameObject projectileObject;
		// A projectile already destroyed, or already bounced in this handleCollisions pass, is
		// ignored.
		if (projectileObject = GameManager.pairHas<Projectile>(pair))
		{
			CollisionRule projectileRule = projectileObject.GetComponent<CollisionRule>();
			Projectile projectile = projectileObject.GetComponent<Projectile>();
			if (projectile.destroyed || projectile.skipId == this.handleCollisionId)
			{
				return false;
			}
			GameObject other = GameManager.pairOther(pair, projectileObject);
			CollisionRule otherRule = other.GetComponentInParent<CollisionRule>();
			// killCounter starts at 1, and each pass-through contact takes one off, so the
			// projectile is destroyed only when none applied. Those contacts are: still immune, a
			// rocket touching the player, a mine shell, a sensor, a message sensor, a ring, a dart
			// for teleport shots, and a portal. Example: an immune projectile entering a sensor
			// ends at -1 and flies on. A bounce forces -1000.
			int killCounter = 1;
			if (Time.time - projectile.startTime < projectile.immunity)
			{
				killCounter--;
			}
			if (other.GetComponent<FPSInputController>() != null && projectileRule.isRocket)
			{
				killCounter--;
			}
			Mine mine = other.GetComponent<Mine>();
			if (mine)
			{
				mine.activate();
			}
			MineShell mineShell = other.GetComponent<MineShell>();
			if (mineShell != null)
			{
				killCounter--;
				mineShell.mine.GetComponent<Mine>().activate();
			}
			Powerup powerup = other.GetComponent<Powerup>();
			if (powerup != null)
			{
				projectile.owner.GetComponent<FPSInputController>().pickupPowerup(powerup, true);
				this.pickedUpPowerups[(int)powerup.power] = true;
			}
			Sensor sensor = other.GetComponent<Sensor>();
			if (sensor != null)
			{
				if (sensor.target == Sensor.TARGET_TELEPORT_PROJECTILE && projectileRule.isTeleport)
				{
					sensor.activate();
				}
				else if (sensor.target == Sensor.TARGET_SPAWN_PROJECTILE && projectileRule.isProjectilePlatform)
				{
					sensor.activate();
				}
				else if (sensor.target == Sensor.TARGET_FIRE_PROJECTILE && projectileRule.canKill)
				{
					sensor.activate();
				}
				killCounter--;
			}
			SensorMessage sensorMessage = other.GetComponent<SensorMessage>();
			if (sensorMessage != null)
			{
				killCounter--;
			}
			RingTrigger ringTrigger = other.GetComponent<RingTrigger>();
			if (ringTrigger != null)
			{
				killCounter--;
				if (projectileRule.isTeleport)
				{
					ringTrigger.passThrough(this.characterReference.GetComponent<FPSInputController>());
				}
			}
			Dart dart = other.GetComponent<Dart>();
			if (dart && projectileRule.isTeleport)
			{
				dart.teleportAttachment = projectileObject;
				projectile.dartParent = other;
				projectileObject.transform.parent = other.transform;
				killCounter--;
			}
			PortalRenderer portal = other.GetComponent<PortalRenderer>();
			// The projectile is carried through the portal keeping its local position and
			// direction, moved 0.2 units ahead along its new velocity, and the exit point is added
			// to its path.
			if (portal != null)
			{
				GameObject destinationPortal = portal.destinationPortal;
				Vector3 localPosition = other.transform.InverseTransformPoint(projectileObject.transform.position);
				Vector3 localVelocity = other.transform.InverseTransformDirection(projectile.velocity);
				Vector3 exitPosition = destinationPortal.transform.TransformPoint(localPosition);
				projectile.velocity = destinationPortal.transform.TransformDirection(localVelocity);
				projectileObject.transform.position = exitPosition + projectile.velocity.normalized * 0.2f;
				projectile.addPathPoint(Time.time, exitPosition, true);
				killCounter--;
			}
			TriggerObject triggerObject = other.GetComponent<TriggerObject>();
			if (triggerObject)
			{
				triggerObject.activate();
			}
			if (other.GetComponent<SpeedCapsule>())
			{
				this.speedUpPlayer(other);
			}
			if (otherRule)
			{
				if (otherRule.isBounce)
				{
					killCounter = -1000;
					projectile.skipId = this.handleCollisionId;
					// The same plate reflects a projectile at most once per 0.1 s, while a
					// different plate reflects it at once.
					if (Time.time - projectile.excludeBounceTimestamp > 0.1f || projectile.excludeBounce != other.gameObject)
					{
						projectile.excludeBounce = other.gameObject;
						projectile.excludeBounceTimestamp = Time.time;
						projectile.velocity = GameManager.calculateReflectedBounceVelocity(projectile.velocity, other.transform.forward, otherRule.bounceFactorProjectile);
						other.AddComponent<JumpPlateBlink>();
						AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, projectileObject.transform.position, 40f);
					}
				}
				// Only these three projectile objects break cracked, spawned and ghost platforms
				// and speed up rockets. The static headbang counter completes the ritual on level
				// 104 when it reaches exactly 36.
				if (projectileObject.name == "Projectile(Clone)" || projectileObject.name == "HeadbangProjectile" || projectileObject.name == "ProjectileRocket(Clone)")
				{
					if (otherRule.isCracked)
					{
						other.GetComponent<CrackedPlatform>().destroy();
						if (projectileObject.name == "HeadbangProjectile")
						{
							FPSInputController.bribeniaHeadbangDestroyed++;
							if (Game.currentLevel == 104 && FPSInputController.bribeniaHeadbangDestroyed == 36)
							{
								GameManager.ritualPerformed();
							}
						}
					}
					if (otherRule.isSpawnedPlatform)
					{
						other.GetComponentInParent<SpawnedPlatform>().destroy();
					}
					if (otherRule.isGhostPlatform)
					{
						other.GetComponentInParent<GhostPlatform>().destroy();
					}
					if (otherRule.isRocketSpeedup || otherRule.isRocket)
					{
						Projectile rocket = other.GetComponentInParent<Projectile>();
						// A rocket is sped up 2.5× on its first hit only, tracked by its hits
						// count.
						if (rocket.hits == 0)
						{
							rocket.velocity *= 2.5f;
							rocket.hits++;
							AudioManager.play3DSound(AudioManager.create3DSource(other, false, 50f, 5f), AudioManager.sounds3D.rocketSpeedUp, true);
						}
					}
				}
			}
			// When a teleport projectile is destroyed, it hands its path to the owner together
			// with signals saying whether it ended on an exit or on something deadly;
			// handleCollisions acts on those once the path is done. The second argument of
			// startFollowingPath is true only when neither signal is set.
			if (killCounter > 0)
			{
				projectile.destroyed = true;
				projectile.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, projectileObject)));
				if (projectileRule.isTeleport)
				{
					ProjectilePath path = projectile.path;
					FPSInputController fpsInputController = projectile.owner.GetComponent<FPSInputController>();
					fpsInputController.teleportExitSignal = (otherRule ? otherRule.isExit : false);
					fpsInputController.teleportKillSignal = (otherRule ? otherRule.canKill : false);
					fpsInputController.teleportSignalObject = other;
					fpsInputController.teleportSignalNormal = -GameManager.pairNormal(pair, projectileObject);
					fpsInputController.startFollowingPath(path, !fpsInputController.teleportExitSignal && !fpsInputController.teleportKillSignal);
				}
				else if (projectileRule.isProjectilePlatform)
				{
					GameObject newPlatform = UnityEngine.Object.Instantiate<GameObject>(Resources.Load<GameObject>("Props/SpawningPlatformPowerupPrefab"));
					newPlatform.transform.parent = Game.transientLevelContainer.transform;
					newPlatform.transform.position = projectileObject.transform.position - Vector3.up * 0.5f;
				}
				else if (projectileRule.isRocket)
				{
					// Rocket knockback is all or nothing. Within 4 units of the player it adds 10
					// units, pointing away from the blast, to the motor's explosion vector; at 4
					// units or more it adds nothing. Two rockets that meet are both destroyed.
					float knockback = (Vector3.Distance(projectileRule.gameObject.transform.position, this.characterReference.transform.position) < 4f) ? 1f : 0f;
					this.motor.explosion += knockback * (this.characterReference.transform.position - projectileRule.gameObject.transform.position).normalized * 10f;
					AudioManager.playRandom3DSoundAtPosition(AudioManager.sounds3D.rocketExplosion, projectileRule.gameObject.transform.position, 40f, 5f);
					if (knockback > 0f)
					{
						OneLiners.rocketJumped();
					}
					if (otherRule != null && otherRule.isRocket)
					{
						Projectile rocket = other.GetComponent<Projectile>();
						rocket.destroyed = true;
						rocket.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, projectileObject)));
					}
				}
			}
		}
		GameObject spawnedPlatform;
		// A spawned platform is destroyed by contact with anything deadly.
		if (spawnedPlatform = GameManager.pairHas<SpawnedPlatform>(pair))
		{
			CollisionRule otherRule = GameManager.pairOther(pair, spawnedPlatform).GetComponent<CollisionRule>();
			if (otherRule && otherRule.canKill)
			{
				spawnedPlatform.GetComponent<SpawnedPlatform>().destroy();
			}
		}
		GameObject dartObject;
		if (dartObject = GameManager.pairHas<Dart>(pair))
		{
			GameObject other = GameManager.pairOther(pair, dartObject);
			Dart dart = dartObject.GetComponent<Dart>();
			// A dart survives portals, teleport surfaces, bounce plates and sensors, and dies on
			// every other contact. A portal transfer maps its position and velocity through the
			// portals' local spaces and places it 0.2 units ahead along the new velocity.
			bool shouldKill = true;
			PortalRenderer portal = other.GetComponent<PortalRenderer>();
			if (portal != null)
			{
				GameObject destinationPortal = portal.destinationPortal;
				Vector3 localPosition = other.transform.InverseTransformPoint(dart.transform.position);
				Vector3 localVelocity = other.transform.InverseTransformDirection(dart.velocity);
				Vector3 exitPosition = destinationPortal.transform.TransformPoint(localPosition);
				dart.velocity = destinationPortal.transform.TransformDirection(localVelocity);
				dart.transform.position = exitPosition + dart.velocity.normalized * 0.2f;
				shouldKill = false;
			}
			CollisionRule otherRule = other.GetComponentInParent<CollisionRule>();
			if (otherRule)
			{
				if (otherRule.isTeleport)
				{
					shouldKill = false;
				}
				if (otherRule.isBounce)
				{
					dart.velocity = GameManager.calculateReflectedBounceVelocity(dart.velocity, other.transform.forward, otherRule.bounceFactorProjectile);
					shouldKill = false;
					other.AddComponent<JumpPlateBlink>();
					AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, dartObject.transform.position, 40f);
				}
				if (otherRule.isGhostPlatform)
				{
					other.GetComponentInParent<GhostPlatform>().destroy();
				}
				if (otherRule.isSpawnedPlatform)
				{
					other.GetComponentInParent<SpawnedPlatform>().destroy();
				}
			}
			TriggerObject triggerObject = other.GetComponent<TriggerObject>();
			if (triggerObject)
			{
				triggerObject.activate();
			}
			if (other.GetComponent<Powerup>() != null)
			{
				other.GetComponent<Powerup>().makeDissapear();
			}
			if (other.GetComponent<Sensor>() != null)
			{
				shouldKill = false;
			}
			if (shouldKill)
			{
				dart.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, dartObject)));
				if (other.GetComponent<Projectile>() != null && otherRule && otherRule.canKill)
				{
					OneLiners.fireballDestroyed();
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Hides the pickup, removes the view clone under either capitalisation, and stamps the HUD
	/// message with this run's gameSessionId. Type 0 is drunk as beer with the music dimmed, types
	/// 1 and 2 only trigger a one-liner, and other types get only the shared steps.
	/// </summary>
	private void collectTaunt(GameObject taunt, FPSInputController controller)
	{
		Hud.tauntGetTimer = 0f;
		taunt.gameObject.SetActive(false);
		GameObject tauntView = GameObject.Find("Taunt_viewClone");
		if (!tauntView)
		{
			tauntView = GameObject.Find("taunt_viewClone");
		}
		if (tauntView)
		{
			UnityEngine.Object.Destroy(tauntView);
		}
		Hud.showBeerCollectedMessageForSession = this.gameSessionId;
		Hud.showBeerCollectedMessageTimestamp = Time.time;
		switch (taunt.GetComponent<Taunt>().type)
		{
		case 0:
			controller.drinkBeer();
			AudioManager.dimMusicTemporarily(1.5f);
			AudioManager.play2DSound(AudioManager.sounds2D.canOpen, false, 1f);
			OneLiners.beerPickedUp();
			break;
		case 1:
			OneLiners.baconPickedUp();
			break;
		case 2:
			OneLiners.presentPickedUp();
			break;
		}
	}

	private void speedUpPlayer(GameObject speedUp)
	{
		this.characterReference.GetComponent<FPSInputController>().pickupSpeedup(speedUp);
	}

	private void OnDisable()
	{
		Replay.stopPlayback();
		Hud.showMenu = false;
	}

	public GameManager()
	{
	}

	/// <summary>
	/// Initialised from wakeUpState; Awake reads the same static again before resetting it.
	/// </summary>
	public GameManager.GameplayState gameplayState = GameManager.wakeUpState;

	/// <summary>
	/// Below zero means a leaderboard refresh is due on the next Update.
	/// </summary>
	private float refereshCounter = -1f;

	private float levelFinishTimestamp = -1f;

	/// <summary>
	/// Static. It is cleared on entering IN_GAME and raised again by Update while
	/// captureLevelSpawnTime is set; while it is false, FixedUpdate does nothing past input
	/// processing.
	/// </summary>
	public static bool firstInputReceived = false;

	/// <summary>
	/// A FIFO queue of pending state changes, despite the name; performLateUpdate applies one entry
	/// per call.
	/// </summary>
	private Queue<GameManager.GameplayState> nextStateStack = new Queue<GameManager.GameplayState>(512);

	public static int LEVEL_EDITOR_TESTING_SCORE = 0;

	/// <summary>
	/// The gameSessionId in which the last kill ran; starting at -1 lets session 0 have its kill.
	/// </summary>
	private int lastKillSessionId = -1;

	/// <summary>
	/// The gameSessionId in which the last finish ran; starting at -1 lets session 0 finish.
	/// </summary>
	private int lastFinishSessionId = -1;

	/// <summary>
	/// Incremented on each handleCollisions call and compared with Projectile.skipId.
	/// </summary>
	private ulong handleCollisionId = 1UL;

	/// <summary>
	/// The starting state for the next scene load only, since Awake resets it after reading it.
	/// </summary>
	public static GameManager.GameplayState wakeUpState = GameManager.GameplayState.START_LEVEL_AIM;

	private GameObject characterReference;

	private CharacterMotor motor;

	private float levelSpawnTime;

	private GameManager.GameplayState previousState;

	/// <summary>
	/// Run counter, incremented each time IN_GAME is left; rich presence shows it plus one.
	/// </summary>
	public int gameSessionId;

	/// <summary>
	/// Consumed and cleared by the next START_LEVEL_AIM transition.
	/// </summary>
	public bool startGameFromAimBuffer;

	private static RaycastHit[] sharedHits = new RaycastHit[1024];

	/// <summary>
	/// One flag per PowerupType value, reset at the start of each run.
	/// </summary>
	private bool[] pickedUpPowerups;

	private float timeToMuteSoundsOnFinish;

	private float timeToMuteVoicesOnFinish;

	private GameManager.GoToOutroSignal goToOutroSignal;

	/// <summary>
	/// The part of a fixed step added to the level time when an exit is hit mid-step; it is cleared
	/// when the spawn is captured.
	/// </summary>
	private float levelFinishTimeOffset;

	/// <summary>
	/// Armed on entering IN_GAME and cleared by FixedUpdate once the spawn time is recorded.
	/// </summary>
	public bool captureLevelSpawnTime;

	public enum GameplayState
	{
		EMPTY,
		IN_GAME,
		START_LEVEL_AIM,
		FAIL_LEVEL,
		FINISH_LEVEL,
		REPLAY,
		SPEEDRUN_DONE,
		FINISH_SPEEDRUN,
		RESTART,
		START_LEVEL_AIM_BUFFER = 10
	}

	/// <summary>
	/// Selects which outro scene Update loads after the transition; NONE means no outro is pending.
	/// </summary>
	private enum GoToOutroSignal
	{
		NONE,
		OUTRO1,
		OUTRO2,
		DLC1_OUTRO
	}
}
