/*
 * Runs the main menu scene. Start resets state left by earlier scenes, initialises the UI layouts
 * and subsystems, builds the mode tiles and seeds blank notification rows from the account's watch
 * lists. Each frame, Update fills in notification text from leaderboard results, polls for DLC,
 * plays a welcome line once per run and turns a pending PlayModeSignal into a scene load after the
 * level transition ends. OnGUI draws one panel, chosen by boolean flags with Options and the
 * speedrun selector first, and its buttons set those flags or the signal that the next Update
 * reads. Remote config runs in the background and may put a news row at the top of the
 * notification list. The extras panel and sixSixSixPercentage work out completion figures from
 * account level records.
 */
using UnityEngine;

using System.Collections.Generic;
using Rewired;
using Rewired.Integration.UnityUI;

using UnityEngine.UI;
using UnityEngine.Windows.Speech;
using UnityEngine.SceneManagement;
using System;
using System.Text;
using Steamworks;
using System.Diagnostics;
using System.Threading.Tasks;

using Debug = UnityEngine.Debug;
using Unity.Services.Core;
using Unity.Services.RemoteConfig;
using Unity.Services.Authentication;


/// <summary>
/// Instance fields are reset each time the scene loads a fresh copy of this component, while the
/// static fields below keep their values across menu visits for the whole run.
/// </summary>
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serialises it and it can be set on the component; every OnGUI pass hands it
    /// to SeumUI.initFont before drawing anything.
    /// </summary>
    public Font font;

    /// <summary>
    /// Notification rows in display order. Entries whose text is still null stay in the list but
    /// are neither drawn nor counted until Update fills them in.
    /// </summary>
    List<MenuNotification> notifications = new List<MenuNotification>();
    /// <summary>
    /// Removal queue filled by OnGUI's row buttons while the draw loop walks notifications; Update
    /// applies it and clears it, so those clicks do not change the list mid-loop.
    /// </summary>
    List<MenuNotification> notificationsToRemove = new List<MenuNotification>();
    
    /// <summary>
    /// Pending mode choice. Update turns it into a scene load or an in-scene panel change once the
    /// matching transition has finished.
    /// </summary>
    PlayModeSignal playModeSignal;

    /// <summary>
    /// Static, so the welcome line plays once per run rather than on every return to the menu.
    /// </summary>
    static bool welcomeLineSpoken = false;

    /// <summary>
    /// Level indices whose peakFound flag is counted; its Length is the peaks total in both the
    /// extras stats and sixSixSixPercentage.
    /// </summary>
    public static int[] peakLocations = new int[] { 67, 121, 94, 151, 11, 114, 154, 12, 113, 162, 159, 52, 55, 53, 106, 112, 147, 119, 128, 127 };

    bool creditsActive = false;

    bool quitDialogActive = false;

    /// <summary>
    /// Index into Strings.UI.quitDialogTitles, picked when the quit dialog opens, so the title does
    /// not change while the dialog is shown.
    /// </summary>
    int dialogTitleIndex = 0;

    /// <summary>
    /// Set by the quit dialog's Yes button; from the next OnGUI pass the screen is drawn black and
    /// Application.Quit is called.
    /// </summary>
    bool endScreenActive = false;
    /// <summary>
    /// When true, OnGUI skips drawing the cursor.
    /// </summary>
    bool userPressedExit = false;

    bool extrasActive = false;

    bool pitActive = false;

    bool playActive = false;

    bool modesActive = false;

    bool notificationsActive = false;

    /// <summary>
    /// Set by the remove-all row's button; while it is true, Update unwatches every filled
    /// leaderboard row in the account.
    /// </summary>
    bool removeLevelNotificationsTrigger = false;

    /// <summary>
    /// Level id to start, or -1 for none. A leaderboard row's play button sets it, and Update acts
    /// on it once LevelTransition has ended.
    /// </summary>
    int levelToGoTo = -1;

    /// <summary>
    /// Static, so the notification list keeps its scroll offset across menu visits. Update moves it
    /// with the wheel and OnGUI clamps it to the content.
    /// </summary>
    static Vector2 notificationScrollPosition = Vector2.zero;
    /// <summary>
    /// Handshake between the two callbacks: OnGUI sets it when the cursor is over the scroll area,
    /// and Update applies one wheel step and clears it.
    /// </summary>
    static bool notificationEnableScroll = false;

    /// <summary>
    /// Season chosen in the pit panel, used as the first index into PitOfInfamyData.leaderboards;
    /// Start sets it to the newest season.
    /// </summary>
    static int selectedPitSeason = 0;
    /// <summary>
    /// Time.time of the last Game.tryToLoadDlc call; Update calls it again once more than one
    /// second has passed.
    /// </summary>
    static float lastDlcCheck = 0;

    bool showMods = false;
    /// <summary>
    /// Per instance, so the first workshop opening after each menu load runs Workshop.init again
    /// and passes a longer intro delay.
    /// </summary>
    bool initedWorkshop = false;

    /// <summary>
    /// Tiles for the play and modes panels, built in Start and drawn by drawPlay. Update eases each
    /// tile's hover animation, so all seven have to exist before the first Update, which Start
    /// guarantees.
    /// </summary>
    MenuPlayButton singlePlayerButton = null;
    MenuPlayButton episodesButton = null;

    MenuPlayButton dlc1Button = null;
    MenuPlayButton dlc2Button = null;

    MenuPlayButton endlessButton = null;

    MenuPlayButton dailyButton = null;

    MenuPlayButton speedrunButton = null;

    /// <summary>
    /// Runs once per scene load, before the first Update and OnGUI; both rely on the tiles and
    /// selectedPitSeason set here.
    /// </summary>
    void Start()
    {
        // Clear the level selector's mode flags so stale values from an earlier visit do not carry
        // into the next LevelSelector load; Update sets them again just before that load.
        LevelSelector.selectorDaily = false;
        LevelSelector.selectorDlc = -1;

        // Start the DLC poll timer now, so the first Game.tryToLoadDlc call comes about a second
        // after the menu opens.
        lastDlcCheck = Time.time;
        
        // The subsystem and layout initialisers run before any draw, because OnGUI and the tile
        // constructors below read their rects and textures.
        SeumUI.init();
        Game.commonInit();
        Game.lockMouseReleaseBuild();

        GameCursor.init();

        MainMenuPsd.init();
        MessagePsd.init();
        HudPsd.init();
        CreditsPsd.init();
        QuitDialogPsd.init();
        LevelTransition.init();

        DemoEndScreenPsd.init();

        LevelSelectorPsd.init();
        DailyLevelSelectorPsd.init();

        WatchVideosPsd.init();

        LeaderboardPsd.init();

        ExtendedPlayPsd.init();

        PitOfInfamyPsd.init();

        EnterNameNewPsd.init();

        ModesPlay.init();

        DailyLevel.init();
        
        // Remote config is started without waiting for it and with an empty completion callback;
        // its results come in only through applyRemoteSettings.
        Executor.GetInstance().addNewTask(initUnityRemoteConfig(), () => {});

        Options.toggleForceVSync(true);

        // Clear the custom-level paths, mutator, modifiers and start source, so a level launched
        // from this menu starts with defaults rather than what the last session left behind.
        Game.loadCustomBlenderLevelPath = null;
        Game.loadCustomBlenderLevelPathReload = null;
        LevelSelector.currentLevelMutator = 0;

        Game.activeModifiers = ModifierType.None;
        Game.startedFrom = StartedFrom.DEFAULT;

        Workshop.init();

        SeumRichPresence.getInstance().setRichPressenceMenu();
        
        // Start every visit on the bare main menu, with no mode pending and no panel or dialog
        // open.
        playModeSignal = PlayModeSignal.None;
        creditsActive = false;
        quitDialogActive = false;
        endScreenActive = false;
        userPressedExit = false;

        // maybe not do it like this but idc

        singlePlayerButton = new MenuPlayButton(
            ExtendedPlayPsd.Window_regularwindow_rect, 
            ExtendedPlayPsd.Window_spbw_rect, 
            ExtendedPlayPsd.Window_regularText_area_rect,
            Strings.UI.singlePlayer,
            ExtendedPlayPsd.Window_spbw, 
            ExtendedPlayPsd.Window_spc, 
            ExtendedPlayPsd.Window_spcglow, 
            ExtendedPlayPsd.Window_regularwindow);

        // For accounts that count as new, the idle grey image is replaced by the coloured one, so
        // the single-player tile shows in colour even without hover.
        if (this.isNewAccount())
        {
            singlePlayerButton.grayscale = ExtendedPlayPsd.Window_spc;
        }

        // Constructor arguments run border rect, image rect, text rect, label, idle image, hover
        // image, hover glow and border texture.
        episodesButton = new MenuPlayButton(
            ExtendedPlayPsd.Window_episodeswindow_rect,
            ExtendedPlayPsd.Window_epbw_rect,
            ExtendedPlayPsd.Window_epText_area_rect,
            Strings.UI.extendedPlayEP1,
            ExtendedPlayPsd.Window_epbw,
            ExtendedPlayPsd.Window_epc,
            ExtendedPlayPsd.Window_epcglow,
            ExtendedPlayPsd.Window_episodeswindow);

        dlc1Button = new MenuPlayButton(
            ExtendedPlayPsd.Window_dlc1_rect,
            ExtendedPlayPsd.Window_dlc1bw_rect,
            ExtendedPlayPsd.Window_dlc1Text_area_rect,
            Strings.UI.dlc1Description,
            ExtendedPlayPsd.Window_dlc1bw,
            ExtendedPlayPsd.Window_dlc1c,
            ExtendedPlayPsd.Window_dlc1cglow,
            ExtendedPlayPsd.Window_dlc1);

        dlc2Button = new MenuPlayButton(
            ExtendedPlayPsd.Window_dlc2_rect,
            ExtendedPlayPsd.Window_dlc3bw_rect,
            ExtendedPlayPsd.Window_dlc2Text1_area_rect,
            Strings.UI.dlc2Description,
            ExtendedPlayPsd.Window_dlc3bw,
            ExtendedPlayPsd.Window_dlc3c,
            ExtendedPlayPsd.Window_dlc3cglow,
            ExtendedPlayPsd.Window_dlc2);

        endlessButton = new MenuPlayButton(
            ModesPlay.Window_endlesswindow_rect,
            ModesPlay.Window_endlessbw_rect,
            ModesPlay.Window_endlessText_area_rect,
            Strings.UI.endlessMode,
            ModesPlay.Window_endlessbw,
            ModesPlay.Window_endlessc,
            ModesPlay.Window_endlesscglow,
            ModesPlay.Window_endlesswindow);

        dailyButton = new MenuPlayButton(
            ModesPlay.Window_dailywindow_rect,
            ModesPlay.Window_dailybw_rect,
            ModesPlay.Window_dailyText_area_rect,
            Strings.UI.dailyLevel,
            ModesPlay.Window_dailybw,
            ModesPlay.Window_dailyc,
            ModesPlay.Window_dailycglow,
            ModesPlay.Window_dailywindow);

        speedrunButton = new MenuPlayButton(
            ModesPlay.Window_speedwindow_rect,
            ModesPlay.Window_speedbw_rect,
            ModesPlay.Window_speedrunText_area_rect,
            Strings.UI.speedrun,
            ModesPlay.Window_speedbw,
            ModesPlay.Window_speedc,
            ModesPlay.Window_speedcglow,
            ModesPlay.Window_speedwindow);

        // Start the menu music only when it is not already playing, so coming back from another
        // scene does not restart the track.
        if (!AudioManager.isPlayingMenuSoundtrack()) 
        {
            AudioManager.playMenuSoundtrack();
        }

        // Switch the voice-line system to menu mode only when its instance exists.
        if (OneLiners.instance != null)
        {
            OneLiners.changeState(OneLiners.State.MENU);
        }

        // Fade the menu in through the level transition; Update waits on this same transition
        // before dispatching a play mode.
        LevelTransition.startIntro(1);

        // leaderboard stuff

        foreach (var i in Accounts.current.leaderboardsToWatch)
        {
            // Request fresh data for each watched board now; Update later compares the player's
            // place in it with the stored place.
            LeaderboardsBackend.refreshLevel(i.levelId, i.mutator);

            // Added with null text, so the row stays hidden until Update has a result to describe.
            notifications.Add(new WatchLeaderboardNotification()
            {
                leaderboard = i
            });
        }
        foreach (var i in Accounts.current.dailyLevelsToWatch)
        {   
            // Daily watches also start blank; Update fills them in once today's daily is a
            // different one from the watched daily.
            notifications.Add(new WatchDailyNotification()
            {
                leaderboard = i
            });
        }

        // Default the pit panel to the newest season, which is the last entry in
        // Strings.UI.seasons.
        selectedPitSeason = Strings.UI.seasons.Length-1;
    }

    /// <summary>
    /// Picks one line at random from a fixed pool, with one extra line added only for owners of the
    /// DRUNK_MAN_TELLS_NO_TALES DLC. It is the fallback when neither a DLC-specific line nor an
    /// id-specific welcome applies.
    /// </summary>
    private void speakOrdinaryWelcome()
    {
        List<OneLiners.OneLiner> availableLines = new List<OneLiners.OneLiner>() {
            OneLiners.marty.seumAwaits,
            OneLiners.marty.welcomeToSeum [0],
            OneLiners.marty.welcomeToSeum [1],
            OneLiners.marty.seumSpeedrunnersFromHell,
            OneLiners.satan.seumAwaits,
            OneLiners.satan.welcomeToSeum,
            OneLiners.satan.seumSpeedrunnersFromHell,
        };
        
        if (Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
        {
            availableLines.Add(OneLiners.poseidon.seumSpeedrunnersFromHell);
        }
        
        OneLiners.speakRandom(availableLines.ToArray(), false);
    }

    /// <summary>
    /// Moves the tile's animation value toward its target at 10 units per second, so a full change
    /// from 0 to 1 takes 0.1 s. drawPlay scales the image by 1 + value * 0.01, which gives at most
    /// 1% growth.
    /// </summary>
    void updateMenuPlayButton(MenuPlayButton data)
    {
        data.imageMoveCurrent = Mathf.MoveTowards(data.imageMoveCurrent, data.imageMoveDir, Time.deltaTime * 10);
    }

    /// <summary>
    /// Unity calls this each frame before the frame's OnGUI passes, so flags and signals set by a
    /// click in OnGUI are handled in the following Update.
    /// </summary>
    void Update()
    {
        updateMenuPlayButton(singlePlayerButton);
        updateMenuPlayButton(episodesButton);
        updateMenuPlayButton(dlc1Button);
        updateMenuPlayButton(dlc2Button);
        updateMenuPlayButton(endlessButton);
        updateMenuPlayButton(dailyButton);
        updateMenuPlayButton(speedrunButton);

        LeaderboardsBackend.updateGeneric();

        // Looked up once per frame and shared by the daily rows below; when it is null, daily rows
        // stay blank.
        DailyLevel.DailyLevelData today = DailyLevel.getTodayLevel();

        // deal with leaderboards

        for (int i = notifications.Count-1; i >= 0; i--)
        {
            var notificationObj = notifications[i];

            // Only blank rows are processed; once text is set, the row is left as it is on later
            // frames.
            if (notificationObj.text == null)
            {
                if (notificationObj is WatchLeaderboardNotification notif)
                {
                    // With no stored place there is nothing to compare, so the watch is dropped
                    // from the account as well as from the list.
                    if (notif.leaderboard.playerPlace == -1)
                    {
                        Debug.Log("Error, leaderboard notif has no player place. Removing the notif.");
                        notifications.Remove(notificationObj);
                        Accounts.removeLevelToWatch(notif.leaderboard);
                        continue;
                    }

                    LeaderboardCollection leaderboard = LeaderboardsBackend.leaderboardForLevel(notif.leaderboard.levelId, notif.leaderboard.mutator);

                    // Board not loaded yet; the row stays blank and is checked again next frame.
                    if (leaderboard == null)
                    {
                        continue;
                    }

                    Score score = LeaderboardsBackend.getPlayerScore(leaderboard);

                    // The player's score is not available yet either; try again next frame.
                    if (score == null)
                    {
                        continue;
                    }
                    
                    // A larger place number is a worse rank, so this fires when the player has
                    // been pushed down. A stored place of 3 and a current place of 7 give "you
                    // dropped from place 3 to 7".
                    if (score.place > notif.leaderboard.playerPlace)
                    {
                        // Rich text is built with the level name in one colour and both places in
                        // another.
                        LevelMetadata.Record data = LevelMetadata.levels[notif.leaderboard.levelId];

                        StringBuilder sb = new StringBuilder();

                        sb.Append("On <color=");
                        sb.Append("#fdb55e");
                        sb.Append(">");
                        sb.Append(data.name);
                        // Mutator 0 adds no suffix; any other value appends the short mutator name
                        // at that index.
                        if (notif.leaderboard.mutator != 0)
                        {
                            sb.Append(" (");
                            sb.Append(Speedrun.getAvaliableMutatorNamesShort()[notif.leaderboard.mutator]);
                            sb.Append(")");
                        } 
                        sb.Append("</color> you dropped from place <color=");
                        sb.Append("#DA5F5F");
                        sb.Append(">");
                        sb.Append(notif.leaderboard.playerPlace);
                        sb.Append("</color> to <color=");
                        sb.Append("#DA5F5F");
                        sb.Append(">");
                        sb.Append(score.place);
                        sb.Append("</color>.");

                        // Setting text makes the row visible and stops this loop from revisiting
                        // it.
                        notificationObj.text = sb.ToString();
                    }
                    else
                    {
                        // we don't have to watch you anymore
                        notifications.Remove(notificationObj);
                    }
                }
                else if (notificationObj is WatchDailyNotification dailyNotif)
                {
                    // The row is filled once today's daily has a different leaderboard id than the
                    // watched one; while the watched daily is still today's, the row stays blank.
                    if (today != null && dailyNotif.leaderboard.leaderboard != today.leaderboardId)
                    {
                        Debug.Log(dailyNotif.leaderboard.dateTime);
                        StringBuilder sb = new StringBuilder();
                        sb.Append("<color=");
                        sb.Append("#7CDE75");
                        sb.Append(">");
                        
                        // dateTime holds Unix seconds. FromUnixTimeSeconds gives a UTC offset, and
                        // ToShortDateString formats the date in the current culture.
                        sb.Append(DateTimeOffset.FromUnixTimeSeconds(dailyNotif.leaderboard.dateTime).Date.ToShortDateString());
                        
                        sb.Append("</color> Daily level is Finished!");

                        notificationObj.text = sb.ToString();
                    }
                }
            }
        }
        // Collect the boards of the filled leaderboard rows before the queued removals below take
        // those rows out of the list; running the two blocks the other way round would leave
        // nothing to unwatch.
        if (removeLevelNotificationsTrigger)
        {
            List<WatchLeaderboardNotification> notifs = this.getFilledNotificationsOfType<WatchLeaderboardNotification>();
            List<WatchLeaderboard> toRemove = new List<WatchLeaderboard>();
            
            notifs.ForEach(x => {
                toRemove.Add(x.leaderboard);
            });

            Accounts.removeAllLevelsToWatch(toRemove);
        }
        // Apply the removals that OnGUI queued during the previous pass.
        if (notificationsToRemove.Count > 0)
        {
            notifications.RemoveAll(x => notificationsToRemove.Contains(x));
            notificationsToRemove.Clear();
        }

        // Offer a remove-all row once at least two leaderboard rows are visible. It has text from
        // the start, so it counts itself and is not inserted again on later frames.
        if (this.amountOfFilledNotificationsOfType<WatchLeaderboardNotification>() >= 2 && this.amountOfFilledNotificationsOfType<RemoveLevelNotification>() == 0)
        {
            var n = new RemoveLevelNotification()
            {
                text = "Remove all level notifications"
            };

            notifications.Insert(0, n);
        }

        // Each wheel step moves the list 30 units; a delta of -1 adds 30 to y and scrolls down.
        // OnGUI clamps the result before drawing.
        if (notificationsActive && notificationEnableScroll)
        {
            notificationScrollPosition -= new Vector2(0, Input.mouseScrollDelta.y) * 30;
            notificationEnableScroll = false;
        }

        if (!Options.active) 
        {
            SeumUI.focus();
        }

        SeumUI.update(true);

        // Poll for newly installed DLC at most once a second; the timer is static, so it keeps
        // running across menu visits.
        if (Time.time - lastDlcCheck > 1) {
            lastDlcCheck = Time.time;
            Game.tryToLoadDlc();
        }

        GameCursor.performUpdate();

        // Runs once per run, after at least half a second of Time.time. Each DLC check below
        // overwrites spokenSomething, so only the last check that applies decides whether a
        // fallback line is needed. For example, owning both DLCs with the sequence returning false
        // still leads to a fallback.
        if (!welcomeLineSpoken && Time.time > 0.5f)
        {
            welcomeLineSpoken = true;
            bool spokenSomething = false;

            if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON)) 
            {
                spokenSomething = OneLiners.speak(OneLiners.marty.dlcMustHaveRunOutOfMoney, false); // marty mad sad
            }

            if (Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
            {
                spokenSomething = OneLiners.speakSequence(new OneLiners.OneLiner[] {
                    OneLiners.satan.marty,
                    OneLiners.marty.satan,
                    OneLiners.poseidon.poseidon,
                    OneLiners.satan.WhoLine
                }, false);
            }

            if (Game.hasEscapeSimulator())
            {
                spokenSomething = OneLiners.speak(OneLiners.satan.tiredOfEscapeRooms, false);
            }

            if (!spokenSomething)
            {
                // Players with buttFirst on level 118 and Steam running get an id-specific welcome
                // when their Steam id matches one of the SeumKnights constants; everyone else gets
                // the ordinary pool.
                if (Accounts.current.levels[118].buttFirst && SeumSteam.initialized)
                {
                    if (SeumSteam.userId == SeumKnights.MattyInce3131)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirMatty, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.chrisstar123)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirChris, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.ElSpermador)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirSpermador, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.WWedeadman)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirDeadman, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.KingOreO)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirOreo, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.Gentle)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirGentle, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.BLK)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirBLK, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.Maniax)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirManiax, false);
                    }
                    else if (SeumSteam.userId == SeumKnights.Fateless)
                    {
                        OneLiners.speakRandom(OneLiners.marty.welcomeSirFateless, false);
                    }
                    else
                    {
                        this.speakOrdinaryWelcome();
                    }
                }
                else
                {
                    this.speakOrdinaryWelcome();
                }
            }
        }

        // A leaderboard row chose a level: once the outro ends, record it as lastLevel and load
        // the Game scene.
        if (levelToGoTo != -1 && LevelTransition.transitionEnded())
        {
            Game.startedFrom = StartedFrom.DEFAULT;
            Accounts.current.lastLevel = levelToGoTo;
            SceneManager.LoadScene("Game");
        }

        if (Options.active)
        {
            Options.update();
        }

        if (Workshop.active) 
        {
            Workshop.update();
        }

        if (SpeedrunSelector.active)
        {
            SpeedrunSelector.update();
        }

        // Back input: in the editor the Menu action is used, in builds MenuBuild. One press closes
        // Options and clears every panel flag at once, returning to the main view.
        Player player = ReInput.players.GetPlayer(0);
        if (Application.isEditor ?
            player.GetButtonDown(RewiredActions.Menu) :
            player.GetButtonDown(RewiredActions.MenuBuild))
        {
            if (Options.active)
            {
                Options.close();
            }
            if (playActive)
            {
                playActive = false;
            }
            if (modesActive)
            {
                modesActive = false;
            }
            if (extrasActive)
            {
                extrasActive = false;
            }
            if (pitActive)
            {
                pitActive = false;
            }
            if (creditsActive)
            {
                creditsActive = false;
            }
        }

        // Dispatch the pending mode once the outro has finished. The selector flags are reset
        // first and then set only by the branch that needs them. Speedrun and OpenWorkshop stay in
        // this scene, so they reset the signal to None and run only once.
        if (LevelTransition.transitionEnded())
        {
            LevelSelector.selectorDlc = -1;
            LevelSelector.selectorDaily = false;

            if (playModeSignal == PlayModeSignal.SinglePlayer)
            {
                SceneManager.LoadScene("LevelSelector");
            }
            else if (playModeSignal == PlayModeSignal.Episodes)
            {
                // The three DLC-style branches differ only in the selectorDlc value handed to
                // LevelSelector.
                LevelSelector.selectorDlc = 2;
                SceneManager.LoadScene("LevelSelector");
            }
            else if (playModeSignal == PlayModeSignal.DSotM)
            {
                LevelSelector.selectorDlc = 0;
                SceneManager.LoadScene("LevelSelector");
            }
            else if (playModeSignal == PlayModeSignal.DMTnT)
            {
                LevelSelector.selectorDlc = 1;
                SceneManager.LoadScene("LevelSelector");
            }
            else if (playModeSignal == PlayModeSignal.Speedrun)
            {
                SpeedrunSelector.active = true;
                playModeSignal = PlayModeSignal.None;
            }
            else if (playModeSignal == PlayModeSignal.Endless)
            {
                SceneManager.LoadScene("EndlessMode");
            }
            else if (playModeSignal == PlayModeSignal.BlenderLevel)
            {
                SceneManager.LoadScene("Game");
            }
            else if (playModeSignal == PlayModeSignal.DailyLevel)
            {
                LevelSelector.selectorDaily = true;
                SceneManager.LoadScene("LevelSelector");
            }
            else if (playModeSignal == PlayModeSignal.OpenWorkshop)
            {
                // The first workshop opening in this instance reinitialises Workshop and passes 60
                // to startIntro instead of 0.
                int delay = 0;
                if (!initedWorkshop)
                {
                    Workshop.init();
                    delay = 60;
                    initedWorkshop = true;
                }

                Workshop.active = true;
                LevelTransition.startIntro(delay);
                playModeSignal = PlayModeSignal.None;
            }
        }

        // The two intro signals use SimpleTransition, which the caller starts with a black outro.
        // Once it finishes, music, looped sounds and speech are stopped before the story scene
        // loads; returnTo 1 is set here, while the extras panel uses 2.
        if (playModeSignal == PlayModeSignal.Intro && !SimpleTransition.inProgress())
        {
            AudioManager.stopPlayingSoundtrack();
            AudioManager.stopLooped2DSounds();
            OneLiners.stopSpeaking();
            Strip.returnTo = 1;
            SceneManager.LoadScene("StripIntro"); 
        }
        else if (playModeSignal == PlayModeSignal.DSotM_intro && !SimpleTransition.inProgress())
        {
            AudioManager.stopPlayingSoundtrack();
            AudioManager.stopLooped2DSounds();
            OneLiners.stopSpeaking();
            SceneManager.LoadScene("DLC1Intro");
        }
    }

    /// <summary>
    /// Initialises Unity Services, signs in anonymously when no session exists, and subscribes
    /// applyRemoteSettings before asking for configs, so the completion event cannot fire before
    /// the handler is attached. Exceptions from the awaits end up in the returned Task handed to
    /// Executor.
    /// </summary>
    private async Task initUnityRemoteConfig()
    {
        await UnityServices.InitializeAsync();

        if (!AuthenticationService.Instance.IsSignedIn)
        {
            await AuthenticationService.Instance.SignInAnonymouslyAsync();
        }

        RemoteConfigService.Instance.FetchCompleted += applyRemoteSettings;
        RemoteConfigService.Instance.FetchConfigs(new userAttributes(), new appAttributes());
    }

    /// <summary>
    /// Adds a news row only when all three keys are present and the id has not been marked seen. It
    /// is inserted at index 0, so news appears first; the row's button marks the id seen, which
    /// keeps it out on later fetches.
    /// </summary>
    private void applyRemoteSettings(ConfigResponse configResponse)
    {
        bool hasNewsText = RemoteConfigService.Instance.appConfig.HasKey("NewsText");
        bool hasNewsLink = RemoteConfigService.Instance.appConfig.HasKey("NewsLink");
        bool hasNewsId = RemoteConfigService.Instance.appConfig.HasKey("NewsId");

        if (hasNewsText && hasNewsLink && hasNewsId) 
        {
            string text = RemoteConfigService.Instance.appConfig.GetString("NewsText");
            string link = RemoteConfigService.Instance.appConfig.GetString("NewsLink");
            int id = RemoteConfigService.Instance.appConfig.GetInt("NewsId");
            
            if (!Accounts.hasSeenNews(id))
            {
                NewsNotification notif = new NewsNotification() {
                    text = text,
                    link = link,
                    id = id
                };

                notifications.Insert(0, notif);
            }
        }
    }

    /// <summary>
    /// Counts rows of type T that have text, which are the rows actually shown; blank placeholders
    /// are ignored.
    /// </summary>
    private int amountOfFilledNotificationsOfType<T>() where T : MenuNotification
    {
        return notifications.FindAll(x => x.text != null && x is T).Count;
    }

    /// <summary>
    /// Same filter as above, but returns the matching rows as T, in list order.
    /// </summary>
    private List<T> getFilledNotificationsOfType<T>() where T : MenuNotification
    {
        List<T> notifs = new List<T>();
        foreach (var notif in notifications)
        {
            if (notif is T notif_ && notif.text != null)
            {
                notifs.Add(notif_);
            }
        }
        return notifs;
    }

    /// <summary>
    /// Drawing data for one mode tile: a border, an idle image, a hover image with a glow, a label,
    /// and a 0 to 1 hover animation value.
    /// </summary>
    class MenuPlayButton
    {
        public Rect rectBorder;
        public Texture border;

        public Texture grayscale;

        public Rect rectImage;
        public Texture colored;
        public Texture coloredBloom;

        public Rect textRect;
        public String text;

        /// <summary>
        /// Target value: drawPlay sets it to 1 while the cursor is over the border and to 0
        /// otherwise.
        /// </summary>
        public float imageMoveDir;
        /// <summary>
        /// Current value, eased toward imageMoveDir by updateMenuPlayButton; it starts at 0, so
        /// tiles begin unscaled.
        /// </summary>
        public float imageMoveCurrent;

        public MenuPlayButton (Rect rectBorder, Rect rectImage, Rect textRect, String text, Texture grayscale, Texture colored, Texture coloredBloom, Texture border)
        {
            this.rectBorder = rectBorder;
            this.rectImage = rectImage;
            this.textRect = textRect;
            this.text = text;
            this.grayscale = grayscale;
            this.colored = colored;
            this.coloredBloom = coloredBloom;
            this.border = border;
            this.imageMoveCurrent = 0;
        }
    }

    /// <summary>
    /// Base row type; a null text means the row is not ready and is hidden.
    /// </summary>
    class MenuNotification
    {
        public string text;
    }

    /// <summary>
    /// Marker row with fixed text; its button queues itself and every leaderboard row for removal.
    /// </summary>
    class RemoveLevelNotification : MenuNotification
    {
        
    }

    /// <summary>
    /// Row tracking a watched board; Update fills its text only when the player's place has got
    /// worse.
    /// </summary>
    class WatchLeaderboardNotification : MenuNotification
    {
        public WatchLeaderboard leaderboard;
    }

    /// <summary>
    /// Row tracking a watched daily; its play button jumps to that day in the dailies selector.
    /// </summary>
    class WatchDailyNotification : MenuNotification
    {
        public WatchDaily leaderboard;
    }

    /// <summary>
    /// id is checked with Accounts.hasSeenNews and marked by the row's button, which also opens
    /// link.
    /// </summary>
    class NewsNotification : MenuNotification
    {
        public int id;
        public string link;
    }

    /// <summary>
    /// Pending action, written by play() and by the workshop button and read by Update.
    /// </summary>
    enum PlayModeSignal
    {
        None,
        SinglePlayer,
        Speedrun,
        Endless,
        Intro,
        DSotM,
        DMTnT,
        Episodes,
        DSotM_intro,
        OpenWorkshop,
        DailyLevel,
        BlenderLevel
    }

    /// <summary>
    /// Shared backdrop for most panels. It swaps in the zoom matrix for the full-screen art and
    /// restores the caller's matrix afterwards, and passes getAnimationTime() as the third argument
    /// for the character layer, so that value changes every frame.
    /// </summary>
    static void drawAnimatedBackground()
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
        MainMenuPsd.draw_background(0, 0, 1, 1, 1, 1);
        MainMenuPsd.draw_marty(0, 0, getAnimationTime(), 1, 1, 1);
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// Draws one tile and returns whether it was clicked. On hover, the coloured image and a
    /// pulsing glow are drawn; otherwise the grey image. The target written here is eased by the
    /// next Update, so the 1% scale-up trails the hover by about 0.1 s.
    /// </summary>
    bool drawPlay(MenuPlayButton data)
    {
        GUI.DrawTexture(data.rectBorder, data.border);

        if (data.rectBorder.Contains(GameCursor.position))
        {
            data.imageMoveDir = 1;

            float m = 1 + (data.imageMoveCurrent * 0.01f);
            Rect rect = UnityUtils.scaleRect(data.rectImage, m);
            GUI.DrawTexture(rect, data.colored);

            var c = GUI.color;
            float anim = getAnimationTime();
            // The glow alpha follows getAnimationTime, between 0 and 0.75; the saved colour is put
            // back right after, so later draws are not tinted.
            GUI.color = new Color(1, 1, 1, anim);
            GUI.DrawTexture(rect, data.coloredBloom);
            GUI.color = c;
        }
        else
        {
            data.imageMoveDir = 0;

            float m = 1 + (data.imageMoveCurrent * 0.01f);
            GUI.DrawTexture(UnityUtils.scaleRect(data.rectImage, m), data.grayscale);
        }

        SeumUI.label(
            data.textRect,
            data.text,
            30,
            TextAnchor.MiddleCenter,
            "#debd95");

        return SeumUI.areaButton(data.rectBorder.Contains(GameCursor.position)); // explicitly for correct GUI.color
    }

    /// <summary>
    /// Fewer than 20 plays counts as new: 19 is new, 20 is not. Start and the play panel both read
    /// this.
    /// </summary>
    bool isNewAccount()
    {
        return Accounts.current.timesPlayed < 20;
    }

    /// <summary>
    /// Blends two waves of different speeds: the first term ranges from 0 to 1 and the second from
    /// 0 to 0.5, and halving the sum keeps the result between 0 and 0.75. At t = 0: (1+0)*0.5 +
    /// (1+1)*0.25 = 1.0, halved to 0.5. delay shifts the phase.
    /// </summary>
    public static float getAnimationTime(float delay = 0)
    {
        var t = Time.time + delay;
        return ((1 + (Mathf.Sin(t * 3))) * 0.5f + (1 + (Mathf.Cos(t * 3.66f))) * 0.25f) * 0.5f;
    }

    /// <summary>
    /// Draws one panel per pass, picked by the order of the if-chain. Credits and the pit are
    /// opened from extras while extrasActive stays true; because they are tested first they cover
    /// it, and their back buttons clear only their own flag, which returns to extras. Subtitles,
    /// the version label, announcements, the cursor and then the transitions are drawn on top.
    /// </summary>
    void OnGUI()
    {
        // Matrices are recomputed and the font is set on every pass, before any draw call.
        SeumUI.recalculateMatrices();
        SeumUI.initFont(font);

        GameCursor.show = true;

        // Outer matrix, unstashed near the end of this method; every inner stash below is paired
        // with its own unstash.
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);

        if (Options.active)
        {
            drawAnimatedBackground();
            Options.draw(null);

        } else if (SpeedrunSelector.active)
        {
            drawAnimatedBackground();
            SpeedrunSelector.draw();
        }
        else if (creditsActive)
        {
            // Each credits element is drawn under its own anchored matrix and restored straight
            // away, so one element's placement does not affect the next.
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
            CreditsPsd.draw_background(0,0,1,1,1,1);
            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
            if (SeumUI.button(CreditsPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal, 26))
            {
                creditsActive = false;
            }
            SeumUI.unstashMatrix();
            
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
            CreditsPsd.draw_PineLogo(0,0,1,1,1,1);
            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
            CreditsPsd.draw_credits(0,0,1,1,1,1);
            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
            CreditsPsd.draw_title(0,0,1,1,1,1);
            SeumUI.unstashMatrix();
        }
        else if (pitActive)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
            PitOfInfamyPsd.draw_background(0,0,1,1,1,1);
            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
            if (SeumUI.button(PitOfInfamyPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal, 26))
            {
                pitActive = false;
            }
            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);

            // SeumUI.list writes the chosen index back into selectedPitSeason by ref.
            SeumUI.list(PitOfInfamyPsd.seasonSelector_rect, ref selectedPitSeason, Strings.UI.seasons, "");

            SeumUI.unstashMatrix();

            // Each season holds three boards, indexed 0 to 2 and shown as individual levels,
            // speedruns and endless. Each is drawn through a responsiveMatrix anchored at the
            // centre (0.5, 0.5) and shifted by its layout rect's position minus 1400 and 214.
            Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][0], Strings.UI.individualLevels, ScoreFormat.Score, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.individual_area_rect.x - 1400, PitOfInfamyPsd.individual_area_rect.y - 214));
            Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][1], Strings.UI.speedruns, ScoreFormat.Score, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.speedrun_area_rect.x - 1400, PitOfInfamyPsd.speedrun_area_rect.y - 214));
            Hud.drawScoresStatic(PitOfInfamyData.leaderboards[selectedPitSeason][2], Strings.UI.endlessMode, ScoreFormat.Score, SeumUI.responsiveMatrix(0.5f, 0.5f, PitOfInfamyPsd.endless_area_rect.x - 1400, PitOfInfamyPsd.endless_area_rect.y - 214));
        }
        else if (endScreenActive)
        {
            // Runs on every pass while set; the black quad hides the menu until the application
            // exits. Application.Quit has no effect inside the editor.
            SeumUI.quad(new Rect(0,0,1920,1080), Color.black);
            Application.Quit();
        }
        else if (extrasActive)
        {
            drawAnimatedBackground();

            SeumUI.fullscreenQuad(SeumUI.transparentBlack);

            WatchVideosPsd.draw_box(0,0,1,1,1,1);

            SeumUI.label(
                new Rect(WatchVideosPsd.title_area_x, WatchVideosPsd.title_area_y, WatchVideosPsd.title_area_width, WatchVideosPsd.title_area_height),
                Strings.UI.extras,
                40,
                TextAnchor.MiddleCenter,
                "#debd95");

            // Each video button stops music, looped sounds and speech, sets Strip.returnTo to 2
            // and loads its strip scene; the two outro buttons appear only once levels 136 and 137
            // are finished.
            if (SeumUI.button(WatchVideosPsd.intro_rect, Strings.UI.extrasWatchIntro, ButtonType.Normal, 26))
            {
                AudioManager.stopPlayingSoundtrack();
                AudioManager.stopLooped2DSounds();
                OneLiners.stopSpeaking();
                Strip.returnTo = 2;
                SceneManager.LoadScene("StripIntro");
            }

            if (Accounts.current.levels[136].finished)
            {
                if (SeumUI.button(WatchVideosPsd.outro1_rect, Strings.UI.extrasWatchOutroFirst, ButtonType.Normal, 26))
                {
                    AudioManager.stopPlayingSoundtrack();
                    AudioManager.stopLooped2DSounds();
                    OneLiners.stopSpeaking();
                    Strip.returnTo = 2;
                    SceneManager.LoadScene("StripOutro1");
                }
            }

            if (Accounts.current.levels[137].finished)
            {
                if (SeumUI.button(WatchVideosPsd.outro2_rect, Strings.UI.extrasWatchOutroSecond, ButtonType.Normal, 26))
                {
                    AudioManager.stopPlayingSoundtrack();
                    AudioManager.stopLooped2DSounds();
                    OneLiners.stopSpeaking();
                    Strip.returnTo = 2;
                    SceneManager.LoadScene("StripOutro2");
                }
            }

            if (SeumUI.button(WatchVideosPsd.newbutton_newbutton1_rect, Strings.UI.credits, ButtonType.Normal, 26))
            {
                creditsActive = true;
            }

            if (SeumUI.button(WatchVideosPsd.newbutton_newbutton2_rect, Strings.UI.pitOfFame, ButtonType.Normal, 26))
            {
                pitActive = true;
            }

            if (SeumUI.button(WatchVideosPsd.back_rect, Strings.UI.back, ButtonType.Normal, 26))
            {
                extrasActive = false;
            }

            int percent = 0;

            WatchVideosPsd.draw_globalStats_background(0,0,1,1,1,1);

            // Global stats

            int nskulls = 0;
            int uskulls = 0;
            int taunts = 0;

            int presents = 0;

            // Global totals come from the per-zone counts over every zone in
            // LevelSelector.levelMapping.
            for (int i = 0; i < LevelSelector.levelMapping.Length; i++)
            {
                nskulls += LevelSelector.skullsForZone(i, 1);
                uskulls += LevelSelector.skullsForZone(i, 2);
                taunts += LevelSelector.tauntsForZone(i);
            }

            int finishes = 0;
            int deaths = 0;
            int restarts = 0;
            int tries = 0;

            // Run counters are summed over account level slots 0 to 499, so levels must hold at
            // least 500 entries.
            for (int i = 0; i < 500; i++)
            {
                var level = Accounts.current.levels[i];
                finishes += level.timesFinished;
                deaths += level.timesDied;
                restarts += level.timesReset;
                tries += level.timesStarted;
            }

            int skullsTotal = nskulls + uskulls + taunts;

            int maxSkullsNormal = 91;
            int maxSkullsUber = 91;
            int maxTaunts = 91;

            Rect globalStats_skullsNormal_area_rect = WatchVideosPsd.globalStats_skullsNormal_area_rect;
            Rect globalStats_skullsUber_area_rect = WatchVideosPsd.globalStats_skullsUber_area_rect;
            Rect globalStats_taunts_area_rect = WatchVideosPsd.globalStats_taunts_area_rect;

            Rect globalStats_totalText_area_rect = WatchVideosPsd.globalStats_totalText_area_rect;
            Rect globalStats_totalValue_area_rect = WatchVideosPsd.globalStats_totalValue_area_rect;

            Rect globalStats_zoneName_area_rect = WatchVideosPsd.globalStats_zoneName_area_rect;
            
            Rect globalStats_finishes_area_rect = WatchVideosPsd.globalStats_finishes_area_rect;
            Rect globalStats_finishesValue_area_rect = WatchVideosPsd.globalStats_finishesValue_area_rect;

            Rect globalStats_deaths_area_rect = WatchVideosPsd.globalStats_deaths_area_rect;
            Rect globalStats_deathsValue_area_rect = WatchVideosPsd.globalStats_deathsValue_area_rect;

            Rect globalStats_restarts_area_rect = WatchVideosPsd.globalStats_restarts_area_rect;
            Rect globalStats_restartsValue_area_rect = WatchVideosPsd.globalStats_restartsValue_area_rect;

            Rect globalStats_tries_area_rect = WatchVideosPsd.globalStats_tries_area_rect;
            Rect globalStats_triesValue_area_rect = WatchVideosPsd.globalStats_triesValue_area_rect;

            WatchVideosPsd.draw_globalStats_background(0,0,1,1,1,1);

            SeumUI.label(
                globalStats_skullsNormal_area_rect, 
                string.Format("{0}/{1}", nskulls, maxSkullsNormal),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_skullsUber_area_rect, 
                string.Format("{0}/{1}", uskulls, maxSkullsUber),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_taunts_area_rect, 
                string.Format("{0}/{1}", taunts, maxTaunts),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                globalStats_totalText_area_rect,
                Strings.UI.completed,
                SeumUI.fontSize(Strings.UI.completed, 24, 16),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            // Completion is the share of all three collectables out of 91 + 91 + 91 = 273,
            // truncated: 230 collected gives 230 / 273 * 100 = 84.2, shown as 84%. The fullGame
            // label in the second block shows this same value.
            percent = (int)(((float) skullsTotal / ((float)(maxSkullsNormal + maxSkullsUber + maxTaunts))) * 100);
            SeumUI.label(
                globalStats_totalValue_area_rect, 
                percent.ToString() + "%",
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            // start of game stats
            int ourFontSize = GameSettings.isRussianLanguage() ? 20 : 32;
            // The heading gets an inline rich-text size from SeumUI.fontSize, starting from 20 for
            // Russian and 32 otherwise, and is drawn with plain GUI.Label after the skin's label
            // alignment is set to MiddleLeft.
            string statsText = "<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.gameStats, ourFontSize, 15) + ">" + Strings.UI.gameStats + "</size></color>";
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.Label(
                globalStats_zoneName_area_rect,
                statsText
            );

            SeumUI.label(
                globalStats_finishes_area_rect,
                Strings.UI.finishes,
                SeumUI.fontSize(Strings.UI.finishes, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_finishesValue_area_rect, 
                finishes.ToString(),
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                globalStats_deaths_area_rect,
                Strings.UI.deaths,
                SeumUI.fontSize(Strings.UI.deaths, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_deathsValue_area_rect, 
                deaths.ToString(),
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                globalStats_restarts_area_rect,
                Strings.UI.restarts,
                SeumUI.fontSize(Strings.UI.restarts, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_restartsValue_area_rect, 
                restarts.ToString(),
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                globalStats_tries_area_rect,
                Strings.UI.tries,
                SeumUI.fontSize(Strings.UI.tries, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                globalStats_triesValue_area_rect, 
                tries.ToString(),
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            // end of game stats
            
            // 666 stats

            nskulls = 0;
            uskulls = 0;
            taunts = 0;

            // The second block counts per level from account records instead of using the zone
            // helpers; the counters reused from the first block were zeroed just above.
            int peaks = 0;

            // Denominators: skulls are counted over bribenia plus secret levels; taunts over
            // secret levels plus one for level 118, which is counted after the loop; peaks over
            // peakLocations; presents over bribenia levels.
            int totalLevelCount = LevelSelector.bribeniaLevels.Length + LevelSelector.secretLevels.Length;
            int totalLevelCountNSkulls = totalLevelCount;
            int totalLevelCountTaunts = LevelSelector.secretLevels.Length + 1;
            int totalLevelCountPeaks = peakLocations.Length;
            int totalLevelCountPresents = LevelSelector.bribeniaLevels.Length;

            for (int i = 0; i < peakLocations.Length; i++)
            {
                if (Accounts.current.levels[peakLocations[i]].peakFound)
                {
                    peaks += 1;
                }
            }

            for (int i = 0; i < LevelSelector.bribeniaLevels.Length; i++)
            {
                var level = Accounts.current.levels[LevelSelector.bribeniaLevels[i]];

                // In bribenia levels, tauntFound counts as a present rather than a taunt.
                if (level.tauntFound)
                {
                    presents += 1;
                }

                // Tier 2 also passes the tier 1 test, so a level at tier 2 adds to both skull
                // counts.
                if (level.skullWonTier >= 1)
                {
                    nskulls += 1;
                }
                if (level.skullWonTier >= 2)
                {
                    uskulls += 1;
                }
            }

            for (int i = 0; i < LevelSelector.secretLevels.Length; i++)
            {
                // Secret levels 165 and 181 are skipped and taken out of three denominators, so
                // they count in neither part of the fraction.
                if (LevelSelector.secretLevels[i] == 165)
                {
                    totalLevelCount -= 1;
                    totalLevelCountNSkulls -= 1;
                    totalLevelCountTaunts -= 1;
                    continue;
                }
                if (LevelSelector.secretLevels[i] == 181)
                {
                    totalLevelCount -= 1;
                    totalLevelCountNSkulls -= 1;
                    totalLevelCountTaunts -= 1;
                    continue;
                }

                var level = Accounts.current.levels[LevelSelector.secretLevels[i]];

                if (level.tauntFound)
                {
                    taunts += 1;
                }
                if (level.skullWonTier >= 1)
                {
                    nskulls += 1;
                }
                if (level.skullWonTier >= 2)
                {
                    uskulls += 1;
                }
            }
            // Level 118's taunt supplies the extra one that totalLevelCountTaunts reserves.
            if (Accounts.current.levels[118].tauntFound)
            {
                taunts += 1;
            }

            Rect sixSixSixStats_skullsNormal_area_rect = WatchVideosPsd.sixSixSixStats_skullsNormal_area_rect;
            Rect sixSixSixStats_skullsUber_area_rect = WatchVideosPsd.sixSixSixStats_skullsUber_area_rect;
            Rect sixSixSixStats_taunts_area_rect = WatchVideosPsd.sixSixSixStats_taunts_area_rect;
            Rect sixSixSixStats_peaks_area_rect = WatchVideosPsd.sixSixSixStats_peaks_area_rect;
            Rect sixSixSixStats_presents_area_rect = WatchVideosPsd.sixSixSixStats_presents_area_rect;

            Rect sixSixSixStats_totalText_area_rect = WatchVideosPsd.sixSixSixStats_totalText_area_rect;
            Rect sixSixSixStats_totalValue_area_rect = WatchVideosPsd.sixSixSixStats_totalValue_area_rect;

            Rect sixSixSixStats_zoneName_area_rect = WatchVideosPsd.sixSixSixStats_zoneName_area_rect;
            Rect sixSixSixStats_fullGame_area_rect = WatchVideosPsd.sixSixSixStats_fullGame_area_rect;
            Rect sixSixSixStats_fullGameValue_area_rect = WatchVideosPsd.sixSixSixStats_fullGameValue_area_rect;
            Rect sixSixSixStats_timePlayed_area_rect = WatchVideosPsd.sixSixSixStats_timePlayed_area_rect;
            Rect sixSixSixStats_timePlayedValue_area_rect = WatchVideosPsd.sixSixSixStats_timePlayedValue_area_rect;

            WatchVideosPsd.draw_background(0,0,1,1,1,1);

            SeumUI.label(
                sixSixSixStats_skullsNormal_area_rect, 
                string.Format("{0}/{1}", nskulls, totalLevelCountNSkulls),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                sixSixSixStats_skullsUber_area_rect, 
                string.Format("{0}/{1}", uskulls, totalLevelCountNSkulls),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                sixSixSixStats_taunts_area_rect, 
                string.Format("{0}/{1}", taunts, totalLevelCountTaunts),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                sixSixSixStats_peaks_area_rect, 
                string.Format("{0}/{1}", peaks, totalLevelCountPeaks),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                sixSixSixStats_presents_area_rect, 
                string.Format("{0}/{1}", presents, totalLevelCountPresents),
                20,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                sixSixSixStats_totalText_area_rect,
                Strings.UI.completed,
                SeumUI.fontSize(Strings.UI.completed, 24, 16),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            // The total comes from sixSixSixPercentage, which recounts everything itself, rather
            // than from the counts built in this block.
            SeumUI.label(
                sixSixSixStats_totalValue_area_rect, 
                sixSixSixPercentage() + "%",
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            // start of game stats
            ourFontSize = GameSettings.isRussianLanguage() ? 20 : 32;
            statsText = "<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.bonusStats, ourFontSize, 15) + ">" + Strings.UI.bonusStats + "</size></color>";
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.Label(
                sixSixSixStats_zoneName_area_rect,
                statsText
            );

            SeumUI.label(
                sixSixSixStats_fullGame_area_rect,
                Strings.UI.completed,
                SeumUI.fontSize(Strings.UI.completed, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            SeumUI.label(
                sixSixSixStats_fullGameValue_area_rect, 
                percent.ToString() + "%",
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );

            SeumUI.label(
                sixSixSixStats_timePlayed_area_rect,
                Strings.UI.timePlayed,
                SeumUI.fontSize(Strings.UI.timePlayed, 24, 10),
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            // playTime is divided by 60 twice and shown with two decimals: 5400 gives 1.50h.
            SeumUI.label(
                sixSixSixStats_timePlayedValue_area_rect, 
                ((float)Accounts.current.playTime / 60f / 60f).ToString("0.00") + "h",
                24,
                TextAnchor.MiddleCenter,
                "#debd95"
            );
            // end of game stats
        }
        else if (Workshop.active)
        {
            drawAnimatedBackground();
            Workshop.draw();
        }
        else if (playActive)
        {
            drawAnimatedBackground();

            SeumUI.fullscreenQuad(SeumUI.transparentBlack);
            
            ExtendedPlayPsd.draw_Window_mainwindow(0,0,1,1,1,1);

            if (SeumUI.button(ExtendedPlayPsd.Window_back_rect, Strings.UI.back, ButtonType.Normal, 26))
            {
                playActive = false;
            }

            // If introData is 0, a black SimpleTransition starts and the Intro signal is set
            // without a LevelTransition; Update loads StripIntro once that transition ends.
            // Otherwise the tile goes to the level selector.
            if (drawPlay(singlePlayerButton))
            {
                if (Accounts.current.introData == 0)
                {
                    SimpleTransition.startOutro(Color.black);
                    this.play(PlayModeSignal.Intro, false);
                }
                else
                {
                    this.play(PlayModeSignal.SinglePlayer);
                }
            }

            if (drawPlay(episodesButton))
            {
                this.play(PlayModeSignal.Episodes);
            }

            // If the DLC is owned, the tile plays its intro once and goes to the selector after
            // that; if not, it opens the Steam overlay store page for the app id at index 0 of
            // Game.dlcSteamIds.
            if (drawPlay(dlc1Button))
            {
                if (Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
                {
                    if (!Accounts.current.playedDLC1Intro)
                    {
                        SimpleTransition.startOutro(Color.black);
                        this.play(PlayModeSignal.DSotM_intro, false);
                    }
                    else 
                    {
                        this.play(PlayModeSignal.DSotM);
                    }
                }
                else
                {
                    SteamFriends.ActivateGameOverlayToStore(new AppId_t(Game.dlcSteamIds[0]), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
                }
            }

            // Same flow as the tile above, but checks DRUNK_MAN_TELLS_NO_TALES, uses store index 1
            // and the DMTnT signal.
            if (drawPlay(dlc2Button))
            {
                if (Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
                {
                    if (!Accounts.current.playedDLC1Intro)
                    {
                        SimpleTransition.startOutro(Color.black);
                        this.play(PlayModeSignal.DSotM_intro, false);
                    }
                    else 
                    {
                        this.play(PlayModeSignal.DMTnT);
                    }
                }
                else 
                {
                    SteamFriends.ActivateGameOverlayToStore(new AppId_t(Game.dlcSteamIds[1]), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
                }
            }

            // The mask and overlays are drawn after the tiles so they sit above the tile images.
            ExtendedPlayPsd.draw_Window_mainwindowmask(0,0,1,1,1,1);

            if (isNewAccount())
            {
                ExtendedPlayPsd.draw_Window_Starter(0,0,1,1,1,1);
            }

            // A "get" label is shown over each DLC tile that is not owned.
            if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                ExtendedPlayPsd.draw_Window_getnowshadow1(0,0,1,1,1,1);

                SeumUI.label(
                    ExtendedPlayPsd.Window_dlc1getnow_rect,
                    Strings.UI.buttonGetDLC,
                    30,
                    TextAnchor.MiddleCenter,
                    "#debd95");
            }

            if (!Game.hasDLC(DLC.DRUNK_MAN_TELLS_NO_TALES))
            {
                ExtendedPlayPsd.draw_Window_getnowshadow2(0,0,1,1,1,1);

                SeumUI.label(
                    ExtendedPlayPsd.Window_dlc2getnow_rect,
                    Strings.UI.buttonGetDLC,
                    30,
                    TextAnchor.MiddleCenter,
                    "#debd95");
            }

            
        }
        else if (modesActive)
        {
            drawAnimatedBackground();
            SeumUI.fullscreenQuad(SeumUI.transparentBlack);

            ModesPlay.draw_Window_mainwindow(0,0,1,1,1,1);

            if (SeumUI.button(ModesPlay.Window_back_rect, Strings.UI.back, ButtonType.Normal, 26))
            {
                modesActive = false;
            }

            if (drawPlay(endlessButton))
            {
                this.play(PlayModeSignal.Endless);
            }

            // The daily tile is shown only when at least one daily level has been loaded.
            if (DailyLevel.dailyLevels.Count > 0)
            {
                if (drawPlay(dailyButton))
                {
                    this.play(PlayModeSignal.DailyLevel);
                }
            }

            // Speedrun passes false, so no outro starts; Update acts on the signal when
            // LevelTransition.transitionEnded() holds and opens SpeedrunSelector in this scene.
            if (drawPlay(speedrunButton))
            {
                this.play(PlayModeSignal.Speedrun, false);
            }

            ModesPlay.draw_Window_mainwindowmask(0,0,1,1,1,1);
        }
        else
        {
            drawAnimatedBackground();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopLeft);

            MainMenuPsd.draw_seum(0,0,1,1,1,1);
            MainMenuPsd.draw_SEASON9color(0,0,1,1,1,1);
            // The grey logo layer uses getAnimationTime(0.5f), so it pulses half a second out of
            // phase with the other animated layers.
            MainMenuPsd.draw_SEASON9grey(0,0,getAnimationTime(0.5f),1,1,1);

            SeumUI.unstashMatrix();

            // Snapshot taken before any button here can change quitDialogActive, so the restore
            // below undoes only what was disabled. If the dialog opens this pass, input was never
            // disabled, so nothing needs restoring.
            bool quitDialogActiveAux = quitDialogActive;

            if (quitDialogActive)
            {
                SeumUI.interactive = false;
            }

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);

            MainMenuPsd.draw_pine(0,0,1, 1, 1, 1);

            if (SeumUI.area(MainMenuPsd.pine_rect))
            {
                creditsActive = true;
            }

            // The badge counts only filled rows: four entries with one blank give " (3)", and zero
            // gives no suffix.
            int amountOfNotificationsWithoutText = notifications.FindAll(x => x.text == null).Count;
            int amount = notifications.Count - amountOfNotificationsWithoutText;
            string am = amount > 0 ? " (" + amount + ")" : "";

            if (SeumUI.button(MainMenuPsd.buttonNotifications_rect, Strings.UI.notifications + am, ButtonType.Normal, 26))
            {
                notificationsActive = !notificationsActive;
            }
            if (notificationsActive)
            {
                MainMenuPsd.draw_bg(0,0,1, 1, 1, 1);

                // Content height is bar height times the number of visible rows.
                Rect contentRect = new Rect(0, 0, MainMenuPsd.Scroller_area_width, MainMenuPsd.Notif_bar_height * (amount));
                
                Rect scrollOuterRect = MainMenuPsd.Scroller_area_rect;

                // Set for the duration of the scroll view and cleared after EndScrollView at the
                // end of this block.
                SeumUI.scrollViewHackMouseDown = Event.current.type == EventType.MouseDown && Event.current.button == 0 && scrollOuterRect.Contains(GameCursor.position);
                // Clamp before drawing: with content 400 high and a view 300 high, y stays between
                // 0 and 100; content shorter than the view pins it at 0.
                notificationScrollPosition.y = Mathf.Clamp(notificationScrollPosition.y, 0, Mathf.Max(0, contentRect.height - scrollOuterRect.height));
                GUI.BeginScrollView (
                    scrollOuterRect,
                    notificationScrollPosition, contentRect, false, false, GUIStyle.none, GUIStyle.none);

                // Tells Update whether the wheel should scroll this list on the next frame.
                notificationEnableScroll = scrollOuterRect.Contains(GameCursor.position);

                for (int i = 0; i < notifications.Count; ++i)
                {
                    var notificationObj = notifications[i];

                    if (notificationObj.text != null)
                    {   
                        // Rows are placed by their index in the list, one bar height apart.
                        float yOffset = (i) * MainMenuPsd.Notif_bar_height;
                        
                        // Layout rects are moved by minus the scroll area's origin, which puts
                        // them in the view's local space.
                        GUI.DrawTexture(
                            UnityUtils.moveRect(
                                MainMenuPsd.Notif_bar_rect,
                                -scrollOuterRect.x,
                                yOffset - scrollOuterRect.y
                            ),
                            MainMenuPsd.Notif_bar);
                        
                        SeumUI.label(
                            UnityUtils.moveRect(
                                MainMenuPsd.Notif_name_area_rect,
                                -scrollOuterRect.x,
                                yOffset - scrollOuterRect.y
                            ),
                            notificationObj.text,
                            24,
                            TextAnchor.MiddleLeft,
                            "#debd95"
                        );

                        // Local function that draws this row's icon button and returns the rect
                        // used for hit testing. The border is drawn in view space, while the
                        // returned rect is moved by the scroll offset for comparison with
                        // GameCursor.position; icons are drawn 4 units above the border.
                        Rect drawPlayBtn(IconButtonType type) {
                            Rect rect = MainMenuPsd.Notif_play_area_rect;
                            rect = UnityUtils.moveRect(rect, 0, yOffset - notificationScrollPosition.y);

                            bool hover = rect.Contains(GameCursor.position);
                            Rect border =
                                UnityUtils.moveRect(MainMenuPsd.Notif_play_area_rect,
                                    -scrollOuterRect.x, yOffset - scrollOuterRect.y);

                            GUI.DrawTexture(border, hover ? IconButtonPsd.hover : IconButtonPsd.normal);
                            if (type == IconButtonType.Play) {
                                IconButtonPsd.draw_icons_play(border.x, border.y - 4, 1, 1, 1, 1);
                            } else if (type == IconButtonType.Target) {
                                IconButtonPsd.draw_icons_target(border.x, border.y - 4, 1, 1, 1, 1);
                            } else if (type == IconButtonType.Remove) {
                                IconButtonPsd.draw_icons_remove(border.x, border.y - 4, 1, 1, 1, 1);
                            }

                            return rect;
                        }
                        
                        if (notificationObj is WatchLeaderboardNotification notif)
                        {
                            // Unwatch the board, remember the level and mutator, and start the
                            // outro; Update loads the Game scene when it ends.
                            if (SeumUI.area(drawPlayBtn(IconButtonType.Play)))
                            {
                                Accounts.removeLevelToWatch(notif.leaderboard);
                                levelToGoTo = notif.leaderboard.levelId;
                                LevelSelector.currentLevelMutator = notif.leaderboard.mutator;
                                LevelTransition.startOutro(true);
                            }
                        } else if (notificationObj is WatchDailyNotification dailyNotif)
                        {
                            DailyLevel.DailyLevelData today = DailyLevel.getTodayLevel();
                            // The button is drawn and tested first; a click has no effect when no
                            // daily exists today.
                            if (SeumUI.area(drawPlayBtn(IconButtonType.Play)) && today != null)
                            {
                                Accounts.removeDailyLevelToWatch(dailyNotif.leaderboard);
                                
                                // A watched daily three days older than today's gives moveTo(3);
                                // Abs keeps the offset non-negative either way.
                                DateTimeOffset offset = DateTimeOffset.FromUnixTimeSeconds(dailyNotif.leaderboard.dateTime);

                                // The day offset is the number of whole days between today's
                                // daily and the watched one.
                                DailyLevel.moveTo(Mathf.Abs((today.date.Date - offset.Date).Days));
                                this.play(PlayModeSignal.DailyLevel); // go to dailies
                            }
                        } else if (notificationObj is NewsNotification news)
                        {
                            if (SeumUI.area(drawPlayBtn(IconButtonType.Target)))
                            {
                                // The id is marked seen first, so applyRemoteSettings does not add
                                // this row again on a later menu load.
                                Accounts.seeNews(news.id);
                                Debug.Log("see news " + news.id);

                                // The link opens in the Steam overlay when it is enabled, and
                                // otherwise in the system browser.
                                if (SteamUtils.IsOverlayEnabled())
                                {
                                    SteamFriends.ActivateGameOverlayToWebPage(news.link);
                                }
                                else
                                {
                                    Application.OpenURL(news.link);
                                }

                                // Queued rather than removed, because this loop is still walking
                                // notifications; Update removes it.
                                notificationsToRemove.Add(news);
                                
                            }
                        } else if (notificationObj is RemoveLevelNotification) 
                        {
                            if (SeumUI.area(drawPlayBtn(IconButtonType.Remove)))
                            {
                                // Every leaderboard row, blank ones included, and the remove-all
                                // row are queued; the trigger makes Update unwatch the filled ones
                                // in the account before they go.
                                List<MenuNotification> notifs = notifications.FindAll(x => x is WatchLeaderboardNotification ||  (x is RemoveLevelNotification));
                                
                                notificationsToRemove.AddRange(notifs);

                                removeLevelNotificationsTrigger = true;
                            }
                        }
                    }
                }

                GUI.EndScrollView ();

                // Clear appears once the list has at least two entries of any kind, blank ones
                // included. Filled leaderboard rows are unwatched first; the other rows are only
                // dropped from the list, so daily watches and unseen news stay in the account and
                // can come back on the next menu load.
                if (notifications.Count >= 2 && SeumUI.button(MainMenuPsd.clearAll_rect, Strings.UI.clear, ButtonType.Normal, 26))
                {
                    List<WatchLeaderboardNotification> notifs = this.getFilledNotificationsOfType<WatchLeaderboardNotification>();
                    List<WatchLeaderboard> toRemove = new List<WatchLeaderboard>();
                    
                    notifs.ForEach(x => {
                        toRemove.Add(x.leaderboard);
                    });

                    Accounts.removeAllLevelsToWatch(toRemove);
                    notifications.Clear();
                }

                SeumUI.scrollViewHackMouseDown = false;
            }

            SeumUI.unstashMatrix();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopRight);

            // Play and game modes open panels in this scene; the workshop button goes through an
            // outro and the OpenWorkshop signal instead.
            if (SeumUI.button(MainMenuPsd.buttonPlay_rect, Strings.UI.buttonPlay, ButtonType.Normal, 26))
            {
                playActive = true;
            }
            
            if (SeumUI.button(MainMenuPsd.buttonGameModes_rect, Strings.UI.gameModes, ButtonType.Normal, 26))
            {
                modesActive = true;
            }

            if (SeumUI.button(MainMenuPsd.buttonWorkshop_rect, Strings.UI.workshop, ButtonType.Normal, 26))
            {
                playModeSignal = PlayModeSignal.OpenWorkshop;
                LevelTransition.startOutro(true);
            }
            SeumUI.unstashMatrix();
        
            // The player name panel is drawn only when Steam is initialised.
            if (SeumSteam.initialized)
            {
                SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
                MainMenuPsd.draw_steamNameBackground(0,0,1,1,1,1);
                SeumUI.label(MainMenuPsd.steamName_area_rect, SeumSteam.playerName, 38, TextAnchor.MiddleCenter, "#debd95", "black");
                SeumUI.unstashMatrix();
            }

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);

            if (SeumUI.button(MainMenuPsd.buttonExtras_rect, Strings.UI.extras, ButtonType.Normal, 26))
            {
                extrasActive = true;
            }

            // Options is opened in menu mode by clearing inGame.
            if (SeumUI.button(MainMenuPsd.buttonOptions_rect, Strings.UI.options, ButtonType.Normal, 26))
            {
                Options.active = true;
                Options.inGame = false;
            }

            if (SeumUI.button(MainMenuPsd.buttonExit_rect, Strings.UI.quit, ButtonType.Normal, 26))
            {
                quitDialogActive = true;
                // The int form of Range excludes the upper bound, so the index is valid whenever
                // at least one title exists.
                dialogTitleIndex = UnityEngine.Random.Range(0, Strings.UI.quitDialogTitles.Length);
            }
            SeumUI.unstashMatrix();

            // Re-enable input before the dialog's own buttons are drawn.
            if (quitDialogActiveAux)
            {
                SeumUI.interactive = true;
            }

            // The dialog is drawn last in this branch so it covers the menu, and its buttons
            // respond because input was restored just above.
            if (quitDialogActive)
            {
                SeumUI.fullscreenQuad(SeumUI.transparentBlack);
                QuitDialogPsd.draw_box(0,0,1,1,1,1);
                
                SeumUI.label(
                    QuitDialogPsd.title_area_rect,
                    Strings.UI.quitDialogTitles[dialogTitleIndex],
                    46,
                    TextAnchor.MiddleCenter,
                    "#debd95");

                // Yes sets endScreenActive, and the black quit screen is drawn from the next pass.
                if (SeumUI.button(QuitDialogPsd.yes_rect, Strings.UI.yes, ButtonType.Normal, 26))
                {
                    endScreenActive = true;
                }
                
                if (SeumUI.button(QuitDialogPsd.no_rect, Strings.UI.no, ButtonType.Normal, 26))
                {
                    quitDialogActive = false;
                }
            }
        }

        OneLiners.drawSubtitles();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);

        // Version label, drawn in the bottom-left corner on every panel.
        SeumUI.label(MainMenuPsd.rev_area_rect, getSeumVersion(), 18, TextAnchor.LowerLeft, "#666666");

        SeumUI.unstashMatrix();

        Hud.drawAnnouncement();

        if (!userPressedExit)
        {
            GameCursor.draw();
        }

        // Closes the outer matrix stashed at the top of this method.
        SeumUI.unstashMatrix();

        // The transitions are drawn after the outer matrix is restored and last of all, so they
        // cover the whole frame.
        LevelTransition.draw();
        SimpleTransition.draw();
    }

    /// <summary>
    /// Joins "v", the app version and "r" with the Unity version in parentheses: app version X and
    /// Unity version Y give "vXr (Y)".
    /// </summary>
    public static string getSeumVersion()
    {
        string a = "r";
        return "v" + Application.version + a + " (" + Application.unityVersion + ")";
    }

    /// <summary>
    /// Sum of two parts: a base percentage from the zone helpers' Original counts over 273, and a
    /// per-level share of skulls, taunts, peaks and presents scaled by 566. When both shares are
    /// one, the result is 100 + 566 = 666.
    /// </summary>
    public static int sixSixSixPercentage() // MAGIC HAPPENS HERE!!
    {
        int percent = 0;
        int factor = 0;

        int nskulls = 0;
        int uskulls = 0;
        int taunts = 0;

        int finishes = 0;
        int deaths = 0;
        int restarts = 0;
        int tries = 0;

        int totalLevelCount = LevelSelector.bribeniaLevels.Length + LevelSelector.secretLevels.Length;
        int totalLevelCountNSkulls = totalLevelCount;
        int totalLevelCountTaunts = LevelSelector.secretLevels.Length + 1;
        int totalLevelCountPeaks = peakLocations.Length;
        int totalLevelCountPresents = LevelSelector.bribeniaLevels.Length;

        // Uses the Original zone helpers, unlike the extras panel, so this base can differ from
        // the global percentage shown there.
        for (int i = 0; i < LevelSelector.levelMapping.Length; i++)
        {
            nskulls += LevelSelector.skullsForZoneOriginal(i, 1);
            uskulls += LevelSelector.skullsForZoneOriginal(i, 2);
            taunts += LevelSelector.tauntsForZoneOriginal(i);
        }

        for (int i = 0; i < 500; i++)
        {
            var level = Accounts.current.levels[i];
            finishes += level.timesFinished;
            deaths += level.timesDied;
            restarts += level.timesReset;
            tries += level.timesStarted;
        }

        int skullsTotal = nskulls + uskulls + taunts;

        int maxSkullsNormal = 91;
        int maxSkullsUber = 91;
        int maxTaunts = 91;

        // Truncated share: 273 out of 273 gives 100.
        percent = (int)(((float) skullsTotal / ((float)(maxSkullsNormal + maxSkullsUber + maxTaunts))) * 100);
        factor = percent;

        // 6 6 6

        nskulls = 0;
        uskulls = 0;
        taunts = 0;

        int peaks = 0;
        int presents = 0;

        for (int i = 0; i < peakLocations.Length; i++)
        {
            if (Accounts.current.levels[peakLocations[i]].peakFound)
            {
                peaks += 1;
            }
        }

        for (int i = 0; i < LevelSelector.bribeniaLevels.Length; i++)
        {
            var level = Accounts.current.levels[LevelSelector.bribeniaLevels[i]];

            if (level.tauntFound)
            {
                presents += 1;
            }

            if (level.skullWonTier >= 1)
            {
                nskulls += 1;
            }
            if (level.skullWonTier >= 2)
            {
                uskulls += 1;
            }
        }

        // Five secret level ids are skipped here, and each one reduces three of the denominators
        // by one.
        for (int i = 0; i < LevelSelector.secretLevels.Length; i++)
        {
            switch (LevelSelector.secretLevels [i]) {
            case 165:
            case 181:
            case 167:
            case 143:
            case 111:
                totalLevelCount -= 1;
                totalLevelCountNSkulls -= 1;
                totalLevelCountTaunts -= 1;
                // Inside a switch, continue jumps to the next pass of the enclosing for loop, so
                // the level is skipped entirely.
                continue;
            default:
                break;
            }

            var level = Accounts.current.levels[LevelSelector.secretLevels[i]];

            if (level.tauntFound)
            {
                taunts += 1;
            }
            if (level.skullWonTier >= 1)
            {
                nskulls += 1;
            }
            if (level.skullWonTier >= 2)
            {
                uskulls += 1;
            }
        }

        if (Accounts.current.levels[118].tauntFound)
        {
            taunts += 1;
        }

        int factor666 = 0;

        skullsTotal = nskulls + uskulls + taunts + peaks + presents;

        // totalLevelCount and totalLevelCountNSkulls start equal and shrink together, so they act
        // as the uber and normal skull maxima. For example, a maximum of 200 with 100 collected
        // gives 0.5 * 566 = 283, and with a base of 84 the method returns 367.
        int maxSkullsTotal666 = totalLevelCount + totalLevelCountPeaks + totalLevelCountPresents + totalLevelCountTaunts + totalLevelCountNSkulls;

        factor666 = (int)(((float) skullsTotal / ((float)(maxSkullsTotal666))) * 566);

        return factor + factor666;
    }

    /// <summary>
    /// Starts a LevelTransition outro unless told not to, then records the mode; Update acts on it
    /// once LevelTransition.transitionEnded() holds.
    /// </summary>
    void play(PlayModeSignal mode, bool levelTransition = true)
    {
        if (levelTransition)
        {
            LevelTransition.startOutro(true);
        }
        playModeSignal = mode;
    }

    /// <summary>
    /// Runs Game.commonLateUpdate every frame, after all Update calls.
    /// </summary>
    void LateUpdate()
    {
        Game.commonLateUpdate();
    }

    void OnApplicationQuit()
    {
    }

    // maybe temporal implementation until remote config
    private struct userAttributes {}
    /// <summary>
    /// Empty, like userAttributes, so FetchConfigs gets no app attributes for its targeting rules.
    /// </summary>
    private struct appAttributes {}
}
