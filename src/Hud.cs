/*
 * Draws the in-game HUD, the escape menu and the result screens from the gameplay state of the
 * character's GameManager, and turns fire, restart and menu input into state changes. Update runs
 * first each frame: it advances the static effect timers, records when the state last changed and
 * handles input. OnGUI then draws the options screen, the escape menu, or the HUD for the current
 * state, keeping each drawn area inside a stash/unstash pair of SeumUI matrices. Leaving is
 * two-step: leave() starts the outro and Update loads the scene once the transition ends. Picking
 * a replay crosses frames too: a click on a result-screen row sets pickedScore, drawFinish starts
 * the download, and Update begins playback once the replay session arrives.
 */
using System.Collections.Generic;
using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The in-game HUD and escape menu. Its state is static, so gameplay code sets it without a
/// reference to the component. The score panel (LeaderboardPsd), the announcement bar and the
/// rotated sprite helpers are shared with the menus and the level selector.
/// </summary>
public class Hud : MonoBehaviour
{
	/// <summary>
	/// The effect timers count up from 0 once their effect starts; from this value on nothing of
	/// theirs is shown.
	/// </summary>
	public const float TIMER_FINISHED = 1000f;

	/// <summary>
	/// Top decoration of the score panel.
	/// </summary>
	public const int SCORES_HEAD = 0;
	/// <summary>
	/// Decoration variants chosen by drawScoresPanel's switch; any value other than 1 to 5 draws
	/// the head, the same as SCORES_HEAD.
	/// </summary>
	public const int SCORES_DAILY = 1;
	public const int SCORES_DAILY_LOCKED = 2;
	public const int SCORES_WEEK = 3;
	public const int SCORES_WEEK_LOCKED = 4;
	public const int SCORES_TAPE = 5;

	/// <summary>
	/// The escape menu is open: the game is paused and the cursor shown.
	/// </summary>
	public static bool showMenu = false;
	/// <summary>
	/// Asks the next HUD frame to move the cursor onto the result screen's buttons.
	/// </summary>
	public static bool snapCursorSignal = false;
	/// <summary>
	/// Set once the finish screen is fully shown; the player's own replay starts behind it then.
	/// </summary>
	public static bool winUIFinishedFadingIn = false;

	/// <summary>
	/// Starting at TIMER_FINISHED keeps every effect hidden until something lowers the timer;
	/// advanceTimers caps each one there, so they stop growing once finished.
	/// </summary>
	public static float deathTimer = TIMER_FINISHED;
	public static float portalReachedTimer = TIMER_FINISHED;
	public static float tauntGetTimer = TIMER_FINISHED;
	/// <summary>
	/// Also picks the ballerina animation frame in drawEasterEggs and sets that overlay's fade.
	/// </summary>
	public static float ballerinaOverlayTime = TIMER_FINISHED;

	/// <summary>
	/// advanceTimers clears the ballerina flag after BALLERINA_TIME and the headbang flag after
	/// HEADBANG_TIME of its own counter; the swim flag is cleared here only by finishInGameTimers.
	/// </summary>
	public static bool isBallerinaOverlayVisible = false;
	public static bool isHeadbangOverlayVisible = false;
	public static bool isSwimLikeFishOverlayVisible = false;

	/// <summary>
	/// The beer message shows only in the game session that collected the beer.
	/// </summary>
	public static int showBeerCollectedMessageForSession = -1;
	/// <summary>
	/// Compared against scaled Time.time in drawMessages; starting at -100 keeps the message off
	/// until it is set.
	/// </summary>
	public static float showBeerCollectedMessageTimestamp = -100f;

	/// <summary>
	/// Place the finished run is expected to get: 0 to 2 the podium, 3 a new top-ten entry, 4 a
	/// better top-ten place, 5 an uber skull without a place, -1 none.
	/// </summary>
	public static int finishedPlacePrediction = -1;
	/// <summary>
	/// First place's time on the level's board, in milliseconds; -1 while unknown.
	/// </summary>
	public static int firstPlaceTime = -1;
	/// <summary>
	/// messageId of the SensorMessage the player stands in, -1 for none.
	/// </summary>
	public static int sensorMessage = -1;

	/// <summary>
	/// Deaths of this run by cause (the Accounts.KILLED_BY_ flags).
	/// </summary>
	public static Dictionary<int, int> killedByAmount = new Dictionary<int, int>();
	/// <summary>
	/// -1 hides the killed-by block of the death screen; Start resets it, because static fields
	/// outlive a scene.
	/// </summary>
	public static int lastKilledBy = -1;

	/// <summary>
	/// Unscaled timestamp of the skull animation on the finish screen; -100 keeps it finished.
	/// Tiers 2 and up draw the uber skull.
	/// </summary>
	public static float skullWonTimestamp = -100f;
	public static int skullWonNewTier = -1;

	/// <summary>
	/// An empty string means no announcement; otherwise it shows for ANNOUNCEMENT_TIME seconds from
	/// its unscaled timestamp.
	/// </summary>
	static string announcement = "";
	static float announcementTimestamp = -100f;
	const float ANNOUNCEMENT_TIME = 3f;

	/// <summary>
	/// Board shown by the tabs of the live score panels, one of the LEADERBOARDS_TYPE_ indexes.
	/// </summary>
	static int scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;

	/// <summary>
	/// Rows follow the place badges down the panel. The world tab shows the top rows, then the
	/// lameBelow line and the rows around the player.
	/// </summary>
	const float ROW_HEIGHT = 43.5f;
	/// <summary>
	/// Seven top rows plus three around rows fill the same ten slots as the friends tab.
	/// </summary>
	const int TOP_ROWS = 7;
	const int AROUND_ROWS = 3;
	const int ALL_ROWS = 10;
	/// <summary>
	/// The around rows start 360 below the first row, while the seventh top row sits at 6 × 43.5 =
	/// 261; the gap holds the lameBelow line.
	/// </summary>
	const float AROUND_FIRST_ROW = 360f;
	/// <summary>
	/// The layout draws each podium badge at its own row, so drawScoreRow subtracts these offsets
	/// from the row offset; place 2 drawn in the second row (offset 43.5) lands at 0.5, its layout
	/// position.
	/// </summary>
	static readonly float[] placeBadgeOffsets = { 0f, 43f, 87f };

	/// <summary>
	/// Pushed and popped together by pushMatrix and popMatrix, one entry each per call.
	/// </summary>
	static Stack<Matrix4x4> matrixStack = new Stack<Matrix4x4>();
	static Stack<Vector2> cursorStack = new Stack<Vector2>();

	/// <summary>
	/// How long the finish screen fades in before the player's own replay starts behind it.
	/// </summary>
	const float WIN_FADE_IN_TIME = 1f;
	/// <summary>
	/// Also used as the length of the skull animation on the finish screen; both fade out over
	/// their last half second.
	/// </summary>
	const float TAUNT_GET_TIME = 3f;
	const float BALLERINA_TIME = 2f;
	const float HEADBANG_TIME = 1f;
	const float BEER_MESSAGE_TIME = 3f;

	/// <summary>
	/// Handed to SeumUI.initFont at the start of every OnGUI.
	/// </summary>
	public Font font;

	/// <summary>
	/// Found in Awake on the same object; gameManager() reaches the GameManager through its
	/// character.
	/// </summary>
	Game game;
	Player player;

	/// <summary>
	/// Scene to load once the outro transition has ended; null while staying.
	/// </summary>
	string sceneToLoad = null;

	/// <summary>
	/// Tracks the last seen gameplay state and when it was entered in unscaled time; the finish
	/// screen fades in from that time.
	/// </summary>
	GameManager.GameplayState lastState = GameManager.GameplayState.EMPTY;
	float stateTimestamp = -1f;
	/// <summary>
	/// Counts up only while the headbang overlay is visible and is reset to 0 otherwise, so each
	/// headbang starts at its first frame.
	/// </summary>
	static float headbangTime = 0f;

	/// <summary>
	/// A score picked on the result screen's board: its replay is downloaded, then watched.
	/// </summary>
	Score replayScore = null;
	/// <summary>
	/// Name shown on the replay bar: the picked score's player, or the player's own.
	/// </summary>
	string replayName = "";
	/// <summary>
	/// State that the replay bar's Back button returns to; watchReplay sets it on every start.
	/// </summary>
	GameManager.GameplayState replayReturnState = GameManager.GameplayState.FINISH_LEVEL;

	/// <summary>
	/// Set while the result screen's board is drawn, so a click on a row picks that score.
	/// </summary>
	static bool pickReplay = false;
	/// <summary>
	/// Set by drawScoreRow when a row is clicked while pickReplay is on; drawFinish takes it and
	/// sets it back to null.
	/// </summary>
	static Score pickedScore = null;

	/// <summary>
	/// Awake runs before Start and Update, so game is ready when Update first asks for the
	/// GameManager.
	/// </summary>
	void Awake()
	{
		game = GetComponent<Game>();
	}

	/// <summary>
	/// The Psd layouts are initialised once here, before OnGUI draws them.
	/// </summary>
	void Start()
	{
		SeumUI.init();
		GameCursor.init();
		LevelTransition.init();

		HudPsd.init();
		TimerNeoPsd.init();
		MessagePsd.init();
		ResourcesPsd.init();
		PowersPsd.init();
		EscapeMenuPsd.init();
		SpeedrunHudPsd.init();
		SpeedrunEndPsd.init();
		EndlessModePsd.init();
		EdgeProximityPsd.init();
		ReplayPsd.init();
		EasterEggsPsd.init();
		LeaderboardPsd.init();

		// Rewired player 0 gives all the button reads in Update and OnGUI.
		player = ReInput.players.GetPlayer(0);
		// These statics survive scene loads, so they are reset each time the HUD starts.
		showMenu = false;
		killedByAmount.Clear();
		lastKilledBy = -1;
	}

	/// <summary>
	/// Null while there is no Game component or no character yet; Update and OnGUI skip nearly all
	/// their work then.
	/// </summary>
	GameManager gameManager()
	{
		return game != null && game.character != null ? game.character.GetComponent<GameManager>() : null;
	}

