/*
 * Holds the active speedrun's settings and progress as shared static state, and turns a zone
 * number into its level list, with DLC zones numbered after the base zones. processLevelComplete
 * records each split as cumulative milliseconds and returns the next level, or -1 once the run
 * ends, after saving the best time and submitting the leaderboard score. Saved records and splits
 * on the account are keyed by names built from mode, beer rule, mutator and zone. progress stays
 * null until resetProgress runs, so that call has to come before any level completion.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Speedrun
{
    public class SpeedrunSettings
    {
        public bool fullGame;
        public int zone;
        public bool beersRequired;
        public bool hardcore;
        public int mutator;
    }

    public class SpeedrunProgress
    {
        public float overallTime;
        public int[] levelScores;
        public int[] zoneScores;
        public bool finishedWithoutBeer;
    }

    /// <summary>
    /// Lazily filled caches; once set they are not rebuilt, so later language or ownership changes
    /// are not reflected.
    /// </summary>
    private static string[] avaliableMutatorNames;
    private static string[] avaliableMutatorNamesShort;
    private static string[] avaliableMutatorNamesDLCCheck;

    public static SpeedrunSettings settings;
    public static SpeedrunProgress progress;

    static Speedrun()
    {
        avaliableMutatorNames = null;
        avaliableMutatorNamesShort = null;
        avaliableMutatorNamesDLCCheck = null;
        settings = new SpeedrunSettings();
    }

    public static string[] getAvaliableMutatorNames()
    {

        if (avaliableMutatorNames == null)
        {
            avaliableMutatorNames = Strings.UI.mutators;
        }

        return avaliableMutatorNames;
    }

    public static string[] getAvaliableMutatorNamesShort()
    {

        if (avaliableMutatorNamesShort == null)
        {
            avaliableMutatorNamesShort = Strings.UI.mutatorsShort;
        }

        return avaliableMutatorNamesShort;
    }

    public static string[] getAvaliableMutatorNamesDLCCheck()
    {

        if (avaliableMutatorNamesDLCCheck == null)
        {
            // Copies the list so trimming does not alter the shared localized array.
            List<string> newList = new List<string>(Strings.UI.mutators);
            if (!Game.hasDLC(DLC.DRUNK_SIDE_OF_THE_MOON))
            {
                // Without that DLC the last two mutator entries are dropped.
                for (int i = 0; i < 2; ++i)
                {
                    newList.RemoveAt(newList.Count - 1);
                }
            }

            avaliableMutatorNamesDLCCheck = newList.ToArray();
        }

        return avaliableMutatorNamesDLCCheck;
    }

    /// <summary>
    /// Indices below dlcFirstZoneIndex index levelMapping directly; higher ones are counted across
    /// all DLC zone lists in order. For example, with two zones in the first DLC, dlcFirstZoneIndex
    /// + 3 gives the second DLC's zone 1. An index past the last DLC zone leaves the result null.
    /// </summary>
    public static int[] getZoneLevels(int zone)
    {
        int[] levels = null;
        if (zone >= LevelSelector.dlcFirstZoneIndex)
        {
            zone -= LevelSelector.dlcFirstZoneIndex;
            int z = 0;
            for (int dlc = 0; dlc < LevelSelector.dlcLevels.Length; ++dlc)
            {
                for (int i = 0; i < LevelSelector.dlcLevels[dlc].Length; ++i)
                {
                    if (z++ == zone)
                    {
                        levels = LevelSelector.dlcLevels[dlc][i];
                    }
                }
            }
        }
        else
        {
            levels = LevelSelector.levelMapping[zone];
        }

        return levels;
    }

    public static int getFirstLevel()
    {
        // A full-game run always starts on zone 0's first level.
        return getZoneLevels(settings.fullGame ? 0 : settings.zone)[0];
    }

    public static bool isOnFirstLevelAndHasntCollectedBeer()
    {
        int zone = settings.zone;
        if (settings.fullGame)
        {
            // Zone metadata is one-based, hence the minus one; in a full-game run only the first
            // zone can hold the opening level.
            zone = LevelMetadata.levels[Game.currentLevel].zone - 1;
            if (zone > 0)
            {
                return false;
            }
        }

        int[] levels = getZoneLevels(zone);

        // True only on the zone's first level, and, when beers are required, only while the beer
        // is still uncollected.
        return (!settings.beersRequired || GameManager.speedrunBeerNotPickedUp()) && Game.currentLevel == levels[0];
    }

    public static LeaderboardCollection getLeaderboardCollection()
    {
        LeaderboardCollection leaderboard;
        if (settings.fullGame)
        {
            leaderboard = LeaderboardsBackend.leaderboardForGame(settings.beersRequired, settings.mutator);
        }
        else
        {
            leaderboard = LeaderboardsBackend.leaderboardForZone(settings.zone, settings.beersRequired, settings.mutator);
        }

        return leaderboard;
    }

    /// <summary>
    /// Creates the dictionary and the entry on demand; the returned object is the stored one, so
    /// edits to it persist on the account.
    /// </summary>
    public static SpeedrunData getSpeedrunData()
    {
        if (Accounts.current.speedrunDataCollection == null)
        {
            Accounts.current.speedrunDataCollection = new Dictionary<string, SpeedrunData>();
        }

        string name = getCurrentSpeedrunName();

        SpeedrunData speedrunData;
        if (Accounts.current.speedrunDataCollection.ContainsKey(name))
        {
            speedrunData = Accounts.current.speedrunDataCollection[name];
        }
        else
        {
            speedrunData = new SpeedrunData();
            Accounts.current.speedrunDataCollection[name] = speedrunData;
        }

        return speedrunData;
    }

    /// <summary>
    /// Replacing the dictionary drops the splits for every mode at once; best times in
    /// speedrunDataCollection are kept.
    /// </summary>
    public static void clearSpeedrunSubscores()
    {
        Accounts.current.speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();
    }

    public static SpeedrunSubscores getSpeedrunSubscores()
    {
        if (Accounts.current.speedrunSubscoresCollection == null)
        {
            Accounts.current.speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();
        }

        string name = getCurrentSpeedrunSubscoresName();

        SpeedrunSubscores speedrunData;
        if (Accounts.current.speedrunSubscoresCollection.ContainsKey(name))
        {
            speedrunData = Accounts.current.speedrunSubscoresCollection[name];
        }
        else
        {
            speedrunData = new SpeedrunSubscores();
            Accounts.current.speedrunSubscoresCollection[name] = speedrunData;
        }

        return speedrunData;
    }

    public static int processLevelComplete()
    {        
        // Full-game runs take the zone from the level being played; zone runs use the selected
        // zone.
        int zone = settings.fullGame ? LevelMetadata.levels[Game.currentLevel].zone - 1 : settings.zone;

        int[] zoneLevels = getZoneLevels(zone);
        // The current level has to be in this zone's list; the index is its position within the
        // zone, which sets both the split slot and the next level.
        int levelOrderNum = System.Array.IndexOf(zoneLevels, Game.currentLevel);
        // overallTime is cumulative seconds, so a split is the total so far in milliseconds:
        // 83.4567 s becomes 83456.
        int time = (int)(Speedrun.progress.overallTime * 1000.0f);
        Speedrun.progress.levelScores[levelOrderNum] = time;

        levelOrderNum++;

        if (levelOrderNum != zoneLevels.Length)
        {
            return zoneLevels[levelOrderNum];
        }
        else
        {
            if (!settings.fullGame)
            {
                saveSpeedrun(time);
                LeaderboardsBackend.submitZoneScore(settings.zone, settings.beersRequired, settings.mutator, settings.hardcore, Accounts.getPlayerName(), time);
                return -1;
            }

            // In a full-game run each finished zone records the running total; the run ends after
            // the last base zone, so DLC zones are never part of it.
            progress.zoneScores[zone] = time;
            zone++;
            if (zone == LevelSelector.levelMapping.Length)
            {
                saveSpeedrun(time);
                LeaderboardsBackend.submitGameScore(settings.beersRequired, settings.mutator, settings.hardcore, Accounts.getPlayerName(), time);
                return -1;
            }
            else
            {
                return LevelSelector.levelMapping[zone][0];
            }
        }
    }

    public static void refreshCurrentLeaderboards()
    {
        if (settings.fullGame)
        {
            LeaderboardsBackend.refreshGame(settings.beersRequired, settings.mutator);
        }
        else
        {
            LeaderboardsBackend.refreshZone(settings.zone, settings.beersRequired, settings.mutator);
        }
    }

    private static void saveSpeedrun(int score)
    {
        SpeedrunData speedrunData = getSpeedrunData();

        speedrunData.finished = true;
        // A stored score of -1 means no earlier finish, so the first time is taken as is;
        // afterwards the lower time wins.
        speedrunData.score = (speedrunData.score == -1) ? score : Mathf.Min(score, speedrunData.score);
        speedrunData.lastScore = score;
        speedrunData.timesFinished++;

        // process in-game splits and done those that the user finished his current speedrun in best time:
        SpeedrunSubscores subscores = getSpeedrunSubscores();
        subscores.finished = true;

        // With best 90000, this run 95000 and no splits stored, this run becomes the best so its
        // splits can be recorded.
        if (speedrunData.score != score && subscores.scores.Count == 0)
        {
            // this is potentially new best time when speedrunSubscoresCollection was wiped:
            speedrunData.lastScore = score;
            speedrunData.score = score;
        }

        // check if this is potentially new best time:
        if (speedrunData.score == score)
        {
            // yes, it's potentially new best time, subscores array can not be empty,
            // so if it's empty, then it is the first speedrun time exists

            int[] _scores;
            if (settings.fullGame)
            {
                _scores = progress.zoneScores;
            }
            else
            {
                _scores = progress.levelScores;
            }

            bool emptySplits = subscores.scores.Count == 0;
            // Splits are copied up to the first -1 slot, which marks a level or zone not reached.
            // Full-game runs store zone splits, zone runs store level splits.
            for (int i = 0; i < _scores.Length; ++i)
            {
                int _score = _scores[i];
                if (_score == -1) break;

                if (emptySplits)
                {
                    subscores.scores.Add(_score);
                }
                else
                {
                    subscores.scores[i] = _score;
                }
            }
        }
    }

    /// <summary>
    /// Mutator 0 and any value outside 1 to 6 give no suffix.
    /// </summary>
    private static string getMutatorPrefix(int mutator)
    {
        string prefix = string.Empty;
        if (mutator == 1)
        {
            prefix = "-teleport";
        }
        else if (mutator == 2)
        {
            prefix = "-gravity";
        }
        else if (mutator == 3)
        {
            prefix = "-spawn";
        }
        else if (mutator == 4)
        {
            prefix = "-roar";
        }
        else if (mutator == 5)
        {
            prefix = "-rocket";
        }
        else if (mutator == 6)
        {
            prefix = "-accrobatics";
        }

        return prefix;
    }

    /// <summary>
    /// Full game with beers and mutator 2 gives "game-beers-gravity"; zone 3 with no beers and
    /// mutator 0 gives "zone3".
    /// </summary>
    private static string getCurrentSpeedrunName()
    {
        string name = string.Empty;

        if (Speedrun.settings.fullGame)
        {
            name = "game";
        } else
        {
            name = "zone";
        }

        if (Speedrun.settings.beersRequired)
        {
            name += "-beers";
        }

        name += getMutatorPrefix(settings.mutator);

        if (!Speedrun.settings.fullGame)
        {
            name += Speedrun.settings.zone.ToString();
        }

        return name;
    }

    /// <summary>
    /// Built like getCurrentSpeedrunName but with a "-subscores" tag, so zone 3 with no options
    /// gives "zone-subscores3".
    /// </summary>
    private static string getCurrentSpeedrunSubscoresName()
    {
        string name = string.Empty;

        if (Speedrun.settings.fullGame)
        {
            name = "game-subscores";
        }
        else
        {
            name = "zone-subscores";
        }

        if (Speedrun.settings.beersRequired)
        {
            name += "-beers";
        }

        name += getMutatorPrefix(settings.mutator);

        if (!Speedrun.settings.fullGame)
        {
            name += Speedrun.settings.zone.ToString();
        }

        return name;
    }

    public static void resetProgress()
    {
        // Every slot starts at -1 so saveSpeedrun can tell reached splits from untouched ones; the
        // arrays allow up to 500 levels and 20 zones.
        Speedrun.progress = new SpeedrunProgress();
        Speedrun.progress.overallTime = 0.0f;
        Speedrun.progress.levelScores = new int[500];
        for (int i = 0; i < Speedrun.progress.levelScores.Length; ++i)
        {
            Speedrun.progress.levelScores[i] = -1;
        }
        Speedrun.progress.zoneScores = new int[20];
        for (int i = 0; i < Speedrun.progress.zoneScores.Length; ++i)
        {
            Speedrun.progress.zoneScores[i] = -1;
        }
        Speedrun.progress.finishedWithoutBeer = false;
    }

}
