/*
 * Drives the speedrun setup menu as static state: update handles closing, starting the run and
 * periodic leaderboard refresh, while draw renders the menu every frame and writes the choices
 * straight into Speedrun.settings. The zone list puts the base zones first, then an all-levels
 * entry at index levelMapping.Length, then the DLC zones, and two helpers convert between list
 * positions and Speedrun zone numbers. Starting takes two steps: the Play button sets a signal and
 * starts the outro, and update loads the speedrun scene once the transition has ended.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Steamworks;
using Rewired;

public static class SpeedrunSelector
{
    private const int SIGNAL_NONE = -1;
    private const int SIGNAL_BACK = 0;
    private const int SIGNAL_PLAY = 1;

    public static bool active = false;
    private static int speedrunModeClicks = 0;
    private static int buttonSignal = SIGNAL_NONE;
    /// <summary>
    /// Starts below zero so the first update refreshes leaderboards at once; after that it counts
    /// down five seconds between refreshes.
    /// </summary>
    private static float refereshCounter = -1.0f;

    private static bool satanSpoken = false;

    /// <summary>
    /// DLCs listed here are left out of both the zone list and the leaderboard refresh.
    /// </summary>
    private static List<DLC> dLcsWithNoSpeedrun = new List<DLC>();

    public static void update()
    {
        Player player = ReInput.players.GetPlayer(0);
        // The editor and builds read different menu actions; either one closes the selector.
        if (Application.isEditor ? player.GetButtonDown(RewiredActions.Menu) : player.GetButtonDown(RewiredActions.MenuBuild))
        {
            speedrunModeClicks = 0;
            active = false;
        }

        // Waits until the outro started by the Play button has finished before switching scenes.
        if (buttonSignal == SIGNAL_PLAY && LevelTransition.transitionEnded())
        {
            speedrunModeClicks = 0;
            active = false;
            buttonSignal = SIGNAL_NONE;

            SceneManager.LoadScene("Speedrun");
        }

        refereshCounter -= Time.deltaTime;
        if (refereshCounter < 0.0f)
        {
            refreshLeaderboards();
            refereshCounter = 5.0f;
        }

        LeaderboardsBackend.updateGeneric();
    }

    public static void draw()
    {
        SpeedrunSelectorPsd.init();
        LeaderboardPsd.init();

        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        SpeedrunSelectorPsd.draw_darkBackground(0.0f, 0.0f, 1.0f, 1.0f);
        SeumUI.unstashMatrix();

        SpeedrunSelectorPsd.draw_demoScores(0.0f, 0.0f, 1.0f, 1.0f);
        SpeedrunSelectorPsd.draw_box(0.0f, 0.0f, 1.0f, 1.0f);

        SeumUI.label(SpeedrunSelectorPsd.modeTitle_area_rect, Strings.UI.speedrunMode, 64, TextAnchor.MiddleCenter, "#fdb55e");
        if (SeumUI.area(SpeedrunSelectorPsd.modeTitle_area_rect))
        {
            speedrunModeClicks++;
            // Only the twentieth click clears splits; further clicks go past 20 and never trigger
            // it again until close resets the count.
            if (speedrunModeClicks == 20)
            {
                Hud.postAnnouncement(Strings.UI.speedrunSplitsCleared);
                Speedrun.clearSpeedrunSubscores();
                Accounts.flushGameData();
            }
        }

        // Despite the name this counts the DLC zones that are listed, which sizes the zone array
        // together with the base zones and the one all-levels entry.
        int someDLCexcluded = 0;
        int DLCcount = 3;
        for (int i = 0; i < DLCcount; ++i)
        {
            DLC dlc = (DLC)i;
            if (!dLcsWithNoSpeedrun.Contains(dlc))
            {
                var dlcLevelMapping = LevelSelector.dlcLevels[i];
                someDLCexcluded += dlcLevelMapping.Length;
            }
        }

        string[] zones = new string[LevelSelector.levelMapping.Length + 1 + someDLCexcluded];
        int[] levelsFinished = new int[zones.Length];
        int[] levelsCount = new int[zones.Length];

        // This slot holds the all-levels entry and sums finished and total level counts over the
        // base zones only.
        int allZonesIndex = LevelSelector.levelMapping.Length;
        levelsFinished[allZonesIndex] = 0;
        levelsCount[allZonesIndex] = 0;
        for (int i = 0; i < LevelSelector.levelMapping.Length; ++i)
        {
            levelsFinished[i] = levelsFinishedInZone(LevelSelector.levelMapping[i]);
            levelsCount[i] = LevelSelector.levelMapping[i].Length;
            zones[i] = Strings.UI.zone + " -" + (i + 1).ToString() + " " + speedrunProgressText(levelsFinished[i], levelsCount[i]);
            levelsFinished[allZonesIndex] += levelsFinished[i];
            levelsCount[allZonesIndex] += levelsCount[i];
        }

        zones[allZonesIndex] = Strings.UI.allLevels + " " + speedrunProgressText(levelsFinished[allZonesIndex], levelsCount[allZonesIndex]);

        string[] dlcNames = { "TDSotM", "DMTNT", Strings.UI.EP };
        int dlcZoneIndexInList = LevelSelector.levelMapping.Length + 1;
        for (int i = 0; i < DLCcount; ++i)
        {
            DLC dlc = (DLC)i;
            if (!dLcsWithNoSpeedrun.Contains(dlc))
            {
                var dlcLevelMapping = LevelSelector.dlcLevels[i];
                for (int j = 0; j < dlcLevelMapping.Length; ++j)
                {
                    int[] levelNumbers = dlcLevelMapping[j];
                    levelsFinished[dlcZoneIndexInList] = levelsFinishedInZone(levelNumbers);
                    levelsCount[dlcZoneIndexInList] = levelNumbers.Length;
                    zones[dlcZoneIndexInList] = Strings.UI.zone + " -" + (j + 1).ToString() + " (" + dlcNames[i] + ") " + speedrunProgressText(levelsFinished[dlcZoneIndexInList], levelsCount[dlcZoneIndexInList]);
                    ++dlcZoneIndexInList;
                }
            }
        }

        // The list edits the index in place; picking the all-levels entry switches to full game,
        // and any other entry is converted back to a zone number.
        int zoneForReferenceIndex = zoneIndexToListIndex();
        SeumUI.list(SpeedrunSelectorPsd.zones_area_rect, ref zoneForReferenceIndex, zones, Strings.UI.levels);
        Speedrun.settings.fullGame = zoneForReferenceIndex == allZonesIndex;
        if (!Speedrun.settings.fullGame)
        {
            Speedrun.settings.zone = listIndexToZoneIndex(zoneForReferenceIndex);
        }

        // A selection is locked until every one of its levels is finished; the hint text depends
        // on whether it is a base zone, the full game or a DLC zone.
        if (levelsFinished[zoneForReferenceIndex] != levelsCount[zoneForReferenceIndex])
        {
            string hintText;
            if (zoneForReferenceIndex < allZonesIndex)
            {
                hintText = Strings.UI.lockedHintZone;
            }
            else if (zoneForReferenceIndex == allZonesIndex)
            {
                hintText = Strings.UI.lockedHintGame;
            }
            else
            {
                hintText = Strings.UI.lockedHintZoneDLC;
            }

            Rect hintRect = SpeedrunSelectorPsd.selectionHint_area_rect;
            int fontSize = SeumUI.fontSize(hintText, 24, 80);
            // Russian text is set four points smaller.
            if (GameSettings.isRussianLanguage())
            {
                fontSize -= 4;
            }

            SeumUI.label(hintRect, hintText, fontSize, TextAnchor.MiddleCenter, "#ee9d75");
        }

        SeumUI.checkbox(SpeedrunSelectorPsd.beerCheckbox_area_rect, ref Speedrun.settings.beersRequired, false, Strings.UI.beersRequired);
        if (SeumUI.checkbox(SpeedrunSelectorPsd.hardcoreCheckbox_area_rect, ref Speedrun.settings.hardcore, false, Strings.UI.hardcore))
        {
            // The line is spoken at most once per session, the first time hardcore is switched on.
            if (Speedrun.settings.hardcore && !satanSpoken)
            {
                satanSpoken = true;
                OneLiners.speak(OneLiners.satan.itsAGoodDayToDieSpeedrunSelector, false);
            }
        }
        SeumUI.list(SpeedrunSelectorPsd.mutators_area_rect, ref Speedrun.settings.mutator, Speedrun.getAvaliableMutatorNames(), "");

        if (Speedrun.settings.hardcore)
        {
            SeumUI.label(SpeedrunSelectorPsd.hardcoreHint_area_rect, Strings.UI.hardcoreHint, 24, TextAnchor.MiddleCenter, "#ee9d75");
        }

        if (SeumUI.button(SpeedrunSelectorPsd.buttonBack_rect, Strings.UI.back, ButtonType.Normal))
        {
            close();
        }

        if (levelsFinished[zoneForReferenceIndex] != levelsCount[zoneForReferenceIndex])
        {
            SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonPlay, ButtonType.Disabled);
        }
        else
        {
            DLC dlcMissed = DLC.NONE;
            // The ROAR and ROCKET mutators need this DLC; without it the Play slot becomes a
            // button that opens that DLC's store page in the Steam overlay.
            if (LevelSelector.avaliableMutators[Speedrun.settings.mutator] == PowerupType.ROAR ||
                LevelSelector.avaliableMutators[Speedrun.settings.mutator] == PowerupType.ROCKET)
            {
                if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
                {
                    dlcMissed = DLC.DRUNK_SIDE_OF_THE_MOON;
                }
            }

            if (dlcMissed != DLC.NONE)
            {
                if (SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonGetDLC, ButtonType.Green))
                {
                    SteamFriends.ActivateGameOverlayToStore(new AppId_t(Game.dlcSteamIds[(int)dlcMissed]), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
                }
            }
            else
            {
                if (SeumUI.button(SpeedrunSelectorPsd.buttonPlay_rect, Strings.UI.buttonPlay, ButtonType.Normal))
                {
                    buttonSignal = SIGNAL_PLAY;
                    LevelTransition.startOutro(true);
                }
            }
        }

        Hud.drawScores(Speedrun.getLeaderboardCollection(), "", "", 0.0f, 0.0f, ScoreFormat.Time, SeumUI.responsiveMatrix(0.5f, 0.5f, -242.0f, 26.0f));
    }

    public static void close()
    {
        speedrunModeClicks = 0;
        active = false;
    }

    /// <summary>
    /// Complete selections get no suffix; others show a locked tag with counts such as "(3/7)".
    /// </summary>
    private static string speedrunProgressText(int levelsFinished, int levelsCount)
    {
        if (levelsFinished != levelsCount)
        {
            return "- " + Strings.UI.locked + " (" + levelsFinished.ToString() + "/" + levelsCount.ToString() + ")";
        }{
            return "";
        }
    }

    /// <summary>
    /// Counts the levels the current account has marked finished; each entry is a level id indexing
    /// Accounts.current.levels.
    /// </summary>
    private static int levelsFinishedInZone(int[] levels)
    {
        int result = 0;
        for (int i = 0; i < levels.Length; ++i)
        {
            int level = levels[i];
            if (Accounts.current.levels[level].finished) result++;
        }

        return result;
    }

    /// <summary>
    /// With five base zones, full game maps to position 5 and zone dlcFirstZoneIndex + 2 maps to
    /// position 8.
    /// </summary>
    private static int zoneIndexToListIndex()
    {
        int index = 0;
        if (Speedrun.settings.fullGame)
        {
            index = LevelSelector.levelMapping.Length; //last is the 'full game' option
        }
        else if (Speedrun.settings.zone >= LevelSelector.dlcFirstZoneIndex)
        {
            index = Speedrun.settings.zone - LevelSelector.dlcFirstZoneIndex + LevelSelector.levelMapping.Length + 1; //don't forget action list starts from 1
        }
        else
        {
            index = Speedrun.settings.zone;
        }
        return index;
    }

    /// <summary>
    /// The inverse of zoneIndexToListIndex: with five base zones, position 8 gives
    /// dlcFirstZoneIndex + 2. Position 5 is the all-levels entry, which draw handles before calling
    /// this.
    /// </summary>
    private static int listIndexToZoneIndex(int selection)
    {
        int index = 0;
        if (selection > LevelSelector.levelMapping.Length)
        {
            index = LevelSelector.dlcFirstZoneIndex + (selection - (LevelSelector.levelMapping.Length + 1)) ; //action list selection starts from 1               
        }
        else
        {
            index = selection;
        }

        return index;
    }

    /// <summary>
    /// Refreshes the full game and every base zone for both beer settings under the current
    /// mutator, then each listed DLC zone, numbered on from dlcFirstZoneIndex.
    /// </summary>
    private static void refreshLeaderboards()
    {
        LeaderboardsBackend.refreshGame(false, Speedrun.settings.mutator);
        LeaderboardsBackend.refreshGame(true, Speedrun.settings.mutator);
        for (int i = 0; i < LevelSelector.levelMapping.Length; ++i)
        {
            LeaderboardsBackend.refreshZone(i, false, Speedrun.settings.mutator);
            LeaderboardsBackend.refreshZone(i, true, Speedrun.settings.mutator);
        }

        int someDLCexcluded = 0;
        for (int i = 0; i < LevelSelector.dlcLevels.Length; ++i)
        {
            DLC dlc = (DLC)i;
            if (!dLcsWithNoSpeedrun.Contains(dlc))
            { 
                for (int j = 0; j < LevelSelector.dlcLevels[i].Length; ++j)
                {
                    int dlcZoneIndex = LevelSelector.dlcFirstZoneIndex + someDLCexcluded;
                    LeaderboardsBackend.refreshZone(dlcZoneIndex, false, Speedrun.settings.mutator);
                    LeaderboardsBackend.refreshZone(dlcZoneIndex, true, Speedrun.settings.mutator);
                    ++someDLCexcluded;
                }
            }
        }
    }
}