	void Update()
	{
		// Timers advance before the manager check, so effects still run out while there is no
		// character.
		advanceTimers();

		GameManager manager = gameManager();
		if (manager == null)
		{
			return;
		}

		SeumUI.update(true);
		GameCursor.performUpdate();
		DebugHud.performUpdate();

		// While leaving, all gameplay input is ignored; the scene loads on the first frame the
		// outro reports ended, and sceneToLoad goes back to null.
		if (sceneToLoad != null)
		{
			if (LevelTransition.transitionEnded())
			{
				SceneManager.LoadScene(sceneToLoad);
				sceneToLoad = null;
			}
			return;
		}

		// stateTimestamp records the unscaled time at which the current state was first seen.
		GameManager.GameplayState state = manager.gameplayState;
		if (state != lastState)
		{
			lastState = state;
			stateTimestamp = Time.unscaledTime;
		}
		// Recomputed every frame, so it falls back to false as soon as the state leaves
		// FINISH_LEVEL; it turns true one second after the finish.
		winUIFinishedFadingIn = state == GameManager.GameplayState.FINISH_LEVEL && Time.unscaledTime - stateTimestamp > WIN_FADE_IN_TIME;

		// The motor reads the edge proximity when a jump starts; it fades over the last barrier
		// distance of the ground's edge.
		CharacterMotor motor = manager.GetComponent<CharacterMotor>();
		// Not grounded gives -1, which sets the target alpha to 0.
		float edgeDistance = motor.grounded ? motor.calculateEdgeDistance() : -1f;
		// Full alpha at the edge, zero from 0.6 away: an edge distance of 0.3 gives 1 − 0.5 = 0.5.
		motor.edgeProximityAlpha = edgeDistance < 0f ? 0f : 1f - Mathf.Clamp01(edgeDistance / 0.6f);
		// The shown alpha moves toward the target at 4 per second, so a full swing takes a quarter
		// second.
		motor.currentEdgeProximityAlpha = Mathf.MoveTowards(motor.currentEdgeProximityAlpha, motor.edgeProximityAlpha, Time.deltaTime * 4f);

		// While the options screen is open it takes all input, and the menu and gameplay buttons
		// are not read.
		if (Options.active)
		{
			Options.update();
			return;
		}

		// The editor and the built player use different menu actions.
		if (Application.isEditor ? player.GetButtonDown(RewiredActions.Menu) : player.GetButtonDown(RewiredActions.MenuBuild))
		{
			showMenu = !showMenu;
		}
		// With the escape menu open no gameplay input is read, so fire and restart do nothing.
		if (showMenu)
		{
			return;
		}

		// Playback starts only after the picked score's replay session has been downloaded;
		// clearing replayScore starts it once, and the current state becomes the state to return
		// to.
		if (replayScore != null && replayScore.replaySession != null)
		{
			watchReplay(replayScore.replaySession, state);
			replayScore = null;
		}

		// Either fire binding counts.
		bool fire = player.GetButtonDown(RewiredActions.Fire1) || player.GetButtonDown(RewiredActions.Fire1Alt);
		// A failed hardcore speedrun ends the whole run, so the click-to-retry below is skipped
		// for it.
		bool hardcoreEnd = Game.isSpeedrun() && Speedrun.settings.hardcore && state == GameManager.GameplayState.FAIL_LEVEL;
		// In the aim state a click starts play on the next frame.
		if (state == GameManager.GameplayState.START_LEVEL_AIM && fire)
		{
			manager.changeStateNextFrame(GameManager.GameplayState.IN_GAME);
		}
		else if (state == GameManager.GameplayState.FAIL_LEVEL && !hardcoreEnd && fire)
		{
			// A click on the death screen goes straight back into play.
			manager.startGameFromAimBuffer = true;
			// restart also stops any replay and clears the win flag.
			restart(manager);
		}
		else if (player.GetButtonDown(RewiredActions.Restart))
		{
			// Restart after a failed hardcore run reloads the whole scene; in the listed states it
			// restarts the level, and in other states such as aiming it does nothing.
			if (hardcoreEnd)
			{
				Game.restartScene();
			}
			else if (state == GameManager.GameplayState.IN_GAME || state == GameManager.GameplayState.FAIL_LEVEL || state == GameManager.GameplayState.FINISH_LEVEL || state == GameManager.GameplayState.REPLAY)
			{
				restart(manager);
			}
		}
	}

	/// <summary>
	/// The effect timers count up in real time until they reach TIMER_FINISHED.
	/// </summary>
	static void advanceTimers()
	{
		// Unscaled time, so a paused or slowed game does not hold the effects on screen.
		deathTimer = Mathf.Min(deathTimer + Time.unscaledDeltaTime, TIMER_FINISHED);
		portalReachedTimer = Mathf.Min(portalReachedTimer + Time.unscaledDeltaTime, TIMER_FINISHED);
		tauntGetTimer = Mathf.Min(tauntGetTimer + Time.unscaledDeltaTime, TIMER_FINISHED);
		ballerinaOverlayTime = Mathf.Min(ballerinaOverlayTime + Time.unscaledDeltaTime, TIMER_FINISHED);
		if (ballerinaOverlayTime > BALLERINA_TIME)
		{
			isBallerinaOverlayVisible = false;
		}
		// The counter only runs while the overlay is visible; after HEADBANG_TIME it hides the
		// overlay, and the next frame sets the counter back to 0.
		headbangTime = isHeadbangOverlayVisible ? headbangTime + Time.unscaledDeltaTime : 0f;
		if (headbangTime > HEADBANG_TIME)
		{
			isHeadbangOverlayVisible = false;
		}
	}

	void restart(GameManager manager)
	{
		// Clearing the flag and the pending replay keeps the finish screen's replay from carrying
		// into the next attempt.
		winUIFinishedFadingIn = false;
		replayScore = null;
		Replay.stopPlayback();
		manager.changeStateNextFrame(GameManager.GameplayState.RESTART);
	}

	void watchReplay(Replay.ReplaySession session, GameManager.GameplayState returnState)
	{
		// Remembered so that Back on the replay bar returns to the screen the replay was started
		// from.
		replayReturnState = returnState;
		Replay.replay = session;
		Replay.playFromStart();
		gameManager().changeStateNextFrame(GameManager.GameplayState.REPLAY);
	}

	/// <summary>
	/// Leaves the level: the scene loads once the outro transition has played.
	/// </summary>
	void leave(string scene)
	{
		// Closing the menu and stopping playback come before the outro, since the HUD stops
		// reading input until the scene loads.
		showMenu = false;
		Replay.stopPlayback();
		sceneToLoad = scene;
		LevelTransition.startOutro();
	}

