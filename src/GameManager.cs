using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	private void Awake()
	{
		// The state to wake in is read once, then reset to START_LEVEL_AIM, so a state set from
		// outside applies only to the next load.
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
		// One flag for each PowerupType value, indexed by the enum's integer value.
		this.pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];
	}

	private void Start()
	{
		// Sounds are muted after the finish once the portal-enter clip has played through.
		this.timeToMuteSoundsOnFinish = AudioManager.sounds2D.portalEnter.clip.length;
		this.gameplayStateChanged();
		if (!AudioManager.isPlayingGameSoundtrack())
		{
			AudioManager.playGameSoundtrack();
		}
	}

	private void Update()
	{
		if (this.captureLevelSpawnTime)
		{
			GameManager.firstInputReceived = true;
		}
		// While an outro is pending, all play logic is skipped until the transition ends. The load
		// happens once, and the signal is then cleared.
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
		// The cursor shows only on end-of-attempt screens, in the menu, or while the debug HUD
		// captures the mouse.
		GameCursor.show = (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.FAIL_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.SPEEDRUN_DONE || DebugHud.isCapturingMouse() || Hud.showMenu);
		AudioManager.optionsDimAll = Hud.showMenu;
		if (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY)
		{
			float num = Time.time - this.levelFinishTimestamp;
			if (num > this.timeToMuteSoundsOnFinish)
			{
				AudioManager.muteSounds = true;
			}
			if (num > this.timeToMuteVoicesOnFinish)
			{
				AudioManager.muteVoices = true;
			}
		}
		LeaderboardsBackend.updateGeneric();
		bool showHand = (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL) && (this.gameplayState != GameManager.GameplayState.REPLAY || Replay.replay != null);
		this.characterReference.GetComponent<FPSInputController>().showHand(showHand);
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			if (Game.isEndless())
			{
				Crusher.isPlayerRunning = true;
			}
		}
		else
		{
			// The motor is off in every state except IN_GAME. Velocity is cleared only outside the
			// menu, so pausing keeps the player's momentum.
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
		// The leaderboards refresh every 5 s. The counter starts at -1, so the first check in
		// Update runs straight away. Level -1 is never refreshed.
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
	/// Level time runs on the physics clock from the spawn tick, plus the sub-step finish offset.
	/// Both are set together in FixedUpdate when captureLevelSpawnTime fires.
	/// </summary>
	public float calculateCurrentLevelTime()
	{
		return Time.fixedTime - this.levelSpawnTime + this.levelFinishTimeOffset;
	}

	/// <summary>
	/// Speedrun time is the finished levels' total plus the current level's running time.
	/// </summary>
	public float calculateCurrentSpeedrunTime()
	{
		return Speedrun.progress.overallTime + this.calculateCurrentLevelTime();
	}

	public bool pickedUpPowerup(PowerupType powerup)
	{
		return this.pickedUpPowerups[(int)powerup];
	}

	private void gameplayStateChanged()
	{
		FPSInputController component = this.characterReference.GetComponent<FPSInputController>();
		// Leaving IN_GAME counts as one finished attempt. The session id moves on so the kill and
		// finish guards, which compare against it, work again for the next attempt.
		if (this.previousState == GameManager.GameplayState.IN_GAME)
		{
			Accounts.current.timesPlayed++;
			this.gameSessionId++;
			if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.FAIL_LEVEL)
			{
				float num = this.calculateCurrentLevelTime();
				// The cast to ulong drops the fractional seconds. playTime therefore counts whole
				// seconds per attempt, which is the unit the 237600 threshold uses.
				Accounts.current.playTime += (ulong)num;
				if (Accounts.current.playTime > 237600UL)
				{
					SeumSteam.saveAchievement("Playtime66h");
				}
				if (num > 360f)
				{
					SeumSteam.saveAchievement("Play6min");
				}
			}
			// Resets the spawn time so a later calculateCurrentLevelTime call does not reuse the
			// old attempt's start.
			this.levelSpawnTime = Time.fixedTime;
		}
		if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM_BUFFER)
		{
			this.changeStateNextFrame(GameManager.GameplayState.START_LEVEL_AIM);
		}
		if (this.gameplayState == GameManager.GameplayState.START_LEVEL_AIM)
		{
			if (!Game.isSpeedrun() && !Game.isEndless())
			{
				Accounts.current.lastLevel = Game.currentLevel;
			}
			Accounts.flushGameData();
			LeaderboardsBackend.flushData();
			// Restarts the level each time this state is entered, including the entry from Awake
			// through Start.
			Game.restartLevel(0f);
			// This set flag skips the aim screen and goes straight into play on the next frame. It
			// is cleared so the skip happens only once.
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
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			this.captureLevelSpawnTime = true;
			GameManager.firstInputReceived = false;
			AudioManager.playClean2DSound(AudioManager.sounds2D.start, false, false);
			// Resets per-attempt powerup tracking and drops any collision pairs left from the
			// previous attempt before play begins.
			this.pickedUpPowerups = new bool[Enum.GetValues(typeof(PowerupType)).Length];
			CollisionRule.pairCount = 0;
			if (!LevelSelector.isLevelSelector(Game.currentLevel) && Game.startedFrom != StartedFrom.LEVEL_EDITOR)
			{
				// Passes the next session id, since gameSessionId is only raised when this run
				// ends.
				SeumRichPresence.getInstance().setRichPressenceIncreaseRun(this.gameSessionId + 1);
				SeumStats.increaseTries();
				Accounts.flushGameData();
			}
		}
		if (this.gameplayState == GameManager.GameplayState.FAIL_LEVEL)
		{
			Hud.snapCursorSignal = true;
			// Deaths are saved only for workshop and built-in starts. Other starts still get the
			// death effects below.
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
			component.shakeScreen(4f, 1f);
			OneLiners.died();
			AudioManager.stopLooping2DSound(component.currentPlayingGravitySound);
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
			if (Game.isEndless())
			{
				this.updateEndlessScore();
				// Index 499 is the account slot whose death count feeds the endless achievement.
				if (Accounts.current.levels[499].timesDied >= 66)
				{
					SeumSteam.saveAchievement("Endless66");
				}
			}
		}
		if (this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			// Voices go quiet after the current one-liner has finished, plus a short margin.
			// Update compares this against the time since the finish.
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
		if (Hud.showMenu)
		{
			AudioManager.stopLooping2DSound(component.currentPlayingGravitySound);
			AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
		}
	}

	public void updateEndlessScore()
	{
		// The endless score is the whole metres reached along z, cut toward zero by the cast.
		int num = (int)this.characterReference.transform.position.z;
		if (num >= 666)
		{
			SeumSteam.saveAchievement("Run666m");
		}
		LeaderboardsBackend.submitEndlessScore(Accounts.getPlayerName(), num);
	}

	private void FixedUpdate()
	{
		FPSInputController component = this.characterReference.GetComponent<FPSInputController>();
		CharacterMotor component2 = this.characterReference.GetComponent<CharacterMotor>();
		// The input controller's fixed step always runs, even before the first input, so the
		// character stays updated while the timers wait.
		component.performFixedUpdate();
		// Nothing is timed, recorded or collided until the first input after entering IN_GAME, so
		// the clock starts on the first input rather than on spawn.
		if (!GameManager.firstInputReceived)
		{
			return;
		}
		if (this.goToOutroSignal != GameManager.GoToOutroSignal.NONE)
		{
			return;
		}
		// Update sets firstInputReceived while this flag is set, so the spawn time is taken on the
		// first fixed step after IN_GAME begins.
		if (this.captureLevelSpawnTime)
		{
			this.levelSpawnTime = Time.fixedTime;
			this.levelFinishTimeOffset = 0f;
			if (!Game.isEndless())
			{
				// The replay is given the delay between the restart and the real spawn tick.
				Replay.startRecording(this.levelSpawnTime - Game.restartTimestamp);
			}
			this.captureLevelSpawnTime = false;
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			component.recordPosition();
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			this.handleCollisions();
		}
		// Skipped once a FAIL_LEVEL is queued, so a death in this step cannot be followed by a
		// finish in the same step.
		if (this.gameplayState == GameManager.GameplayState.IN_GAME && (this.nextStateStack.Count == 0 || this.nextStateStack.Peek() != GameManager.GameplayState.FAIL_LEVEL))
		{
			Vector3 vector = component2.movement.velocity * Time.fixedDeltaTime;
			Vector3 normalized = vector.normalized;
			float magnitude = vector.magnitude;
			Vector3 position = this.characterReference.transform.position;
			CharacterController component3 = this.characterReference.GetComponent<CharacterController>();
			// Half-extent from the capsule centre to each end, padded by skinWidth so the sweep
			// matches the controller's real contact shell.
			Vector3 a = Vector3.up * (component3.height * 0.5f + component3.skinWidth);
			Vector3 bottom = position - a;
			Vector3 top = position + a;
			// Sweeps the player's capsule along this step's motion to find an exit gate that would
			// be crossed before the next physics step. The result lets the finish time resolve
			// below one fixed step.
			int num = Physics.CapsuleCastNonAlloc(bottom, top, component3.radius + component3.skinWidth, normalized, GameManager.sharedHits, magnitude);
			for (int i = 0; i < num; i++)
			{
				RaycastHit raycastHit = GameManager.sharedHits[i];
				GameObject gameObject = raycastHit.collider.gameObject;
				// Exit colliders under a BribeniaGate are skipped here. Those gates start another
				// level rather than finishing this one, so only regular contact handles them.
				if (gameObject && gameObject.GetComponentInParent<BribeniaGate>() == null)
				{
					CollisionRule component4 = raycastHit.collider.gameObject.GetComponent<CollisionRule>();
					if (component4 != null && component4.isExit)
					{
						// Sub-step finish time: the hit distance over this step's travel, as a
						// fraction of the fixed step. A hit 0.3 m into a 0.6 m move with a 0.02 s
						// step adds 0.01 s to the level time.
						this.levelFinishTimeOffset = raycastHit.distance / magnitude * Time.fixedDeltaTime;
						this.finishLevel(gameObject);
					}
				}
			}
			if (component.activeTeleportProjectile != null)
			{
				// A teleport projectile that will hit an exit gate before the next step finishes
				// the level now, using the predicted impact time as the offset.
				Projectile.GateImpact gateImpact = component.activeTeleportProjectile.futureGateImpactDeltaTime();
				if (gateImpact.impactTime >= 0f && gateImpact.gate != null && gateImpact.gate.GetComponentInParent<BribeniaGate>() == null)
				{
					CollisionRule component5 = gateImpact.gate.gameObject.GetComponent<CollisionRule>();
					if (component5 != null && component5.isExit)
					{
						this.levelFinishTimeOffset = gateImpact.impactTime;
						this.finishLevel(gateImpact.gate);
					}
				}
			}
		}
	}

	/// <summary>
	/// Queues a state change that performLateUpdate applies. A request equal to the head of the
	/// queue is dropped, so repeated requests in one frame do not stack.
	/// </summary>
	public void changeStateNextFrame(GameManager.GameplayState newState)
	{
		// Only the head is compared, so the same state can still be queued twice if another state
		// sits in front of it.
		if (this.nextStateStack.Count == 0 || this.nextStateStack.Peek() != newState)
		{
			this.nextStateStack.Enqueue(newState);
		}
	}

	public void performLateUpdate()
	{
		if (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.REPLAY || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL)
		{
			this.handleCollisions();
		}
		// Applies one queued state per late update. Chained changes such as RESTART to
		// START_LEVEL_AIM_BUFFER to START_LEVEL_AIM take one frame each.
		if (this.nextStateStack.Count > 0)
		{
			// previousState must be set before gameplayStateChanged runs, because that method uses
			// it to detect that a run just ended.
			this.previousState = this.gameplayState;
			this.gameplayState = this.nextStateStack.Dequeue();
			this.gameplayStateChanged();
		}
		// Reports are collected only in the states that call handleCollisions, so no pairs pile up
		// while the game is paused in other states.
		CollisionRule.collectReports = (this.gameplayState == GameManager.GameplayState.IN_GAME || this.gameplayState == GameManager.GameplayState.FINISH_LEVEL || this.gameplayState == GameManager.GameplayState.REPLAY);
	}

	/// <summary>
	/// Returns whichever side of the pair carries a component of type T, checking first before
	/// second. A pair with a destroyed side returns null.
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

	private static GameObject pairOther(CollisionRule.Pair pair, GameObject reference)
	{
		// Returns whichever object of the pair is not the reference. If the reference is in
		// neither slot, first is returned.
		if (!(pair.first != reference))
		{
			return pair.second;
		}
		return pair.first;
	}

	/// <summary>
	/// The stored normal belongs to the pair's first object, so it is flipped when the reference is
	/// that first object.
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
	/// Mirrors the velocity across the plane of the given normal, then adds strength along the
	/// normal. Going (3, -5, 0) into an up-facing plate with strength 2 gives (3, 7, 0).
	/// </summary>
	private static Vector3 calculateReflectedBounceVelocity(Vector3 inputVelocity, Vector3 normal, float strength)
	{
		Quaternion a = Quaternion.FromToRotation(Vector3.up, normal);
		Vector3 a2 = Quaternion.Inverse(a) * inputVelocity;
		Vector3 b = new Vector3(a2.x, -a2.y, a2.z);
		return a * b + normal * strength;
	}

	/// <summary>
	/// Ends the current attempt with a death. Runs only while IN_GAME and at most once per session
	/// id, so several lethal contacts in one step record one death.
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
		// The value -1 means no cause is known: nothing is counted and no bit is added to
		// killedBy.
		int num = -1;
		if (squash)
		{
			num = Accounts.KILLED_BY_SQUASH;
		}
		else if (other != null)
		{
			if (other.GetComponentInParent<Saw>() != null)
			{
				num = Accounts.KILLED_BY_SAW;
			}
			else if (other.GetComponentInParent<AxeAnimation>() != null)
			{
				num = Accounts.KILLED_BY_AXE;
			}
			else if (other.GetComponentInParent<SpikesAnimated>() != null)
			{
				num = Accounts.KILLED_BY_MOVING_SPIKES;
			}
			else if (other.GetComponentInParent<Dart>() != null)
			{
				num = Accounts.KILLED_BY_DART;
			}
			else if (other.GetComponentInParent<Projectile>() != null)
			{
				num = Accounts.KILLED_BY_OWN_FIREBALL;
			}
			else if (other.GetComponentInParent<Mine>() != null)
			{
				num = Accounts.KILLED_BY_MINE;
			}
			else
			{
				// Static spikes are told apart by their first material name or by the object name.
				// Any other lethal object with no known component counts as lava.
				MeshRenderer componentInParent = other.GetComponentInParent<MeshRenderer>();
				if (componentInParent != null && componentInParent.sharedMaterials[0].name == "SpikesStatic")
				{
					num = Accounts.KILLED_BY_SPIKES;
				}
				else if (componentInParent != null && componentInParent.name == "wallSpikes")
				{
					num = Accounts.KILLED_BY_SPIKES;
				}
				else
				{
					num = Accounts.KILLED_BY_LAVA;
				}
			}
		}
		if (num != -1)
		{
			if (!Hud.killedByAmount.ContainsKey(num))
			{
				Hud.killedByAmount[num] = 0;
			}
			Hud.killedByAmount[num]++;
			Hud.lastKilledBy = num;
			// Causes are bit flags, OR-ed into the account, so the achievement fires once every
			// flag in KILLED_BY_ALL has been seen.
			Accounts.current.killedBy |= num;
		}
		if (Accounts.current.killedBy == Accounts.KILLED_BY_ALL)
		{
			SeumSteam.saveAchievement("DieDifferently");
		}
		if (!Game.isEndless() && !Game.isSpeedrun())
		{
			Replay.endRecording();
		}
		// Stores the speedrun total up to the death, so the time spent on this failed attempt
		// still counts.
		if (Game.isSpeedrun())
		{
			Speedrun.progress.overallTime = this.calculateCurrentSpeedrunTime();
		}
		this.changeStateNextFrame(GameManager.GameplayState.FAIL_LEVEL);
	}

	/// <summary>
	/// The level's collectible object still being active means it has not been picked up. Both
	/// capitalisations of the name are tried.
	/// </summary>
	public static bool speedrunBeerNotPickedUp()
	{
		GameObject gameObject = GameObject.Find("Taunt");
		if (!gameObject)
		{
			gameObject = GameObject.Find("taunt");
		}
		return gameObject != null && gameObject.activeInHierarchy;
	}

	private void finishLevelSpeedrun()
	{
		Speedrun.progress.overallTime = this.calculateCurrentSpeedrunTime();
		// With beers required, reaching the exit without the beer restarts the same level.
		// finishedWithoutBeer makes the later beer pickup complete the level.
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
		// A value other than -1 is the next level of the run. -1 means the run is over.
		int num = Speedrun.processLevelComplete();
		if (num != -1)
		{
			this.changeStateNextFrame(GameManager.GameplayState.FINISH_SPEEDRUN);
			Speedrun.progress.finishedWithoutBeer = false;
			Game.startLevel(num);
			return;
		}
		SeumSteam.saveAchievement("Speedrun");
		if (Speedrun.settings.fullGame && Speedrun.settings.hardcore)
		{
			SeumSteam.saveAchievement("HardcoreSpeedrunner");
		}
		this.changeStateNextFrame(GameManager.GameplayState.SPEEDRUN_DONE);
	}

	public static void ritualPerformed()
	{
		// Bit 0 of tauntExtended marks this level's ritual as done. The level-27 check reads the
		// same bit, so that ritual cannot repeat.
		Game.getCurrentLevelData().tauntExtended |= 1;
		Hud.postAnnouncement(Strings.UI.ritualPerformed + "!");
		OneLiners.ritualPerformed();
		SeumSteam.saveAchievement("HelikuFinished");
		if (LevelSelector.allBribeniaRitualsPerformed())
		{
			SeumSteam.saveAchievement("AllHeliku");
		}
	}

	private void finishEditorLevel(GameObject gate, float levelTime, int score)
	{
		GameManager.LEVEL_EDITOR_TESTING_SCORE = score;
		this.changeStateNextFrame(GameManager.GameplayState.FINISH_LEVEL);
	}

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

	private void finishWorkshopLevel(GameObject gate, float levelTime, int score)
	{
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		LevelData currentLevelData = Game.getCurrentLevelData();
		currentLevelData.finished = true;
		// -1 means no best score yet, so the first finish is stored as is. After that, the lower
		// time is kept.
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
		int num = int.MaxValue;
		// Finds the player's own rank within the top ten. int.MaxValue means the player is not in
		// it.
		for (int i = 0; i < Mathf.Min(leaderboard.count, 10); i++)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[i]))
			{
				num = i;
				break;
			}
		}
		int num2 = int.MaxValue;
		// Finds the first top-ten entry slower than this run, which is the place the run would
		// take. int.MaxValue means it would not reach the top ten.
		for (int j = 0; j < Mathf.Min(leaderboard.count, 10); j++)
		{
			if (leaderboard.scores[j].time > currentLevelData.lastScore)
			{
				num2 = j;
				break;
			}
		}
		Hud.finishedPlacePrediction = -1;
		// A place is predicted only if the run would rank above the player's existing entry.
		// Places 0 to 2 are the podium, 4 means improving an existing top-ten spot, and 3 means a
		// new top-ten entry.
		if (num2 < 10 && num2 < num)
		{
			if (num2 == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (num2 == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (num2 == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (num < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}
		if (num < 10 || num2 < 10)
		{
			SeumSteam.saveAchievement("Top10");
		}
		int skullWon = -1;
		// Lower times are better. At or under uberTime earns tier 2, at or under normalTime earns
		// tier 1, otherwise -1. Prediction 5 marks an uber finish with no leaderboard place.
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

	private void finishRegularLevel(GameObject gate, float levelTime, int score)
	{
		// The time is cut to tenths before comparing, so any time from 6.6 s up to just under 6.7
		// s matches.
		if ((float)(Math.Truncate((double)(10f * levelTime)) / 10.0) == 6.6f)
		{
			SeumSteam.saveAchievement("DevilsTime");
		}
		FPSInputController component = base.GetComponent<FPSInputController>();
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		LevelData currentLevelData = Game.getCurrentLevelData();
		BribeniaGate componentInParent = gate.GetComponentInParent<BribeniaGate>();
		// Gates under a BribeniaGate start another level instead of finishing this one, and return
		// before any score is recorded.
		if (componentInParent != null)
		{
			// A current level listed in bribeniaLinkedLevels goes to the matching entry of
			// bribeniaLevels at the same index. Otherwise the gate's own target level is used.
			int num = Array.IndexOf<int>(LevelSelector.bribeniaLinkedLevels, Game.currentLevel);
			if (num != -1)
			{
				Game.startLevel(LevelSelector.bribeniaLevels[num]);
			}
			else
			{
				Game.startLevel(componentInParent.targetLevel);
			}
			return;
		}
		if (Game.currentLevel == 27)
		{
			// The ritual needs more than 20% of the level time spent swimming, no earlier ritual,
			// and a normal-tier time.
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
		// These outros play only on the first finish, because finished is set further below.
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
		// The level is added to the watch list with an unknown place (-1) when the run is a first
		// finish or a new best. Update later fills in the place once a leaderboard score exists.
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
		// Leaderboard index 2 is compared entry by entry against this run. Any other user there
		// with a slower time earns the achievement.
		Leaderboard leaderboard2 = leaderboardCollection.leaderboards[2];
		for (int i = 0; i < leaderboard2.count; i++)
		{
			if (!LeaderboardsBackend.isScoreCurrentUser(leaderboard2.scores[i]) && currentLevelData.lastScore < leaderboard2.scores[i].time)
			{
				SeumSteam.saveAchievement("BeatFriend");
				break;
			}
		}
		if (leaderboard.count > 0)
		{
			Hud.firstPlaceTime = leaderboard.scores[0].time;
		}
		int num2 = int.MaxValue;
		for (int j = 0; j < Mathf.Min(leaderboard.count, 10); j++)
		{
			if (LeaderboardsBackend.isScoreCurrentUser(leaderboard.scores[j]))
			{
				num2 = j;
				break;
			}
		}
		int num3 = int.MaxValue;
		for (int k = 0; k < Mathf.Min(leaderboard.count, 10); k++)
		{
			if (leaderboard.scores[k].time > currentLevelData.lastScore)
			{
				num3 = k;
				break;
			}
		}
		Hud.finishedPlacePrediction = -1;
		if (num3 < 10 && num3 < num2)
		{
			if (num3 == 0)
			{
				Hud.finishedPlacePrediction = 0;
			}
			else if (num3 == 1)
			{
				Hud.finishedPlacePrediction = 1;
			}
			else if (num3 == 2)
			{
				Hud.finishedPlacePrediction = 2;
			}
			else if (num2 < 10)
			{
				Hud.finishedPlacePrediction = 4;
			}
			else
			{
				Hud.finishedPlacePrediction = 3;
			}
		}
		if (num2 < 10 || num3 < 10)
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
		LeaderboardsBackend.submitLevelScore(Game.currentLevel, Accounts.getPlayerName(), score, LevelSelector.currentLevelMutator, Replay.replaySummary(Replay.replay), Replay.packageReplay());
		if (skullWon == 2)
		{
			GameObject characterCamera = component.characterView.playerCamera;
			// Both values are taken along the gate's -right axis: which way the camera faces and
			// which side of the gate it is on. The achievement needs the camera facing away from
			// the gate while passing through it. The 0.1 margin ignores glancing angles.
			float num4 = Vector3.Dot(characterCamera.transform.forward, -gate.transform.right);
			float num5 = Vector3.Dot(characterCamera.transform.position - gate.transform.position, -gate.transform.right);
			if ((num4 > 0.1f && num5 >= 0f) || (num4 < -0.1f && num5 < 0f))
			{
				currentLevelData.buttFirst = true;
				Hud.postAnnouncement(Strings.UI.buttFirst + "!");
				SeumSteam.saveAchievement("ButtFirst");
			}
		}
		if (skullWon > currentLevelData.skullWonTier)
		{
			Hud.startSkullWonAnimation(currentLevelData.skullWonTier, skullWon, currentLevelData.skullWonTier == -1);
			// Account skull totals go up only for tiers newly reached. Going from none straight to
			// uber raises both counts.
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
	/// Finishes the current attempt. Runs only while IN_GAME and once per session id, since several
	/// exit contacts or the sweep and the teleport path can all report the same finish.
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
		this.levelFinishTimestamp = Time.time;
		if (Game.isSpeedrun())
		{
			this.finishLevelSpeedrun();
		}
		else
		{
			float num = this.calculateCurrentLevelTime();
			// The score is whole milliseconds, cut toward zero. A result of zero or less is
			// dropped without changing state, so an exit touched on the spawn tick does not count.
			int num2 = (int)(num * 1000f);
			if ((double)num2 <= 0.001)
			{
				return;
			}
			// The newest time goes first in the list of times for this level.
			Game.thisLevelPreviousTimes.Insert(0, (float)num2);
			if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
			{
				this.finishEditorLevel(gate, num, num2);
			}
			else if (Game.startedFrom == StartedFrom.WORKSHOP)
			{
				this.finishWorkshopLevel(gate, num, num2);
			}
			else if (Game.startedFrom == StartedFrom.DAILY_LEVEL)
			{
				this.finishDailyLevel(gate, num, num2);
			}
			else
			{
				this.finishRegularLevel(gate, num, num2);
			}
		}
		AudioManager.play2DSound(AudioManager.sounds2D.portalEnter, false, 1f);
	}

	/// <summary>
	/// Resolves this step's reported collision pairs. A teleport that already ended on an exit or a
	/// lethal surface is settled first, and only when no path is being followed.
	/// </summary>
	private void handleCollisions()
	{
		FPSInputController component = base.GetComponent<FPSInputController>();
		if (component.followPath == null)
		{
			if (component.teleportExitSignal)
			{
				this.finishLevel(component.teleportSignalObject);
				return;
			}
			if (component.teleportKillSignal)
			{
				this.killPlayer(component.teleportSignalObject, false);
				return;
			}
		}
		// A new id for each pass lets a projectile that bounced in this pass skip its later pairs
		// in the same pass.
		this.handleCollisionId += 1UL;
		CollisionRule.beginProcessing();
		for (int i = 0; i < CollisionRule.pairCount; i++)
		{
			CollisionRule.Pair pair = CollisionRule.pairs[i];
			// A finish stops processing at once. processPair has already closed the pair batch
			// before returning true.
			if (this.processPair(pair))
			{
				return;
			}
		}
		CollisionRule.endProcessing();
	}

	private bool processPair(CollisionRule.Pair pair)
	{
		GameObject gameObject;
		if (gameObject = GameManager.pairHas<MovingPlatform>(pair))
		{
			GameObject gameObject2 = GameManager.pairOther(pair, gameObject);
			// A moving platform that hits static scenery, anything without a rigidbody that is not
			// the player, is pushed back to its previous position.
			if (gameObject2.GetComponent<Rigidbody>() == null && gameObject2.GetComponent<FPSInputController>() == null)
			{
				gameObject.GetComponent<MovingPlatform>().stopAndMoveToPreviousPosition();
			}
		}
		GameObject gameObject3;
		if (gameObject3 = GameManager.pairHas<Peak>(pair))
		{
			gameObject3.GetComponent<Peak>().activatePeek();
		}
		if (this.gameplayState == GameManager.GameplayState.IN_GAME)
		{
			GameObject gameObject4;
			if (gameObject4 = GameManager.pairHas<FPSInputController>(pair))
			{
				GameObject gameObject5 = GameManager.pairOther(pair, gameObject4);
				CollisionRule component = gameObject5.GetComponent<CollisionRule>();
				Mine component2 = gameObject5.GetComponent<Mine>();
				if (component2 != null)
				{
					component2.activate();
				}
				MineShell component3 = gameObject5.GetComponent<MineShell>();
				if (component3 != null)
				{
					component3.mine.GetComponent<Mine>().activateDelayed();
				}
				Powerup component4 = gameObject5.GetComponent<Powerup>();
				if (component4 != null)
				{
					gameObject4.GetComponent<FPSInputController>().pickupPowerup(component4, false);
					this.pickedUpPowerups[(int)component4.power] = true;
				}
				Sensor component5 = gameObject5.GetComponent<Sensor>();
				if (component5 != null && component5.target == Sensor.TARGET_PLAYER && pair.type == CollisionRule.TYPE_ENTER)
				{
					component5.activate();
				}
				SensorMessage component6 = gameObject5.GetComponent<SensorMessage>();
				if (component6 != null)
				{
					if (pair.type == CollisionRule.TYPE_ENTER)
					{
						Hud.sensorMessage = (int)component6.messageId;
					}
					else if (pair.type == CollisionRule.TYPE_EXIT)
					{
						Hud.sensorMessage = -1;
					}
				}
				PortalRenderer component7 = gameObject5.GetComponent<PortalRenderer>();
				if (component7 != null)
				{
					GameObject destinationPortal = component7.destinationPortal;
					GameObject sourcePortal = gameObject5;
					FPSInputController component8 = gameObject4.GetComponent<FPSInputController>();
					// The 0.5 s cooldown stops the player from bouncing straight back through the
					// linked portal they arrive in.
					if (Time.time - component8.portalPassTime > 0.5f)
					{
						component8.portalPassTime = Time.time;
						Quaternion rotation = gameObject4.transform.rotation;
						Quaternion quaternion = Quaternion.Inverse(sourcePortal.transform.rotation) * gameObject4.transform.rotation;
						Quaternion quaternion2 = destinationPortal.transform.rotation * quaternion;
						// The player's position is mapped into the destination portal's frame.
						// Only the yaw of the mapped rotation is kept, so the body stays upright,
						// and velocity is turned by the same change.
						gameObject4.transform.rotation = Quaternion.Euler(0f, quaternion2.eulerAngles.y, 0f);
						Vector3 position = destinationPortal.transform.TransformPoint(sourcePortal.transform.InverseTransformPoint(gameObject4.transform.position));
						gameObject4.transform.position = position;
						this.motor.RotateVelocity(Quaternion.Inverse(rotation) * quaternion2);
					}
				}
				RingTrigger component9 = gameObject5.GetComponent<RingTrigger>();
				if (component9 != null)
				{
					FPSInputController component10 = gameObject4.GetComponent<FPSInputController>();
					component9.passThrough(component10);
				}
				if (component)
				{
					FPSInputController component11 = gameObject4.GetComponent<FPSInputController>();
					if (component.isBounce && !component11.tryingToUseMegaGravity)
					{
						// A bounce within 0.1 s of starting mega gravity is boosted by 20%.
						float num = (Time.time - component11.currentMegaGravityTimestamp <= 0.1f) ? 1.2f : 1f;
						CharacterMotor component12 = gameObject4.GetComponent<CharacterMotor>();
						component12.SetVelocityFrame(gameObject5.transform.forward * 25f * component.bounceFactor * num);
						gameObject5.AddComponent<JumpPlateBlink>();
						component11.roarPower(RoarEvent.DEACTIVATE_BOUNCE);
						component12.roarVector = Vector3.zero;
						component12.didSecondJump = false;
						CharacterView.instance.acrobaticsSecondJumpParticles.ForEach(delegate(GameObject x)
						{
							x.SetActive(true);
						});
						AudioManager.play2DSound(AudioManager.sounds2D.bounce, false, 1f);
						OneLiners.bouncedOff();
					}
					if (component.isCracked && this.motor.doMegaGravity)
					{
						gameObject5.GetComponent<CrackedPlatform>().destroy();
					}
					// No death while a split transition runs or while a teleport path is being
					// followed.
					if (component.canKill && !component11.splitTransitionInProgress && component11.followPath == null)
					{
						this.killPlayer(gameObject5, false);
					}
					if (component.isExit)
					{
						this.finishLevel(gameObject5);
						CollisionRule.endProcessing();
						return true;
					}
					if (component.collectible == CollectibleType.TAUNT)
					{
						if (Game.isSpeedrun())
						{
							Hud.tauntGetTimer = 0f;
							gameObject5.gameObject.SetActive(false);
							AudioManager.dimMusicTemporarily(1.5f);
							AudioManager.play2DSound(AudioManager.sounds2D.canOpen, false, 1f);
							OneLiners.beerPickedUp();
							component11.drinkBeer();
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
							this.collectTaunt(gameObject5, component11);
						}
						else if (Game.startedFrom == StartedFrom.WORKSHOP)
						{
							Game.getCurrentLevelData().tauntFound = true;
							Accounts.flushGameData();
							this.collectTaunt(gameObject5, component11);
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
							this.collectTaunt(gameObject5, component11);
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
					else if (component.collectible == CollectibleType.SPEED_CAPSULE)
					{
						this.speedUpPlayer(gameObject5);
					}
					else if (component.removesPowerup)
					{
						if (gameObject4.GetComponent<FPSInputController>().power == PowerupType.GRAVITY)
						{
							gameObject4.GetComponent<FPSInputController>().gravityPower(false);
						}
						if (gameObject4.GetComponent<FPSInputController>().power == PowerupType.ACROBATICS)
						{
							this.motor.doMegaGravity = false;
						}
						gameObject4.GetComponent<FPSInputController>().power = PowerupType.NONE;
						CharacterView.instance.changePlate(PowerupType.NONE, -1, -1);
						AudioManager.play2DSound(AudioManager.sounds2D.powerup, false, 1f);
					}
				}
			}
		}
		GameObject gameObject6;
		if (gameObject6 = GameManager.pairHas<Projectile>(pair))
		{
			CollisionRule component13 = gameObject6.GetComponent<CollisionRule>();
			Projectile component14 = gameObject6.GetComponent<Projectile>();
			// Destroyed projectiles, and ones already bounced in this pass, ignore their remaining
			// pairs.
			if (component14.destroyed || component14.skipId == this.handleCollisionId)
			{
				return false;
			}
			GameObject gameObject7 = GameManager.pairOther(pair, gameObject6);
			CollisionRule componentInParent = gameObject7.GetComponentInParent<CollisionRule>();
			// This counter decides whether the projectile dies. It starts at 1, and each harmless
			// contact below lowers it. The projectile dies only if it stays positive, and a bounce
			// forces it to -1000 so it survives.
			int num3 = 1;
			// While the spawn immunity lasts, contacts do not destroy the projectile.
			if (Time.time - component14.startTime < component14.immunity)
			{
				num3--;
			}
			if (gameObject7.GetComponent<FPSInputController>() != null && component13.isRocket)
			{
				num3--;
			}
			Mine component15 = gameObject7.GetComponent<Mine>();
			if (component15)
			{
				component15.activate();
			}
			MineShell component16 = gameObject7.GetComponent<MineShell>();
			if (component16 != null)
			{
				num3--;
				component16.mine.GetComponent<Mine>().activate();
			}
			Powerup component17 = gameObject7.GetComponent<Powerup>();
			if (component17 != null)
			{
				component14.owner.GetComponent<FPSInputController>().pickupPowerup(component17, true);
				this.pickedUpPowerups[(int)component17.power] = true;
			}
			Sensor component18 = gameObject7.GetComponent<Sensor>();
			if (component18 != null)
			{
				if (component18.target == Sensor.TARGET_TELEPORT_PROJECTILE && component13.isTeleport)
				{
					component18.activate();
				}
				else if (component18.target == Sensor.TARGET_SPAWN_PROJECTILE && component13.isProjectilePlatform)
				{
					component18.activate();
				}
				else if (component18.target == Sensor.TARGET_FIRE_PROJECTILE && component13.canKill)
				{
					component18.activate();
				}
				num3--;
			}
			SensorMessage component19 = gameObject7.GetComponent<SensorMessage>();
			if (component19 != null)
			{
				num3--;
			}
			RingTrigger component20 = gameObject7.GetComponent<RingTrigger>();
			if (component20 != null)
			{
				num3--;
				if (component13.isTeleport)
				{
					component20.passThrough(this.characterReference.GetComponent<FPSInputController>());
				}
			}
			Dart component21 = gameObject7.GetComponent<Dart>();
			if (component21 && component13.isTeleport)
			{
				component21.teleportAttachment = gameObject6;
				component14.dartParent = gameObject7;
				gameObject6.transform.parent = gameObject7.transform;
				num3--;
			}
			PortalRenderer component22 = gameObject7.GetComponent<PortalRenderer>();
			if (component22 != null)
			{
				GameObject destinationPortal2 = component22.destinationPortal;
				Vector3 vector = gameObject7.transform.InverseTransformPoint(gameObject6.transform.position);
				Vector3 vector2 = gameObject7.transform.InverseTransformDirection(component14.velocity);
				Vector3 vector3 = destinationPortal2.transform.TransformPoint(vector);
				Vector3 position = destinationPortal2.transform.TransformDirection(vector2);
				component14.velocity = position;
				// After moving through a portal, the projectile is pushed 0.2 m along its new
				// velocity so it clears the destination collider.
				gameObject6.transform.position = vector3 + component14.velocity.normalized * 0.2f;
				component14.addPathPoint(Time.time, vector3, true);
				num3--;
			}
			TriggerObject component23 = gameObject7.GetComponent<TriggerObject>();
			if (component23)
			{
				component23.activate();
			}
			if (gameObject7.GetComponent<SpeedCapsule>())
			{
				this.speedUpPlayer(gameObject7);
			}
			if (componentInParent)
			{
				if (componentInParent.isBounce)
				{
					num3 = -1000;
					component14.skipId = this.handleCollisionId;
					// Stops the same plate from reflecting a projectile twice within 0.1 s, which
					// would flip its velocity back.
					if (Time.time - component14.excludeBounceTimestamp > 0.1f || component14.excludeBounce != gameObject7.gameObject)
					{
						component14.excludeBounce = gameObject7.gameObject;
						component14.excludeBounceTimestamp = Time.time;
						component14.velocity = GameManager.calculateReflectedBounceVelocity(component14.velocity, gameObject7.transform.forward, componentInParent.bounceFactorProjectile);
						gameObject7.AddComponent<JumpPlateBlink>();
						AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, gameObject6.transform.position, 40f);
					}
				}
				if (gameObject6.name == "Projectile(Clone)" || gameObject6.name == "HeadbangProjectile" || gameObject6.name == "ProjectileRocket(Clone)")
				{
					if (componentInParent.isCracked)
					{
						gameObject7.GetComponent<CrackedPlatform>().destroy();
						if (gameObject6.name == "HeadbangProjectile")
						{
							FPSInputController.bribeniaHeadbangDestroyed++;
							if (Game.currentLevel == 104 && FPSInputController.bribeniaHeadbangDestroyed == 36)
							{
								GameManager.ritualPerformed();
							}
						}
					}
					if (componentInParent.isSpawnedPlatform)
					{
						gameObject7.GetComponentInParent<SpawnedPlatform>().destroy();
					}
					if (componentInParent.isGhostPlatform)
					{
						gameObject7.GetComponentInParent<GhostPlatform>().destroy();
					}
					if (componentInParent.isRocketSpeedup || componentInParent.isRocket)
					{
						Projectile componentInParent2 = gameObject7.GetComponentInParent<Projectile>();
						// A rocket is sped up only by its first hit. The counter stops it from
						// stacking.
						if (componentInParent2.hits == 0)
						{
							componentInParent2.velocity *= 2.5f;
							componentInParent2.hits++;
							AudioManager.play3DSound(AudioManager.create3DSource(gameObject7, false, 50f, 5f), AudioManager.sounds3D.rocketSpeedUp, true);
						}
					}
				}
			}
			if (num3 > 0)
			{
				component14.destroyed = true;
				component14.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, gameObject6)));
				if (component13.isTeleport)
				{
					ProjectilePath path = component14.path;
					FPSInputController fpsinputController = component14.owner.GetComponent<FPSInputController>();
					// The teleport's result is stored on the owner and read by handleCollisions in
					// a later pass, once the path has finished.
					fpsinputController.teleportExitSignal = (componentInParent ? componentInParent.isExit : false);
					fpsinputController.teleportKillSignal = (componentInParent ? componentInParent.canKill : false);
					fpsinputController.teleportSignalObject = gameObject7;
					fpsinputController.teleportSignalNormal = -GameManager.pairNormal(pair, gameObject6);
					// The last argument tells the player whether to keep following the path, which
					// applies only when the surface is neither an exit nor lethal.
					fpsinputController.startFollowingPath(path, !fpsinputController.teleportExitSignal && !fpsinputController.teleportKillSignal);
				}
				else if (component13.isProjectilePlatform)
				{
					GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(Resources.Load<GameObject>("Props/SpawningPlatformPowerupPrefab"));
					gameObject8.transform.parent = Game.transientLevelContainer.transform;
					Vector3 position2 = gameObject6.transform.position;
					gameObject8.transform.position = position2 - Vector3.up * 0.5f;
				}
				else if (component13.isRocket)
				{
					// Rocket knockback works like an on/off switch. Within 4 m the player is
					// pushed 10 units directly away from the blast, and beyond that not at all.
					float num4 = (Vector3.Distance(component13.gameObject.transform.position, this.characterReference.transform.position) < 4f) ? 1f : 0f;
					Vector3 a = (this.characterReference.transform.position - component13.gameObject.transform.position).normalized;
					this.motor.explosion += num4 * a * 10f;
					AudioManager.playRandom3DSoundAtPosition(AudioManager.sounds3D.rocketExplosion, component13.gameObject.transform.position, 40f, 5f);
					if (num4 > 0f)
					{
						OneLiners.rocketJumped();
					}
					if (componentInParent != null && componentInParent.isRocket)
					{
						Projectile component24 = gameObject7.GetComponent<Projectile>();
						component24.destroyed = true;
						component24.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, gameObject6)));
					}
				}
			}
		}
		GameObject gameObject9;
		if (gameObject9 = GameManager.pairHas<SpawnedPlatform>(pair))
		{
			CollisionRule component25 = GameManager.pairOther(pair, gameObject9).GetComponent<CollisionRule>();
			if (component25 && component25.canKill)
			{
				gameObject9.GetComponent<SpawnedPlatform>().destroy();
			}
		}
		GameObject gameObject10;
		if (gameObject10 = GameManager.pairHas<Dart>(pair))
		{
			GameObject gameObject11 = GameManager.pairOther(pair, gameObject10);
			Dart component26 = gameObject10.GetComponent<Dart>();
			// A dart dies on contact unless a portal, a teleport or bounce surface, or a sensor
			// clears this flag.
			bool flag = true;
			PortalRenderer component27 = gameObject11.GetComponent<PortalRenderer>();
			if (component27 != null)
			{
				GameObject destinationPortal3 = component27.destinationPortal;
				Vector3 vector4 = gameObject11.transform.InverseTransformPoint(component26.transform.position);
				Vector3 vector5 = gameObject11.transform.InverseTransformDirection(component26.velocity);
				Vector3 vector6 = destinationPortal3.transform.TransformPoint(vector4);
				Vector3 position3 = destinationPortal3.transform.TransformDirection(vector5);
				component26.velocity = position3;
				component26.transform.position = vector6 + component26.velocity.normalized * 0.2f;
				flag = false;
			}
			CollisionRule componentInParent3 = gameObject11.GetComponentInParent<CollisionRule>();
			if (componentInParent3)
			{
				if (componentInParent3.isTeleport)
				{
					flag = false;
				}
				if (componentInParent3.isBounce)
				{
					component26.velocity = GameManager.calculateReflectedBounceVelocity(component26.velocity, gameObject11.transform.forward, componentInParent3.bounceFactorProjectile);
					flag = false;
					gameObject11.AddComponent<JumpPlateBlink>();
					AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.bounce, gameObject10.transform.position, 40f);
				}
				if (componentInParent3.isGhostPlatform)
				{
					gameObject11.GetComponentInParent<GhostPlatform>().destroy();
				}
				if (componentInParent3.isSpawnedPlatform)
				{
					gameObject11.GetComponentInParent<SpawnedPlatform>().destroy();
				}
			}
			TriggerObject component28 = gameObject11.GetComponent<TriggerObject>();
			if (component28)
			{
				component28.activate();
			}
			if (gameObject11.GetComponent<Powerup>() != null)
			{
				gameObject11.GetComponent<Powerup>().makeDissapear();
			}
			if (gameObject11.GetComponent<Sensor>() != null)
			{
				flag = false;
			}
			if (flag)
			{
				component26.kill(new Vector3?(pair.location), new Vector3?(GameManager.pairNormal(pair, gameObject10)));
				if (gameObject11.GetComponent<Projectile>() != null && componentInParent3 && componentInParent3.canKill)
				{
					OneLiners.fireballDestroyed();
				}
			}
		}
		return false;
	}

	private void collectTaunt(GameObject taunt, FPSInputController controller)
	{
		Hud.tauntGetTimer = 0f;
		taunt.gameObject.SetActive(false);
		GameObject gameObject = GameObject.Find("Taunt_viewClone");
		if (!gameObject)
		{
			gameObject = GameObject.Find("taunt_viewClone");
		}
		if (gameObject)
		{
			UnityEngine.Object.Destroy(gameObject);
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

	public GameManager.GameplayState gameplayState = GameManager.wakeUpState;

	private float refereshCounter = -1f;

	private float levelFinishTimestamp = -1f;

	public static bool firstInputReceived = false;

	private Queue<GameManager.GameplayState> nextStateStack = new Queue<GameManager.GameplayState>(512);

	public static int LEVEL_EDITOR_TESTING_SCORE = 0;

	private int lastKillSessionId = -1;

	private int lastFinishSessionId = -1;

	private ulong handleCollisionId = 1UL;

	public static GameManager.GameplayState wakeUpState = GameManager.GameplayState.START_LEVEL_AIM;

	private GameObject characterReference;

	private CharacterMotor motor;

	private float levelSpawnTime;

	private GameManager.GameplayState previousState;

	public int gameSessionId;

	public bool startGameFromAimBuffer;

	private static RaycastHit[] sharedHits = new RaycastHit[1024];

	private bool[] pickedUpPowerups;

	private float timeToMuteSoundsOnFinish;

	private float timeToMuteVoicesOnFinish;

	private GameManager.GoToOutroSignal goToOutroSignal;

	private float levelFinishTimeOffset;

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

	private enum GoToOutroSignal
	{
		NONE,
		OUTRO1,
		OUTRO2,
		DLC1_OUTRO
	}
}