	/// <summary>
	/// Where a level goes back to: the map for story and daily levels, the level editor for its
	/// test runs, the workshop for its levels and for mods (which load into slot 497), the main
	/// menu for the game modes.
	/// </summary>
	static string backScene()
	{
		// A level-editor test of any level other than LEVEL_EDITOR_OBJECTS goes back to the
		// editor.
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR && Game.currentLevel != LevelMetadata.LEVEL_EDITOR_OBJECTS)
		{
			return "LevelEditor";
		}
		// Other editor starts, workshop levels and the two game modes go to the main menu; story
		// and daily levels go to the map.
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR || Game.startedFrom == StartedFrom.WORKSHOP || Game.isEndless() || Game.isSpeedrun())
		{
			return "MainMenu";
		}
		return "LevelSelector";
	}

	/// <summary>
	/// Mirrors the first two checks of backScene for the button label; endless and speedrun fall
	/// through to the map label, though their callers disable or relabel that button.
	/// </summary>
	static string backTitle()
	{
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR && Game.currentLevel != LevelMetadata.LEVEL_EDITOR_OBJECTS)
		{
			return Strings.UI.levelEditor;
		}
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR || Game.startedFrom == StartedFrom.WORKSHOP)
		{
			return Strings.UI.workshop;
		}
		return Strings.UI.goToMap;
	}

	void goBack()
	{
		// For editor and workshop starts, Workshop.active is set when the way back is the main
		// menu and cleared when it is the level editor.
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR || Game.startedFrom == StartedFrom.WORKSHOP)
		{
			Workshop.active = backScene() == "MainMenu";
		}
		leave(backScene());
	}

	/// <summary>
	/// Story levels lead to their neighbours on the floor; the boss level needs the floor's skulls,
	/// as on the map. -1 when there is none to go to.
	/// </summary>
	static int neighbourLevel(bool next)
	{
		// Only default single-player starts with a real level have neighbours.
		if (!Game.isSinglePlayer() || Game.startedFrom != StartedFrom.DEFAULT || Game.currentLevel < 0)
		{
			return -1;
		}
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];
		int level = next ? record.nextLevelInZone : record.previousLevelInZone;
		// A neighbour in the boss slot is refused until skullsForZone, given record.zone − 1,
		// reports at least 8 skulls; a negative neighbour means the floor has none.
		if (level < 0 || (LevelMetadata.levels[level].levelInZone == LevelSelector.SLOT_BOSS + 1 && LevelSelector.skullsForZone(record.zone - 1, 1) < 8))
		{
			return -1;
		}
		return level;
	}

	static void goToLevel(int level)
	{
		showMenu = false;
		// Closes the menu first, since the escape menu is one of the callers.
		Game.startLevel(level);
	}

	static int currentScore()
	{
		// The newest run comes first in the list, truncated to whole milliseconds; an empty list
		// gives 0.
		return Game.thisLevelPreviousTimes.Count > 0 ? (int)Game.thisLevelPreviousTimes[0] : 0;
	}

	static LeaderboardCollection currentScores()
	{
		// The first matching mode wins: endless, speedrun, workshop, daily, then the editor with
		// no board, else the level's board with the selected mutator.
		if (Game.isEndless())
		{
			return LeaderboardsBackend.leaderboardForEndless();
		}
		if (Game.isSpeedrun())
		{
			return Speedrun.getLeaderboardCollection();
		}
		if (Game.startedFrom == StartedFrom.WORKSHOP)
		{
			return LeaderboardsBackend.leaderboardForWorkshopLevel();
		}
		if (Game.startedFrom == StartedFrom.DAILY_LEVEL)
		{
			return LeaderboardsBackend.leaderboardForDailyLevel(DailyLevel.getCurrentDayOffsetLevel().leaderboardId);
		}
		if (Game.startedFrom == StartedFrom.LEVEL_EDITOR)
		{
			return null;
		}
		return LeaderboardsBackend.leaderboardForLevel(Game.currentLevel, LevelSelector.currentLevelMutator);
	}

	void OnGUI()
	{
		// The matrices are recalculated before anything draws, so every layout this frame uses the
		// current screen size.
		SeumUI.recalculateMatrices();
		SeumUI.initFont(font);

		GameManager manager = gameManager();
		if (manager != null)
		{
			// The options screen, the escape menu and the game HUD exclude each other.
			if (Options.active)
			{
				SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
				Options.draw(manager);
				GameCursor.draw();
				SeumUI.unstashMatrix();
			}
			else if (showMenu)
			{
				drawEscapeMenu();
			}
			else
			{
				drawGame(manager);
			}
		}

		// The announcement is drawn even without a GameManager.
		drawAnnouncement();

		if (manager != null)
		{
			// Subtitles, the debug HUD and the transitions draw last, over everything else.
			OneLiners.drawSubtitles();
			DebugHud.draw(this);
			LevelTransition.draw();
			SimpleTransition.draw();
		}
	}

	void drawEscapeMenu()
	{
		// The whole menu, cursor included, shares one stash of the middle-centre matrix.
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		EscapeMenuPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		EscapeMenuPsd.draw_box(0f, 0f, 1f, 1f, 1f, 1f);

		if (SeumUI.button(EscapeMenuPsd.resume_rect, Strings.UI.resume))
		{
			showMenu = false;
		}
		// In a speedrun Restart reloads the scene and so restarts the whole run.
		if (SeumUI.button(EscapeMenuPsd.restart_rect, Game.isSpeedrun() ? Strings.UI.restartSpeedrun : Strings.UI.restart))
		{
			showMenu = false;
			if (Game.isSpeedrun())
			{
				Game.restartScene();
			}
			else
			{
				restart(gameManager());
			}
		}
		int previous = neighbourLevel(false);
		// The button still draws when disabled; the extra check keeps a click from starting level
		// -1.
		if (SeumUI.button(EscapeMenuPsd.previousLevel_rect, Strings.UI.previousLevel, previous == -1 ? ButtonType.Disabled : ButtonType.Normal) && previous != -1)
		{
			goToLevel(previous);
		}
		int next = neighbourLevel(true);
		if (SeumUI.button(EscapeMenuPsd.nextLevel_rect, Strings.UI.nextLevel, next == -1 ? ButtonType.Disabled : ButtonType.Normal) && next != -1)
		{
			goToLevel(next);
		}
		// Endless and speedrun runs start from the main menu, so their way back is the main menu.
		bool hasBack = !Game.isEndless() && !Game.isSpeedrun();
		if (SeumUI.button(EscapeMenuPsd.map_rect, backTitle(), hasBack ? ButtonType.Normal : ButtonType.Disabled) && hasBack)
		{
			goBack();
		}
		// The slider edits the option in place inside the menu.
		Options.mouseSensitivitySlider(EscapeMenuPsd.mouseSensitivity_area_rect);
		if (SeumUI.button(EscapeMenuPsd.options_rect, Strings.UI.moreOptions))
		{
			// Setting inGame tells the options screen it was opened from a level.
			Options.active = true;
			Options.inGame = true;
		}
		if (SeumUI.button(EscapeMenuPsd.menu_rect, Strings.UI.mainMenu))
		{
			leave("MainMenu");
		}

		GameCursor.draw();
		SeumUI.unstashMatrix();
	}

	void drawGame(GameManager manager)
	{
		FPSInputController controller = manager.GetComponent<FPSInputController>();
		GameManager.GameplayState state = manager.gameplayState;
		// The current level indexes LevelMetadata.levels, so this assumes a level is loaded.
		LevelMetadata.Record record = LevelMetadata.levels[Game.currentLevel];

		// The crosshair and the live HUD show while aiming, playing, and after a speedrun finish;
		// each mode gets its own timer display.
		if (state == GameManager.GameplayState.START_LEVEL_AIM || state == GameManager.GameplayState.IN_GAME || state == GameManager.GameplayState.FINISH_SPEEDRUN)
		{
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			Crosshair.draw();
			SeumUI.unstashMatrix();

			if (Game.isSpeedrun())
			{
				drawSpeedrunHud(manager);
			}
			else if (Game.isEndless())
			{
				drawEndlessHud(controller);
			}
			else
			{
				drawTimer(manager, record);
			}
			drawPowers(controller);
			drawEdgeProximity(manager.GetComponent<CharacterMotor>());
			drawMessages(manager);
			// The score panel is shown only while ShowScores is held, and not at all when
			// currentScores gives null, as in the level editor.
			LeaderboardCollection scores = player.GetButton(RewiredActions.ShowScores) ? currentScores() : null;
			if (scores != null)
			{
				drawScores(scores, "", levelName(Game.currentLevel), 0f, 0f, Game.isEndless() ? ScoreFormat.Distance : ScoreFormat.Time, SeumUI.responsiveMiddleRight);
			}
		}

		// The state-specific screens draw over the live HUD.
		if (state == GameManager.GameplayState.START_LEVEL_AIM)
		{
			drawAim();
		}
		else if (state == GameManager.GameplayState.FAIL_LEVEL)
		{
			// A failed hardcore speedrun shows the end screen instead of the death screen.
			if (Game.isSpeedrun() && Speedrun.settings.hardcore)
			{
				drawSpeedrunEnd(Strings.UI.runEnded);
			}
			else
			{
				drawDeath(manager);
			}
		}
		else if (state == GameManager.GameplayState.FINISH_LEVEL)
		{
			drawFinish(manager, record);
		}
		else if (state == GameManager.GameplayState.REPLAY)
		{
			drawReplay(manager);
		}
		else if (state == GameManager.GameplayState.SPEEDRUN_DONE)
		{
			drawSpeedrunEnd(speedrunTitle());
		}

		// The easter-egg overlays and the cursor draw last, over every state's screen.
		drawEasterEggs();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		GameCursor.draw();
		SeumUI.unstashMatrix();
	}

	void drawAim()
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		HudPsd.draw_titleOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		drawLevelInfoContent(HudPsd.titleOverlay_rect, Game.currentLevel);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		HudPsd.draw_aimOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		HudPsd.draw_aimTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
		// The prompt text depends on whether a gamepad is in use; fontSize picks between the two
		// sizes by the text.
		string text = Game.isGamepad() ? Strings.UI.aimAndClickToStartGamepad : Strings.UI.aimAndClickToStart;
		SeumUI.label(HudPsd.aimTextSlot_rect, text, SeumUI.fontSize(text, 36, 30), TextAnchor.MiddleCenter, SeumUI.ColorHighlight);
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// The run time, and the bar that runs out with the skull time; its skull turns from uber to
	/// normal to none as the times pass.
	/// </summary>
	void drawTimer(GameManager manager, LevelMetadata.Record record)
	{
		// Shows 0 until the first input arrives, then the running level time converted to whole
		// milliseconds.
		int time = manager.gameplayState == GameManager.GameplayState.IN_GAME && GameManager.firstInputReceived ? (int)(manager.calculateCurrentLevelTime() * 1000f) : 0;

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
		HudPsd.draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(HudPsd.timerText_area_rect, formatScore(time, ScoreFormat.Time), 30, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		// Levels without skull times show only the run time.
		if (record.normalTime <= 0)
		{
			return;
		}

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
		HudPsd.draw_infoUber(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(HudPsd.infoUber_rect, formatScore(record.uberTime, ScoreFormat.Time), 22, TextAnchor.MiddleRight, SeumUI.ColorHighlight);
		HudPsd.draw_infoNormal(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(HudPsd.infoNormal_rect, formatScore(record.normalTime, ScoreFormat.Time), 22, TextAnchor.MiddleRight, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
		TimerNeoPsd.draw_backgroundTimer(0f, 0f, 1f, 1f, 1f, 1f);
		// Fraction of the normal time still left: with normalTime 60000 and time 15000 it is 0.75,
		// and the bar scales to three quarters about its left edge.
		float left = 1f - Mathf.Clamp01((float)time / record.normalTime);
		draw(TimerNeoPsd.full, TimerNeoPsd.full_rect, 0f, left, 1f, 0f, 0f, 1f, 1f, 1f, 1f);
		if (time <= record.uberTime)
		{
			// The uber bar runs out against the uber time and is shown only while that time has
			// not passed.
			draw(TimerNeoPsd.fullUber, TimerNeoPsd.full_rect, 0f, 1f - (float)time / record.uberTime, 1f, 0f, 0f, 1f, 1f, 1f, 1f);
		}
		// The uber marker moves left from the bar's end by the share of the normal time after the
		// uber time: uber 30000 of normal 60000 moves it half the bar's width.
		TimerNeoPsd.draw_timeUber(TimerNeoPsd.full_width * ((float)record.uberTime / record.normalTime - 1f), 0f, 1f, 1f, 1f, 1f);
		TimerNeoPsd.draw_timeEnd(0f, 0f, 1f, 1f, 1f, 1f);
		TimerNeoPsd.draw_foregroundTimer(0f, 0f, 1f, 1f, 1f, 1f);
		// The offset puts the saw's centre at the end of the remaining bar, at full_x + full_width
		// × left.
		TimerNeoPsd.draw_saw(TimerNeoPsd.full_x + TimerNeoPsd.full_width * left - TimerNeoPsd.saw_x - TimerNeoPsd.saw_width / 2f, 0f, 1f, 1f, 1f, 1f);
		// The skull drops from uber to normal to broken as the run passes each time.
		if (time <= record.uberTime)
		{
			TimerNeoPsd.draw_skullUber(0f, 0f, 1f, 1f, 1f, 1f);
		}
		else if (time <= record.normalTime)
		{
			TimerNeoPsd.draw_skullNormal(0f, 0f, 1f, 1f, 1f, 1f);
		}
		else
		{
			TimerNeoPsd.draw_fractures(0f, 0f, 1f, 1f, 1f, 1f);
		}
		SeumUI.unstashMatrix();
	}

	static void drawPowers(FPSInputController controller)
	{
		// With no power nothing of the panel is drawn.
		if (controller.power == PowerupType.NONE)
		{
			return;
		}
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
		// -1 shows no count; only teleport and roar set one, and both counts use the teleport
		// rect.
		int charges = -1;
		switch (controller.power)
		{
			case PowerupType.TELEPORT:
				PowersPsd.draw_powerupTeleport(0f, 0f, 1f, 1f, 1f, 1f);
				charges = controller.characterView.chargesActive;
				break;
			case PowerupType.GRAVITY:
				PowersPsd.draw_powerupGravity(0f, 0f, 1f, 1f, 1f, 1f);
				break;
			case PowerupType.SPAWNING_PLATFORM:
				PowersPsd.draw_powerupSpawn(0f, 0f, 1f, 1f, 1f, 1f);
				break;
			case PowerupType.SPLIT:
				PowersPsd.draw_powerupSplit(0f, 0f, 1f, 1f, 1f, 1f);
				break;
			case PowerupType.ROCKET:
				PowersPsd.draw_powerupRocket(0f, 0f, 1f, 1f, 1f, 1f);
				break;
			case PowerupType.ROAR:
				PowersPsd.draw_powerupRoar(0f, 0f, 1f, 1f, 1f, 1f);
				// Three roars in all, so the count shows those left.
				charges = 3 - controller.roarChargeCount;
				break;
			case PowerupType.FLIP:
				PowersPsd.draw_powerupFlip(0f, 0f, 1f, 1f, 1f, 1f);
				break;
			case PowerupType.ACROBATICS:
				PowersPsd.draw_powerupAcrobatics(0f, 0f, 1f, 1f, 1f, 1f);
				break;
		}
		if (charges >= 0)
		{
			SeumUI.label(PowersPsd.powerupTeleport_rect, charges.ToString(), 40, TextAnchor.LowerRight, SeumUI.ColorHighlight);
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// While grounded the bar fills toward the edge; after a jump it shines with how close to the
	/// edge the jump was.
	/// </summary>
	static void drawEdgeProximity(CharacterMotor motor)
	{
		// A good jump shows for half a second of scaled time after its timestamp; a zero timestamp
		// means none yet.
		bool goodJump = motor.goodJumpTimestamp > 0f && Time.time - motor.goodJumpTimestamp < 0.5f;
		if (motor.currentEdgeProximityAlpha <= 0f && !goodJump)
		{
			return;
		}
		// During a good jump the bar shows the jump's value instead of the live proximity.
		float fill = goodJump ? motor.goodJumpValue : motor.currentEdgeProximityAlpha;
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		EdgeProximityPsd.draw_bar(0f, 0f, 1f, 1f, 1f, 1f);
		EdgeProximityPsd.draw_leftDark(0f, 0f, 1f, 1f, 1f, 1f);
		EdgeProximityPsd.draw_rightDark(0f, 0f, 1f, 1f, 1f, 1f);
		// The left half scales about its right edge and the right half about its left edge, so a
		// fill of 0 draws neither and 1 draws both whole.
		draw(EdgeProximityPsd.left, EdgeProximityPsd.left_rect, 0f, fill, 1f, EdgeProximityPsd.left_rect.width, 0f, 1f, 1f, 1f, 1f);
		draw(EdgeProximityPsd.right, EdgeProximityPsd.right_rect, 0f, fill, 1f, 0f, 0f, 1f, 1f, 1f, 1f);
		if (goodJump)
		{
			EdgeProximityPsd.draw_shineSlot(0f, 0f, 1f, 1f, 1f, 1f);
			EdgeProximityPsd.draw_shine(0f, 0f, 1f, 1f, 1f, 1f);
			// The value is truncated to a percentage: 0.876 shows 87%.
			SeumUI.label(EdgeProximityPsd.textSlot_area_rect, (int)(motor.goodJumpValue * 100f) + "%", 18, TextAnchor.MiddleCenter, SeumUI.ColorHighlight);
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// The hint of the sensor the player stands in, the found beer, and the collected taunt with
	/// its count.
	/// </summary>
	void drawMessages(GameManager manager)
	{
		// sensorMessage indexes these seven hints, with gamepad wording where it differs; any
		// other value shows no hint.
		string[] hints = { Strings.UI.hint1, Strings.UI.hint2, Strings.UI.hint3, Game.isGamepad() ? Strings.UI.hint4Gamepad : Strings.UI.hint4, Game.isGamepad() ? Strings.UI.hint5Gamepad : Strings.UI.hint5, Strings.UI.hint6, Game.isGamepad() ? Strings.UI.hint7Gamepad : Strings.UI.hint7 };
		string message = sensorMessage >= 0 && sensorMessage < hints.Length ? hints[sensorMessage] : "";
		bool bacon = Taunt.isBacon(Game.currentLevel);
		// The beer or bacon message replaces the hint for three seconds, and only in the session
		// that found it.
		if (showBeerCollectedMessageForSession == manager.gameSessionId && Time.time - showBeerCollectedMessageTimestamp < BEER_MESSAGE_TIME)
		{
			message = bacon ? Strings.UI.baconFound : Strings.UI.beerFound;
		}
		if (message != "")
		{
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
			HudPsd.draw_aimTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(HudPsd.aimTextSlot_rect, message, SeumUI.fontSize(message, 32, 40), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			SeumUI.unstashMatrix();
		}

		if (tauntGetTimer < TAUNT_GET_TIME)
		{
			// Full alpha until the last half second: a timer of 2.75 gives (3 − 2.75) × 2 = 0.5.
			float alpha = Mathf.Clamp01((TAUNT_GET_TIME - tauntGetTimer) * 2f);
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			if (bacon)
			{
				ResourcesPsd.draw_baconAnimation(0f, 0f, alpha, 1f, 1f, 1f);
			}
			else if (Taunt.isPresent(Game.currentLevel))
			{
				ResourcesPsd.draw_presentAnimation(0f, 0f, alpha, 1f, 1f, 1f);
			}
			else
			{
				ResourcesPsd.draw_tauntBig(0f, 0f, alpha, 1f, 1f, 1f);
			}
			SeumUI.unstashMatrix();
			// The counters show with the collected item highlighted for the same time.
			drawCounters(true);
		}
	}

	/// <summary>
	/// Skulls won in the game, and the beers (or bacon strips on their levels) found.
	/// </summary>
	static void drawCounters(bool highlightTaunt)
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopRight);
		ResourcesPsd.draw_skullCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
		ResourcesPsd.draw_skullCountNormal(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(ResourcesPsd.skullCountSlot_rect, Accounts.current.skullsNormal.ToString(), 24, TextAnchor.LowerCenter, SeumUI.ColorStandard);
		ResourcesPsd.draw_skullUberCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
		ResourcesPsd.draw_skullCountUber(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(ResourcesPsd.skullUberCountSlot_rect, Accounts.current.skullsUber.ToString(), 24, TextAnchor.LowerCenter, SeumUI.ColorStandard);
		// Bacon levels count bacon strips, present levels show no count, and the rest count taunts
		// from the account.
		if (Taunt.isBacon(Game.currentLevel))
		{
			ResourcesPsd.draw_baconCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
			ResourcesPsd.draw_baconSmall(0f, 0f, 1f, 1f, 1f, 1f);
			if (highlightTaunt)
			{
				ResourcesPsd.draw_baconSmallHighlight(0f, 0f, 1f, 1f, 1f, 1f);
			}
			SeumUI.label(ResourcesPsd.baconCountSlot_rect, LevelSelector.baconStripsFound().ToString(), 24, TextAnchor.LowerCenter, SeumUI.ColorStandard);
		}
		else if (Taunt.isPresent(Game.currentLevel))
		{
			ResourcesPsd.draw_presentCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
			ResourcesPsd.draw_presentSmall(0f, 0f, 1f, 1f, 1f, 1f);
			if (highlightTaunt)
			{
				ResourcesPsd.draw_presentSmallHighlight(0f, 0f, 1f, 1f, 1f, 1f);
			}
		}
		else
		{
			ResourcesPsd.draw_tauntCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
			ResourcesPsd.draw_tauntSmall(0f, 0f, 1f, 1f, 1f, 1f);
			if (highlightTaunt)
			{
				ResourcesPsd.draw_tauntSmallHighlight(0f, 0f, 1f, 1f, 1f, 1f);
			}
			SeumUI.label(ResourcesPsd.tauntCountSlot_rect, Accounts.current.taunts.ToString(), 24, TextAnchor.LowerCenter, SeumUI.ColorStandard);
		}
		SeumUI.unstashMatrix();
	}

	static void drawSpeedrunHud(GameManager manager)
	{
		// Times here are in seconds: the live run time during play after the first input, the
		// stored overall time otherwise.
		float time = manager.gameplayState == GameManager.GameplayState.IN_GAME && GameManager.firstInputReceived ? manager.calculateCurrentSpeedrunTime() : Speedrun.progress.overallTime;

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
		SpeedrunHudPsd.draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(SpeedrunHudPsd.timerText_area_rect, formatScore((int)(time * 1000f), ScoreFormat.Time), 30, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		// A full-game run takes the zone from the current level (its zone field minus one); a
		// single-zone run uses the chosen zone.
		int zone = Speedrun.settings.fullGame ? LevelMetadata.levels[Game.currentLevel].zone - 1 : Speedrun.settings.zone;
		int[] levels = Speedrun.getZoneLevels(zone);
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopRight);
		SpeedrunHudPsd.draw_levelBackground(0f, 0f, 1f, 1f, 1f, 1f);
		// A level missing from the zone list gives index -1 and shows 0/N.
		int index = System.Array.IndexOf(levels, Game.currentLevel);
		SeumUI.label(SpeedrunHudPsd.levelText_area_rect, (index + 1) + "/" + levels.Length, 26, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		// The split being run (a level, or a zone in a full game): the best run's split and how far
		// this run's time is from it.
		int split = Speedrun.settings.fullGame ? zone : index;
		List<int> best = Speedrun.getSpeedrunSubscores().scores;
		if (split < best.Count)
		{
			SpeedrunHudPsd.draw_scoreSelection(0f, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(SpeedrunHudPsd.scoreName_area_rect, Speedrun.settings.fullGame ? Strings.UI.zone + " -" + (zone + 1) : levelName(Game.currentLevel), 20, TextAnchor.MiddleLeft, SeumUI.ColorStandard);
			// Positive means slower than the best split, both in milliseconds.
			drawTimeDifference(SpeedrunHudPsd.scoreTimeDiff_area_rect, (int)(time * 1000f) - best[split]);
			SeumUI.label(SpeedrunHudPsd.scoreTime_area_rect, formatScore(best[split], ScoreFormat.Time), 20, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		SeumUI.unstashMatrix();

		// Reaching the portal without the beer counts once the beer is required.
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
		// For one second after the portal is reached the check mark blinks: at 0.375 s,
		// PingPong(1.5, 1) gives 0.5.
		float flash = portalReachedTimer < 1f ? Mathf.PingPong(portalReachedTimer * 4f, 1f) : 1f;
		SpeedrunHudPsd.draw_reachPortalOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		SpeedrunHudPsd.draw_reachPortalTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(SpeedrunHudPsd.reachPortalTextSlot_rect, Strings.UI.reachPortal, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		if (Speedrun.progress.finishedWithoutBeer)
		{
			SpeedrunHudPsd.draw_reachPortalCompleted(0f, 0f, flash, 1f, 1f, 1f);
		}
		if (Speedrun.settings.beersRequired)
		{
			SpeedrunHudPsd.draw_collectBeerOverlay(0f, 0f, 1f, 1f, 1f, 1f);
			SpeedrunHudPsd.draw_collectBeerTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(SpeedrunHudPsd.collectBeerTextSlot_rect, Strings.UI.collectBeer, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			// The beer check shows once the speedrun's beer has been picked up.
			if (!GameManager.speedrunBeerNotPickedUp())
			{
				SpeedrunHudPsd.draw_collectBeerCompleted(0f, 0f, 1f, 1f, 1f, 1f);
			}
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// The distance run, the saws that show the crusher closing in, and the speed-up and edge
	/// jump flashes.
	/// </summary>
	static void drawEndlessHud(FPSInputController controller)
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		// The speed overlay's alpha follows the remaining speed-up seconds, clamped to 1.
		if (controller.speedUpSeconds > 0f)
		{
			EndlessModePsd.draw_speedOverlay(0f, 0f, Mathf.Clamp01(controller.speedUpSeconds), 1f, 1f, 1f);
		}
		// The edge jump flash fades over half a second: 0.25 s after the jump its alpha is 0.5.
		float edgeJump = Time.time - controller.edgeJumpTimestamp;
		if (controller.edgeJumpTimestamp > 0f && edgeJump < 0.5f)
		{
			EndlessModePsd.draw_edgeJumpOverlay(0f, 0f, 1f - edgeJump * 2f, 1f, 1f, 1f);
		}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
		EndlessModePsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		EndlessModePsd.draw_icon(0f, 0f, 1f, 1f, 1f, 1f);
		// Metres are truncated to whole numbers.
		SeumUI.label(EndlessModePsd.distance_area_rect, formatScore((int)FPSInputController.metersRunned, ScoreFormat.Distance), 26, TextAnchor.MiddleLeft, SeumUI.ColorStandard);
		// One more saw shows for each 10 units the crusher closes in, starting under 30.
		if (Crusher.distanceFromCharacter < 30f)
		{
			EndlessModePsd.draw_saw1(0f, 0f, 1f, 1f, 1f, 1f);
		}
		if (Crusher.distanceFromCharacter < 20f)
		{
			EndlessModePsd.draw_saw2(0f, 0f, 1f, 1f, 1f, 1f);
		}
		if (Crusher.distanceFromCharacter < 10f)
		{
			EndlessModePsd.draw_saw3(0f, 0f, 1f, 1f, 1f, 1f);
		}
		SeumUI.unstashMatrix();
	}

	static string killedByName(int killedBy)
	{
		// Causes and names are parallel arrays; an unknown cause gives an empty name.
		int[] causes = { Accounts.KILLED_BY_SAW, Accounts.KILLED_BY_AXE, Accounts.KILLED_BY_SPIKES, Accounts.KILLED_BY_MOVING_SPIKES, Accounts.KILLED_BY_LAVA, Accounts.KILLED_BY_DART, Accounts.KILLED_BY_OWN_FIREBALL, Accounts.KILLED_BY_SQUASH, Accounts.KILLED_BY_MINE };
		string[] names = { Strings.UI.saw, Strings.UI.axe, Strings.UI.spikes, Strings.UI.moving_spikes, Strings.UI.lava, Strings.UI.dart, Strings.UI.own_fireball, Strings.UI.squash, Strings.UI.mine };
		int index = System.Array.IndexOf(causes, killedBy);
		return index == -1 ? "" : names[index];
	}

	void drawDeath(GameManager manager)
	{
		// The death screen fades in over a quarter second.
		float alpha = Mathf.Clamp01(deathTimer * 4f);
		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		HudPsd.draw_deathOverlay(0f, 0f, alpha, 1f, 1f, 1f);
		HudPsd.draw_deathSplatter(0f, 0f, alpha, 1f, 1f, 1f);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		if (Game.isEndless())
		{
			MessagePsd.draw_endless(0f, 0f, alpha, 1f, 1f, 1f);
			MessagePsd.draw_scoreMiddle(0f, 0f, alpha, 1f, 1f, 1f);
			SeumUI.label(MessagePsd.scoreMiddle_rect, formatScore((int)FPSInputController.metersRunned, ScoreFormat.Distance), 48, TextAnchor.MiddleCenter, SeumUI.ColorHighlight);
		}
		else
		{
			MessagePsd.draw_youDied(0f, 0f, alpha, 1f, 1f, 1f);
		}
		if (lastKilledBy != -1)
		{
			MessagePsd.draw_killedBy(0f, 0f, alpha, 1f, 1f, 1f);
			// The count shows only from the second death by the same cause, for example x3.
			int times = killedByAmount.ContainsKey(lastKilledBy) ? killedByAmount[lastKilledBy] : 0;
			SeumUI.label(MessagePsd.killedBylbl_area_rect, Strings.UI.killedBy + "\n" + killedByName(lastKilledBy) + (times > 1 ? " x" + times : ""), 24, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
		HudPsd.draw_restartLevel(0f, 0f, 1f, 1f, 1f, 1f);
		// The hint shows the key currently bound to the Restart action.
		SeumUI.label(HudPsd.restartLevel_rect, Strings.UI.restartLevel + " [" + Options.elementMapNameHint("Restart") + "]", 20, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		if (Game.isEndless())
		{
			drawScores(LeaderboardsBackend.leaderboardForEndless(), "", Strings.UI.endlessMode, 0f, 0f, ScoreFormat.Distance, SeumUI.responsiveMiddleRight);
		}

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		// snapCursor goes before the buttons, so a pending snap lands on the first one.
		snapCursor(HudPsd.button1of2_rect);
		if (SeumUI.button(HudPsd.button1of2_rect, Strings.UI.restart))
		{
			restart(manager);
		}
		if (SeumUI.button(HudPsd.button2of2_rect, Game.isEndless() ? Strings.UI.mainMenu : backTitle()))
		{
			goBack();
		}
		SeumUI.unstashMatrix();
	}

	static void snapCursor(Rect rect)
	{
		// OnGUI runs for several events a frame; snapping on the repaint pass only, and clearing
		// the signal, moves the cursor once.
		if (snapCursorSignal && Event.current.type == EventType.Repaint)
		{
			GameCursor.snapToOnGUIRect(rect);
			snapCursorSignal = false;
		}
	}

	void drawFinish(GameManager manager, LevelMetadata.Record record)
	{
		// The finish screen fades in over WIN_FADE_IN_TIME from the moment the state was entered.
		float alpha = Mathf.Clamp01((Time.unscaledTime - stateTimestamp) / WIN_FADE_IN_TIME);
		int score = currentScore();
		// Too slow only when the level has a normal time and the run is over it.
		bool tooSlow = record.normalTime > 0 && score > record.normalTime;

		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		HudPsd.draw_winLayer(0f, 0f, alpha, 1f, 1f, 1f);
		if (tooSlow)
		{
			HudPsd.draw_tooSlowLayer(0f, 0f, alpha, 1f, 1f, 1f);
			HudPsd.draw_tooSlowOverlay(0f, 0f, alpha, 1f, 1f, 1f);
		}
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		HudPsd.draw_titleOverlay(0f, 0f, alpha, 1f, 1f, 1f);
		drawLevelInfoContent(HudPsd.titleOverlay_rect, Game.currentLevel);
		if (tooSlow)
		{
			MessagePsd.draw_tooSlow(0f, 0f, alpha, 1f, 1f, 1f);
		}
		drawPlacePrediction(score, record, alpha);

		MessagePsd.draw_scoreMiddle(0f, 0f, alpha, 1f, 1f, 1f);
		SeumUI.label(MessagePsd.scoreMiddle_rect, formatScore(score, ScoreFormat.Time), 48, TextAnchor.MiddleCenter, SeumUI.ColorHighlight);
		if (firstPlaceTime >= 0)
		{
			// Positive when the run is behind first place, in milliseconds.
			int distance = score - firstPlaceTime;
			MessagePsd.draw_scoreDistance_background(0f, 0f, alpha, 1f, 1f, 1f);
			MessagePsd.draw_scoreDistance_firstPlace(0f, 0f, alpha, 1f, 1f, 1f);
			drawTimeDifference(MessagePsd.scoreDistance_text_area_rect, distance);
		}
		// The runs before this one, newest first.
		Rect[] previous = { MessagePsd.scoreMySmall1_rect, MessagePsd.scoreMySmall2_rect, MessagePsd.scoreMySmall3_rect };
		// Up to three earlier runs, from index 1 on; with a single run none are shown.
		for (int i = 0; i < previous.Length && i + 1 < Game.thisLevelPreviousTimes.Count; i++)
		{
			SeumUI.label(previous[i], formatScore((int)Game.thisLevelPreviousTimes[i + 1], ScoreFormat.Time), 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}

		float skullTime = Time.unscaledTime - skullWonTimestamp;
		// The skull animation fades out over its last half second, like the taunt.
		if (skullTime < TAUNT_GET_TIME)
		{
			float skullAlpha = Mathf.Clamp01((TAUNT_GET_TIME - skullTime) * 2f);
			if (skullWonNewTier >= 2)
			{
				ResourcesPsd.draw_skullAnimationUber(0f, 0f, skullAlpha, 1f, 1f, 1f);
			}
			else
			{
				ResourcesPsd.draw_skullAnimationNormal(0f, 0f, skullAlpha, 1f, 1f, 1f);
			}
		}
		SeumUI.unstashMatrix();

		drawCounters(false);

		LeaderboardCollection scores = currentScores();
		if (scores != null)
		{
			// pickReplay is on only while this panel draws, so clicks on other score panels never
			// pick a replay.
			pickReplay = true;
			drawScores(scores, "", levelName(Game.currentLevel), 0f, 0f, ScoreFormat.Time, SeumUI.responsiveMiddleRight, SCORES_HEAD, LeaderboardsBackend.getPlayerScore(scores));
			pickReplay = false;
			if (pickedScore != null)
			{
				// The pick becomes the pending replay, and the loading box shows until Update
				// starts it.
				replayScore = pickedScore;
				replayName = pickedScore.name;
				pickedScore = null;
				LeaderboardsBackend.downloadReplay(replayScore);
			}
		}
		if (replayScore != null)
		{
			SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
			ReplayPsd.draw_loadingBackground(0f, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(ReplayPsd.message_rect, Strings.UI.loading, 26, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			SeumUI.unstashMatrix();
		}

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);
		// The player's own replay plays at once, under the player's name.
		if (HudPsd.button_watchReplay(0f, 0f, alpha) && Replay.replay != null)
		{
			replayName = SeumSteam.playerName;
			watchReplay(Replay.replay, GameManager.GameplayState.FINISH_LEVEL);
		}
		SeumUI.label(HudPsd.watchReplay_rect, Strings.UI.watchReplay, 24, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		snapCursor(HudPsd.button1of3_rect);
		if (SeumUI.button(HudPsd.button1of3_rect, Strings.UI.restart))
		{
			restart(manager);
		}
		if (SeumUI.button(HudPsd.button2of3_rect, backTitle()))
		{
			goBack();
		}
		int next = neighbourLevel(true);
		// Disabled, and its click ignored, when neighbourLevel finds no next level.
		if (SeumUI.button(HudPsd.button3of3_rect, Strings.UI.nextLevel, next == -1 ? ButtonType.Disabled : ButtonType.Normal) && next != -1)
		{
			goToLevel(next);
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// The message of finishedPlacePrediction: a podium place, a place in the top ten, an uber
	/// skull; without a place, the skull won or a run slower than the best one.
	/// </summary>
	static void drawPlacePrediction(int score, LevelMetadata.Record record, float alpha)
	{
		// The place art draws on top of the common background.
		MessagePsd.draw_dominated(0f, 0f, alpha, 1f, 1f, 1f);
		switch (finishedPlacePrediction)
		{
			case 0:
				MessagePsd.draw_dominatedPlace1(0f, 0f, alpha, 1f, 1f, 1f);
				break;
			case 1:
				MessagePsd.draw_dominatedPlace2(0f, 0f, alpha, 1f, 1f, 1f);
				break;
			case 2:
				MessagePsd.draw_dominatedPlace3(0f, 0f, alpha, 1f, 1f, 1f);
				break;
			case 3:
			case 4:
				MessagePsd.draw_dominatedTopTen(0f, 0f, alpha, 1f, 1f, 1f);
				break;
			case 5:
				MessagePsd.draw_dominatedUber(0f, 0f, alpha, 1f, 1f, 1f);
				break;
			default:
				// best spans every run of this level including this one, so score > best means
				// this run was slower than an earlier one.
				float best = float.MaxValue;
				foreach (float time in Game.thisLevelPreviousTimes)
				{
					best = Mathf.Min(best, time);
				}
				// Without a place, a run within the normal time shows the normal skull; a worse
				// run needs at least one earlier run to compare with.
				if (record.normalTime > 0 && score <= record.normalTime)
				{
					MessagePsd.draw_dominatedNormal(0f, 0f, alpha, 1f, 1f, 1f);
				}
				else if (Game.thisLevelPreviousTimes.Count > 1 && score > best)
				{
					MessagePsd.draw_dominatedWorse1(0f, 0f, alpha, 1f, 1f, 1f);
				}
				break;
		}
	}

	void drawReplay(GameManager manager)
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		ReplayPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(ReplayPsd.playerName_rect, replayName, 26, TextAnchor.MiddleLeft, SeumUI.ColorHighlight);
		// The slider writes the playback speed directly, between 0.1 and 2.
		SeumUI.slider(ReplayPsd.playbackSpeed_area_rect, ref Replay.replaySpeed, 0.1f, 2f, "", ButtonType.Normal, "0.0");
		if (SeumUI.button(ReplayPsd.back_rect, Strings.UI.back))
		{
			// Back returns to the state the replay was started from.
			manager.changeStateNextFrame(replayReturnState);
		}
		SeumUI.unstashMatrix();
	}

	static string speedrunTitle()
	{
		if (Speedrun.settings.beersRequired)
		{
			return Speedrun.settings.hardcore ? Strings.UI.beersHardcoreSpeedrun : Strings.UI.beersSpeedrun;
		}
		return Speedrun.settings.hardcore ? Strings.UI.hardcoreSpeedrun : Strings.UI.speedrun;
	}

	void drawSpeedrunEnd(string title)
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		SpeedrunEndPsd.draw_portalBackground(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.unstashMatrix();

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
		SpeedrunEndPsd.draw_titleOverlay(0f, 0f, 1f, 1f, 1f, 1f);
		// Used for both a finished speedrun and a failed hardcore one; only the title differs.
		SeumUI.label(SpeedrunEndPsd.titleOverlay_rect, title, SeumUI.fontSize(title, 40, 26), TextAnchor.MiddleCenter, "#f7af6a");
		SpeedrunEndPsd.draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
		SeumUI.label(SpeedrunEndPsd.timerText_area_rect, formatScore((int)(Speedrun.progress.overallTime * 1000f), ScoreFormat.Time), 30, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		SeumUI.unstashMatrix();

		// The speedrun's board shows with tabs and no subtitle.
		drawScores(Speedrun.getLeaderboardCollection(), "", "", 0f, 0f, ScoreFormat.Time, SeumUI.responsiveMiddleRight);

		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
		snapCursor(SpeedrunEndPsd.button1of2_rect);
		if (SeumUI.button(SpeedrunEndPsd.button1of2_rect, Strings.UI.restartSpeedrun))
		{
			Game.restartScene();
		}
		if (SeumUI.button(SpeedrunEndPsd.button2of2_rect, Strings.UI.mainMenu))
		{
			leave("MainMenu");
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// The ballerina turns, the headbang and the salmon swim get their overlays while they last.
	/// </summary>
	void drawEasterEggs()
	{
		SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
		if (isBallerinaOverlayVisible)
		{
			float alpha = Mathf.Clamp01((BALLERINA_TIME - ballerinaOverlayTime) * 2f);
			EasterEggsPsd.draw_ballerina_background(0f, 0f, alpha, 1f, 1f, 1f);
			// Eight frames a second cycling through four poses; the alpha fades over the last half
			// second of the two.
			switch ((int)(ballerinaOverlayTime * 8f) % 4)
			{
				case 0:
					EasterEggsPsd.draw_ballerina_ballerina1(0f, 0f, alpha, 1f, 1f, 1f);
					break;
				case 1:
					EasterEggsPsd.draw_ballerina_ballerina2(0f, 0f, alpha, 1f, 1f, 1f);
					break;
				case 2:
					EasterEggsPsd.draw_ballerina_ballerina3(0f, 0f, alpha, 1f, 1f, 1f);
					break;
				default:
					EasterEggsPsd.draw_ballerina_ballerina4(0f, 0f, alpha, 1f, 1f, 1f);
					break;
			}
		}
		if (isHeadbangOverlayVisible)
		{
			// Eleven frames spread over HEADBANG_TIME, the last held: half a second in gives 5,
			// the sixth hand.
			switch (Mathf.Min((int)(headbangTime / HEADBANG_TIME * 11f), 10))
			{
				case 0:
					EasterEggsPsd.draw_headbang_hand1(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 1:
					EasterEggsPsd.draw_headbang_hand2(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 2:
					EasterEggsPsd.draw_headbang_hand3(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 3:
					EasterEggsPsd.draw_headbang_hand4(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 4:
					EasterEggsPsd.draw_headbang_hand5(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 5:
					EasterEggsPsd.draw_headbang_hand6(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 6:
					EasterEggsPsd.draw_headbang_hand7(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 7:
					EasterEggsPsd.draw_headbang_hand8(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 8:
					EasterEggsPsd.draw_headbang_hand9(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 9:
					EasterEggsPsd.draw_headbang_hand10(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				default:
					EasterEggsPsd.draw_headbang_hand11(0f, 0f, 1f, 1f, 1f, 1f);
					break;
			}
		}
		if (isSwimLikeFishOverlayVisible)
		{
			EasterEggsPsd.draw_swim_background(0f, 0f, 1f, 1f, 1f, 1f);
			// The bubbles cycle at four frames a second on the global unscaled clock, not from
			// when the overlay appeared.
			switch ((int)(Time.unscaledTime * 4f) % 5)
			{
				case 0:
					EasterEggsPsd.draw_swim_bubble1(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 1:
					EasterEggsPsd.draw_swim_bubble2(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 2:
					EasterEggsPsd.draw_swim_bubble3(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				case 3:
					EasterEggsPsd.draw_swim_bubble4(0f, 0f, 1f, 1f, 1f, 1f);
					break;
				default:
					EasterEggsPsd.draw_swim_bubble5(0f, 0f, 1f, 1f, 1f, 1f);
					break;
			}
		}
		SeumUI.unstashMatrix();
	}

	/// <summary>
	/// Draws a texture turned by rotation degrees and scaled around the pivot, which is given
	/// relative to the rect's corner.
	/// </summary>
	public static void draw(Texture texture, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a)
	{
		Matrix4x4 matrix = GUI.matrix;
		Color color = GUI.color;
		// Multiplying onto the current matrix keeps the texture inside the caller's layout matrix;
		// matrix and colour are restored after the draw.
		GUI.matrix = matrix * pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
		GUI.color = new Color(r, g, b, a);
		GUI.DrawTexture(rect, texture);
		GUI.color = color;
		GUI.matrix = matrix;
	}

	/// <summary>
	/// Same as draw, for the part uv of an atlas.
	/// </summary>
	public static void drawAtlas(Texture atlas, Rect uv, Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY, float r, float g, float b, float a)
	{
		Matrix4x4 matrix = GUI.matrix;
		Color color = GUI.color;
		GUI.matrix = matrix * pivotMatrix(rect, rotation, scaleX, scaleY, pivotX, pivotY);
		GUI.color = new Color(r, g, b, a);
		GUI.DrawTextureWithTexCoords(rect, atlas, uv);
		GUI.color = color;
		GUI.matrix = matrix;
	}

	static Matrix4x4 pivotMatrix(Rect rect, float rotation, float scaleX, float scaleY, float pivotX, float pivotY)
	{
		Vector3 pivot = new Vector3(rect.x + pivotX, rect.y + pivotY, 0f);
		// Moves the pivot to the origin, rotates and scales there, then moves it back: a scaleX of
		// 0.5 with the pivot at the rect's left edge halves the width and keeps the left edge in
		// place.
		return Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, rotation), new Vector3(scaleX, scaleY, 1f)) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);
	}

	/// <summary>
	/// Ends every running HUD effect, so none of them carries over into another screen.
	/// </summary>
	public static void finishInGameTimers()
	{
		// Also clears the announcement, the sensor hint and the win flag.
		deathTimer = TIMER_FINISHED;
		portalReachedTimer = TIMER_FINISHED;
		tauntGetTimer = TIMER_FINISHED;
		ballerinaOverlayTime = TIMER_FINISHED;
		isBallerinaOverlayVisible = false;
		isHeadbangOverlayVisible = false;
		isSwimLikeFishOverlayVisible = false;
		showBeerCollectedMessageForSession = -1;
		skullWonTimestamp = -100f;
		sensorMessage = -1;
		announcement = "";
		winUIFinishedFadingIn = false;
	}

	/// <summary>
	/// Starts the skull animation of the finish screen; the caller plays the sound.
	/// </summary>
	public static void startSkullWonAnimation(int previousSkullTier, int newSkullTier, bool firstTime)
	{
		// drawFinish plays the animation for TAUNT_GET_TIME seconds from this unscaled time, with
		// uber art for tiers 2 and up.
		skullWonNewTier = newSkullTier;
		skullWonTimestamp = Time.unscaledTime;
	}

	/// <summary>
	/// Shows text in the announcement bar for a few seconds, replacing any earlier one.
	/// </summary>
	public static void postAnnouncement(string text)
	{
		// Restarting the timestamp replays the full fade for the new text.
		announcement = text;
		announcementTimestamp = Time.unscaledTime;
	}

	/// <summary>
	/// The bar fades in, flashes its highlight, and fades out over its last half second.
	/// </summary>
	public static void drawAnnouncement()
	{
		float time = Time.unscaledTime - announcementTimestamp;
		if (announcement == "" || time > ANNOUNCEMENT_TIME)
		{
			return;
		}

		// Initialised here because this is also called outside the HUD, where Start may not have
		// run.
		HudPsd.init();
		// The nestable push keeps any matrix stashed by the caller intact.
		pushMatrix(SeumUI.responsiveTopCenter);

		// Fades in over an eighth of a second and out over the last half: at 0.05 s alpha is 0.4
		// and the highlight 0.4 × 0.9 = 0.36.
		float alpha = Mathf.Clamp01(time * 8f) * Mathf.Clamp01((ANNOUNCEMENT_TIME - time) * 2f);
		HudPsd.draw_messageBackground(0f, 0f, alpha, 1f, 1f, 1f);
		HudPsd.draw_messageBackgroundHighlight(0f, 0f, alpha * (1f - Mathf.Clamp01(time * 2f)), 1f, 1f, 1f);
		Color32 color = UnityUtils.HexToColor(SeumUI.ColorHighlight);
		// The label's colour gets the same alpha, as a byte from 0 to 255.
		color.a = (byte)(alpha * 255f);
		SeumUI.label(HudPsd.messageBackground_rect, announcement, SeumUI.fontSize(announcement, 32, 50), TextAnchor.MiddleCenter, UnityUtils.ColorAlphaToHex(color));

		popMatrix();
	}

	/// <summary>
	/// Number of a level as the map counts them: ten per floor, the secret slot unnumbered. -1 for
	/// levels off the maps.
	/// </summary>
	static int levelNumber(int level)
	{
		// The story maps first, then the DLC maps.
		for (int map = -1; map < LevelSelector.dlcLevels.Length; map++)
		{
			// Map -1 is the story mapping; the DLC maps follow in order, and each map's zones
			// count from 0 again.
			int[][] zones = map < 0 ? LevelSelector.levelMapping : LevelSelector.dlcLevels[map];
			for (int zone = 0; zone < zones.Length; zone++)
			{
				int slot = System.Array.IndexOf(zones[zone], level);
				if (slot != -1)
				{
					// Slots before the taunt slot are numbered zone × 10 + slot + 1: zone 1, slot
					// 2 gives 13; later slots give -1.
					return slot < LevelSelector.SLOT_TAUNT ? zone * 10 + slot + 1 : -1;
				}
			}
		}
		return -1;
	}

	static string levelName(int level)
	{
		LevelMetadata.Record record = LevelMetadata.levels[level];
		// A missing record or name gives an empty string.
		return record != null && record.name != null ? record.name : "";
	}

	/// <summary>
	/// "12. Name" for numbered levels, the bare name for the others.
	/// </summary>
	public static string levelNameString(int level)
	{
		int number = levelNumber(level);
		// Levels without a number get their bare name.
		return number > 0 ? number + ". " + levelName(level) : levelName(level);
	}

	/// <summary>
	/// Fills a title plate such as LevelSelectorPsd.levelPanelName with the level's number and
	/// name; the plate's art is centred 12 left and 3 up of its rect.
	/// </summary>
	public static void drawLevelInfoContent(Rect rect, int level)
	{
		// The rect is moved 12 left and 3 up so the text sits on the plate's art.
		rect = UnityUtils.moveRect(rect, -12f, -3f);
		string name = levelName(level);
		int number = levelNumber(level);
		if (number > 0)
		{
			// With a number the plate shows two lines, the level number above and the name below;
			// without one only the name.
			SeumUI.label(new Rect(rect.x, rect.y + 10f, rect.width, 36f), Strings.UI.level + " " + number, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
			SeumUI.label(new Rect(rect.x, rect.y + 42f, rect.width, rect.height - 52f), name, SeumUI.fontSize(name, 40, 26), TextAnchor.MiddleCenter, "#f7af6a");
		}
		else
		{
			SeumUI.label(rect, name, SeumUI.fontSize(name, 40, 26), TextAnchor.MiddleCenter, "#f7af6a");
		}
	}

	/// <summary>
	/// A time difference in milliseconds with its sign: red when behind, green otherwise.
	/// </summary>
	static void drawTimeDifference(Rect rect, int difference)
	{
		// Zero shows as "-" in green: -1500 gives "-0:01.500" and 2500 gives "+0:02.500" in red.
		SeumUI.label(rect, (difference > 0 ? "+" : "-") + formatScore(Mathf.Abs(difference), ScoreFormat.Time), 20, TextAnchor.MiddleCenter, difference > 0 ? SeumUI.ColorStandardNegative : SeumUI.ColorStandardPositive);
	}

	public static string formatScore(int value, ScoreFormat format)
	{
		if (format == ScoreFormat.Distance)
		{
			return value + " m";
		}
		if (format == ScoreFormat.Score)
		{
			return value.ToString();
		}
		// Times are milliseconds: 75250 gives 1:15.250 and 3723004 gives 1:02:03.004, with hours
		// once the minutes reach 60.
		int minutes = value / 60000;
		string seconds = (value / 1000 % 60).ToString("00") + "." + (value % 1000).ToString("000");
		return minutes >= 60 ? minutes / 60 + ":" + (minutes % 60).ToString("00") + ":" + seconds : minutes + ":" + seconds;
	}

	/// <summary>
	/// The live score panel of a leaderboard collection, laid out as LeaderboardPsd under matrix
	/// (or the current GUI matrix when null) and moved by the offset. An empty title shows the
	/// world and friends tabs instead.
	/// </summary>
	public static void drawScores(LeaderboardCollection scores, string title, string subtitle, float offsetX, float offsetY, ScoreFormat format, Matrix4x4? matrix, int decoration = SCORES_HEAD, Score highlight = null)
	{
		// The layout is initialised here so menus and the selector can call this without the HUD's
		// Start.
		LeaderboardPsd.init();
		pushMatrix(matrix);

		drawScoresPanel(title, subtitle, offsetX, offsetY, decoration);
		if (title == "")
		{
			drawScoresTabs(offsetX, offsetY);
		}

		// scoresTab is static, so every panel shows the tab last chosen in any of them.
		Leaderboard board = scores.leaderboards[scoresTab];
		// The loading text shows only while the board is empty and a request is newer than the
		// last response.
		if (board.count == 0 && board.requestTimestamp > board.responseTimestamp)
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreRect_area_rect, offsetX, offsetY), Strings.UI.loading, 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		else if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL)
		{
			int shown = drawScoreRows(board, 0, TOP_ROWS, 0f, format, offsetX, offsetY, highlight);
			// The around rows show only when the player is not among the top rows already drawn.
			if (indexOfCurrentUser(board, shown) == -1)
			{
				drawAroundRows(scores.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND], format, offsetX, offsetY, highlight);
			}
		}
		else
		{
			// Every other tab shows up to ten rows from the top.
			drawScoreRows(board, 0, ALL_ROWS, 0f, format, offsetX, offsetY, highlight);
		}

		popMatrix();
	}

	/// <summary>
	/// The selector's panel for a level: its board with the selected mutator, its name and number.
	/// </summary>
	public static void drawScoresSinglePlayer(int level, float offsetX, Matrix4x4 matrix, int decoration = SCORES_HEAD)
	{
		int mutator = LevelSelector.currentLevelMutator;
		// The board follows the mutator selected on the map.
		drawScores(LeaderboardsBackend.leaderboardForLevel(level, mutator), "", levelName(level), offsetX, 0f, ScoreFormat.Time, matrix, decoration);

		pushMatrix(matrix);
		int number = levelNumber(level);
		if (number > 0)
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.levelNumber_area_rect, offsetX, 0f), "#" + number, 20, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		// Mutator 0 draws no mutator plate.
		if (mutator != 0)
		{
			LeaderboardPsd.draw_mutator(offsetX, 0f, 1f, 1f, 1f, 1f);
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.mutator_rect, offsetX, 0f), Strings.UI.mutators[mutator], 22, TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
		popMatrix();
	}

	/// <summary>
	/// A fixed board, such as a season of the Pit of Fame: no tabs, no loading, no players around.
	/// </summary>
	public static void drawScoresStatic(Leaderboard board, string title, ScoreFormat format, Matrix4x4 matrix)
	{
		LeaderboardPsd.init();
		pushMatrix(matrix);
		// A static board always uses the tape decoration.
		drawScoresPanel(title, "", 0f, 0f, SCORES_TAPE);
		drawScoreRows(board, 0, ALL_ROWS, 0f, format, 0f, 0f, null);
		popMatrix();
	}

	static void drawScoresPanel(string title, string subtitle, float offsetX, float offsetY, int decoration)
	{
		LeaderboardPsd.draw_leftWing(offsetX, offsetY, 1f, 1f, 1f, 1f);
		LeaderboardPsd.draw_rightWing(offsetX, offsetY, 1f, 1f, 1f, 1f);
		LeaderboardPsd.draw_background(offsetX, offsetY, 1f, 1f, 1f, 1f);

		// Decoration values outside SCORES_DAILY to SCORES_TAPE draw the head.
		switch (decoration)
		{
			case SCORES_DAILY:
				LeaderboardPsd.draw_dailysaw(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_DAILY_LOCKED:
				LeaderboardPsd.draw_dailylocked(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_WEEK:
				LeaderboardPsd.draw_weeksaw(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_WEEK_LOCKED:
				LeaderboardPsd.draw_weeklocked(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			case SCORES_TAPE:
				LeaderboardPsd.draw_tape(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
			default:
				LeaderboardPsd.draw_head(offsetX, offsetY, 1f, 1f, 1f, 1f);
				break;
		}

		if (title != "")
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.leaderboardTitle_rect, offsetX, offsetY), title, SeumUI.fontSize(title, 30, 20), TextAnchor.MiddleCenter, "#f7af6a");
		}
		if (subtitle != "")
		{
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.levelName_area_rect, offsetX, offsetY), subtitle, SeumUI.fontSize(subtitle, 22, 22), TextAnchor.MiddleCenter, SeumUI.ColorStandard);
		}
	}

	static void drawScoresTabs(float offsetX, float offsetY)
	{
		// Each tab draws selected, as a hover button when the cursor is over it, or plain; only a
		// click on the hover button switches tabs.
		if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL)
		{
			LeaderboardPsd.draw_topWorldSelected(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		else if (UnityUtils.moveRect(LeaderboardPsd.topWorld_rect, offsetX, offsetY).Contains(GameCursor.position))
		{
			if (LeaderboardPsd.button_topWorldHover(offsetX, offsetY, 1f, 1f, 1f, 1f))
			{
				scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL;
			}
		}
		else
		{
			LeaderboardPsd.draw_topWorld(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}

		if (scoresTab == LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS)
		{
			LeaderboardPsd.draw_topFriendsSelected(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		else if (UnityUtils.moveRect(LeaderboardPsd.topFriends_rect, offsetX, offsetY).Contains(GameCursor.position))
		{
			if (LeaderboardPsd.button_topFriendsHover(offsetX, offsetY, 1f, 1f, 1f, 1f))
			{
				scoresTab = LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS;
			}
		}
		else
		{
			LeaderboardPsd.draw_topFriends(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Index of the player's entry among the board's first count entries, -1 when not there.
	/// </summary>
	static int indexOfCurrentUser(Leaderboard board, int count)
	{
		// Bounded by both the count asked for and the board's count; null entries never match.
		for (int i = 0; i < count && i < board.count; i++)
		{
			if (board.scores[i] != null && LeaderboardsBackend.isScoreCurrentUser(board.scores[i]))
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// The player's neighbourhood below the line, with the player in the middle where possible.
	/// </summary>
	static void drawAroundRows(Leaderboard around, ScoreFormat format, float offsetX, float offsetY, Score highlight)
	{
		int player = indexOfCurrentUser(around, around.count);
		if (player == -1)
		{
			return;
		}

		// Centres the player in the three rows and clamps to the board: player index 5 of 10
		// starts at 4, index 0 at 0, index 9 at 7.
		int first = Mathf.Max(0, Mathf.Min(player - AROUND_ROWS / 2, around.count - AROUND_ROWS));
		// Places that the top rows show already are not drawn again.
		while (first < player && around.scores[first].place <= TOP_ROWS)
		{
			first++;
		}
		LeaderboardPsd.draw_lameBelow(offsetX, offsetY, 1f, 1f, 1f, 1f);
		drawScoreRows(around, first, AROUND_ROWS, AROUND_FIRST_ROW, format, offsetX, offsetY, highlight);
	}

	/// <summary>
	/// Draws up to rows entries of the board from index first, the first row rowsY below the
	/// layout's row, and returns how many it drew.
	/// </summary>
	static int drawScoreRows(Leaderboard board, int first, int rows, float rowsY, ScoreFormat format, float offsetX, float offsetY, Score highlight)
	{
		int row = 0;
		// Null entries are skipped without using up a row.
		for (int i = first; i < board.count && i < board.scores.Length && row < rows; i++)
		{
			Score score = board.scores[i];
			if (score == null)
			{
				continue;
			}
			// Row n sits n × 43.5 below the first row, plus rowsY for the around rows.
			drawScoreRow(score, format, offsetX, offsetY + rowsY + row * ROW_HEIGHT, score == highlight);
			row++;
		}
		return row;
	}

	static void drawScoreRow(Score score, ScoreFormat format, float offsetX, float offsetY, bool highlight)
	{
		bool currentUser = LeaderboardsBackend.isScoreCurrentUser(score);
		// Clicks pick only on the finish screen's board and only for scores with a replay.
		if (pickReplay && score.replayUGC != Score.invalidReplayUGC && SeumUI.areaButton(UnityUtils.moveRect(LeaderboardPsd.scoreRect_area_rect, offsetX, offsetY).Contains(GameCursor.position)))
		{
			pickedScore = score;
		}
		// Both the passed score and the player's own row get the highlight.
		if (highlight || currentUser)
		{
			LeaderboardPsd.draw_scoreHighlight(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
		string color = currentUser ? SeumUI.ColorHighlight : SeumUI.ColorStandard;

		if (score.place == 1)
		{
			LeaderboardPsd.draw_place1(offsetX, offsetY - placeBadgeOffsets[0], 1f, 1f, 1f, 1f);
		}
		else if (score.place == 2)
		{
			LeaderboardPsd.draw_place2(offsetX, offsetY - placeBadgeOffsets[1], 1f, 1f, 1f, 1f);
		}
		else if (score.place == 3)
		{
			LeaderboardPsd.draw_place3(offsetX, offsetY - placeBadgeOffsets[2], 1f, 1f, 1f, 1f);
		}
		else if (score.place > 0)
		{
			// Places above 3 are written as numbers; places of 0 or below show nothing.
			SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreNumber_area_rect, offsetX, offsetY), score.place.ToString(), SeumUI.fontSize(score.place.ToString(), 20, 4), TextAnchor.MiddleCenter, color);
		}

		// A null name shows as empty.
		string name = score.name ?? "";
		SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreName_area_rect, offsetX, offsetY), name, SeumUI.fontSize(name, 22, 16), TextAnchor.MiddleLeft, color);
		SeumUI.label(UnityUtils.moveRect(LeaderboardPsd.scoreTime_area_rect, offsetX, offsetY), formatScore(score.time, format), 20, TextAnchor.MiddleRight, color);
		if (score.hardcore)
		{
			LeaderboardPsd.draw_hardcore(offsetX, offsetY, 1f, 1f, 1f, 1f);
		}
	}

	/// <summary>
	/// Like SeumUI.stashAndReplaceMatrix, but nestable, so these helpers work inside a caller's
	/// stash. A null matrix keeps the current one.
	/// </summary>
	static void pushMatrix(Matrix4x4? matrix)
	{
		matrixStack.Push(GUI.matrix);
		// The cursor is saved too, because GameCursor.position is kept in the space of the current
		// GUI matrix.
		cursorStack.Push(GameCursor.position);
		if (matrix.HasValue)
		{
			GUI.matrix = matrix.Value;
			// The cursor is recomputed from the device position through the inverse matrix, so
			// hover tests inside the panel use its coordinates.
			GameCursor.position = matrix.Value.inverse.MultiplyPoint3x4(new Vector3(GameCursor.positionDevice.x, GameCursor.positionDevice.y, 0f));
		}
	}

	static void popMatrix()
	{
		// Every pushMatrix must be matched by one popMatrix, as in the callers above, or the
		// stacks drift.
		GUI.matrix = matrixStack.Pop();
		GameCursor.position = cursorStack.Pop();
	}
}
