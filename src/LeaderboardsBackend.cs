/*
 * Static front end for leaderboards: callers ask for a level, zone, game, endless, workshop or
 * daily board and get a LeaderboardCollection cached in a shared dictionary. Each cache key is a
 * type prefix, optional "-beers" and mutator suffixes, and an id. Refresh calls stamp the request
 * time on all three boards of that collection and, when Steam is up, queue downloads in
 * LeaderboardsSteamBackend. That backend later writes the results into the same cached collection,
 * found by rebuilding the same key. Submit calls build the same prefix and pass scores to the
 * Steam backend for upload. init must run before any refresh or submit reaches the Steam queues,
 * and updateGeneric must be called repeatedly to move them along.
 */
using System.Collections.Generic;
using Steamworks;
using UnityEngine;
public class LeaderboardsBackend {
    /// <summary>
    /// Index of each board inside a collection's three-element array; the Steam backend queues one
    /// download per index.
    /// </summary>
    public const int LEADERBOARDS_TYPE_GLOBAL = 0;
    public const int LEADERBOARDS_TYPE_GLOBAL_AROUND = 1;
    public const int LEADERBOARDS_TYPE_FRIENDS = 2;
    /// <summary>
    /// Key prefixes: getLeaderboardPrefix appends suffixes and getLeaderboardFromPrefix appends the
    /// id, so zone 2 with beers and mutator 1 gives "zone-beers-teleport2".
    /// </summary>
    public const string LEADERBOARD_TYPE_LEVEL = "level";
    public const string LEADERBOARD_TYPE_ZONE = "zone";
    public const string LEADERBOARD_TYPE_GAME = "game";
    public const string LEADERBOARD_TYPE_ENDLESS = "endless";
    public const string LEADERBOARD_TYPE_WORKSHOP = "workshop-level";

    /// <summary>
    /// Shared with the Steam subclass; a collection stays cached under its key for the whole run,
    /// so download results land in the same object the getters return.
    /// </summary>
    protected static Dictionary<string, LeaderboardCollection> leaderboardCollections = new Dictionary<string, LeaderboardCollection>();

    /// <summary>
    /// Replaces all three boards and fills each of their 15 score slots with a new Score, so
    /// download results can be written into scores[j] directly.
    /// </summary>
    private static void initCollection(LeaderboardCollection collection) {
        for(int i=0; i<3; i++) {
            collection.leaderboards[i] = new Leaderboard();
            for (int j = 0; j < collection.leaderboards[i].scores.Length; j++) {
                collection.leaderboards[i].scores[j] = new Score();
            }
        }
    }

    public static void init() {
        if (SteamManager.Initialized) {
            LeaderboardsSteamBackend.init();
        }
    }

    /// <summary>
    /// Returns the first slot whose id matches the current user, checking the global board, then
    /// the around board, then friends; null means no board holds a match.
    /// </summary>
    public static Score getPlayerScore(LeaderboardCollection collection) {
        foreach (Score score in collection.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL].scores) {
            if (isScoreCurrentUser(score)) {
                return score;
            }
        }
        foreach (Score score in collection.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND].scores) {
            if (isScoreCurrentUser(score)) {
                return score;
            }
        }
        foreach (Score score in collection.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS].scores) {
            if (isScoreCurrentUser(score)) {
                return score;
            }
        }
        return null;
    }

    public static bool isScoreCurrentUser(Score score) {
        return LeaderboardsSteamBackend.isScoreCurrentUser(score);
    }

    public static bool areScoresFromSamePlayer(Score scoreA, Score scoreB) {
        if(!SteamManager.Initialized) {
            return false;
        }
        return LeaderboardsSteamBackend.areScoresFromSamePlayer(scoreA, scoreB);
    }

    public static LeaderboardCollection leaderboardForLevel(int level, int mutator) {
        string prefix = LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL;
        // With mutator 0 the key is "level" plus the level number. Otherwise the suffix is built
        // here, so level 4 with mutator 2 gives "level-gravity4". The finished prefix is then
        // passed as the type with no beers and no mutator, so getLeaderboardPrefix returns it
        // unchanged.
        if(mutator != 0) {
            prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL, false, mutator);
        }
        return getLeaderboard(level, prefix, false, 0);
    }

    public static LeaderboardCollection leaderboardForZone(int zone, bool beers, int mutator) {
        return getLeaderboard(zone, LeaderboardsBackend.LEADERBOARD_TYPE_ZONE, beers, mutator);
    }

    public static LeaderboardCollection leaderboardForGame(bool beers, int mutator) {
        return getLeaderboard(0, LeaderboardsBackend.LEADERBOARD_TYPE_GAME, beers, mutator);
    }

    public static LeaderboardCollection leaderboardForEndless() {
        return getLeaderboard(0, LeaderboardsBackend.LEADERBOARD_TYPE_ENDLESS, false, 0);
    }

    public static LeaderboardCollection leaderboardForWorkshopLevel() {
        // Workshop keys take no id, so every workshop level shares the single collection keyed
        // "workshop-level" and the -1 plays no part in the key.
        return getLeaderboard(-1, LeaderboardsBackend.LEADERBOARD_TYPE_WORKSHOP);
    }

	/// <summary>
	/// Daily boards use an empty prefix, so the key is the daily id itself; processDownloadRequests
	/// rebuilds daily keys the same way.
	/// </summary>
	public static LeaderboardCollection leaderboardForDailyLevel(string id) {
        return getLeaderboardFromPrefix(id + "", "");
    }

    private static LeaderboardCollection getLeaderboard(int leaderboardId, string leaderboardType, bool beers = false, int mutator = 0) {
        return getLeaderboardFromPrefix(leaderboardId + "", getLeaderboardPrefix(leaderboardType, beers, mutator));
    }

    private static LeaderboardCollection getLeaderboard(ulong leaderboardId, string leaderboardType, bool beers = false, int mutator = 0) {
        return getLeaderboardFromPrefix(leaderboardId + "", getLeaderboardPrefix(leaderboardType, beers, mutator));
    }

    protected static LeaderboardCollection getLeaderboardFromPrefix(string leaderboardId, string prefix) {
        string id = prefix;
        if (!prefix.StartsWith(LeaderboardsBackend.LEADERBOARD_TYPE_WORKSHOP)) {
            id += leaderboardId;
        }
        LeaderboardCollection collection = null;
        // The first lookup for a key creates and caches a filled collection, so callers never get
        // null and later lookups with that key share it.
        if (!leaderboardCollections.ContainsKey(id)) {
            collection = new LeaderboardCollection();
            initCollection(collection);
            leaderboardCollections[id] = collection;
        }else  {
            collection = leaderboardCollections[id];
        }

        return collection;
    }

    /// <summary>
    /// Builds the key the same way leaderboardForLevel does, so downloaded scores land in the
    /// collection that getter returns.
    /// </summary>
    public static void refreshLevel(int level, int mutator) {
        string prefix = LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL;
        if(mutator != 0) {
            prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL, false, mutator);
        }
        refresh(level, prefix);
    }

    public static void refreshZone(int zone, bool beers, int mutator) {
        string prefix = getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_ZONE, beers, mutator);

        refresh(zone, prefix);
    }

    public static void refreshGame(bool beers, int mutator) {
        string prefix = getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_GAME, beers, mutator);

        refresh(0, prefix);
    }

    public static void refreshEndless() {
        string prefix = getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_ENDLESS, false, 0);

        refresh(0, prefix);
    }

    /// <summary>
    /// level and rev only go into the Steam request; the timestamps go on the single shared
    /// workshop collection.
    /// </summary>
    public static void refreshWorkshopLevel(ulong level, ulong rev) {
        LeaderboardCollection leaderboards = leaderboardForWorkshopLevel();
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS].requestTimestamp = Time.time;
        if (SteamManager.Initialized) {
            LeaderboardsSteamBackend.downloadScoreWorkshop(level, rev, LeaderboardsBackend.LEADERBOARD_TYPE_WORKSHOP);
        }
    }

	/// <summary>
	/// The daily id travels as the prefix with id 0; the Daily type tells processDownloadRequests
	/// to rebuild the key from the prefix alone.
	/// </summary>
	public static void refreshDailyLevel(string id) {
        LeaderboardCollection leaderboards = leaderboardForDailyLevel(id);
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS].requestTimestamp = Time.time;
        if (SteamManager.Initialized) {
			LeaderboardsSteamBackend.downloadScore(0, id, LeaderboardType.Daily);
        }
    }

	public static void refreshDailyLevel() {
		refreshDailyLevel(DailyLevel.getCurrentDayOffsetLevel().leaderboardId);
	}

    /// <summary>
    /// All three requestTimestamps are stamped even without Steam, while responseTimestamp changes
    /// only when a download is applied.
    /// </summary>
    private static void refresh(int leaderboardId, string leaderboardPrefix) {
        LeaderboardCollection leaderboards = getLeaderboard(leaderboardId, leaderboardPrefix);
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_GLOBAL_AROUND].requestTimestamp = Time.time;
        leaderboards.leaderboards[LeaderboardsBackend.LEADERBOARDS_TYPE_FRIENDS].requestTimestamp = Time.time;
        // The int id is cast to ulong here, and processDownloadRequests later rebuilds the key
        // from that id's ToString() and this prefix.
        if (SteamManager.Initialized) {
			LeaderboardsSteamBackend.downloadScore((ulong)leaderboardId, leaderboardPrefix, LeaderboardType.Regular);
        }
    }

    public static void downloadReplay(Score score) {
        if (SteamManager.Initialized) {
            LeaderboardsSteamBackend.downloadScoreReplay(score);
        }
    }

    /// <summary>
    /// Uses the same key building as leaderboardForLevel and passes data and replay on unchanged;
    /// the Steam backend drops non-endless scores under 600 ms.
    /// </summary>
    public static void submitLevelScore(int level, string name, int scoreMilliseconds, int mutator, byte[] data, byte[] replay) {
        Debug.Log("sending!");

        string prefix = LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL;
        if (mutator != 0) {
            prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_LEVEL, false, mutator);
        }
        submitScore(level, prefix, name, scoreMilliseconds, data, replay);
    }

    public static void submitZoneScore(int zone, bool beers, int mutator, bool hardcore, string name, int scoreMilliseconds) {
        string prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_ZONE, beers, mutator);

        // Hardcore runs attach a fixed four-byte data payload, other runs none; zone and game
        // scores never carry a replay.
        submitScore(zone, prefix, name, scoreMilliseconds, hardcore ? new byte[] { (byte)66, (byte)66, (byte)66, (byte)66 } : null, null);
    }

    public static void submitGameScore(bool beers, int mutator, bool hardcore, string name, int scoreMilliseconds) {
        string prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_GAME, beers, mutator);

		submitScore(0, prefix, name, scoreMilliseconds, hardcore ? new byte[]{(byte)66, (byte)66, (byte)66, (byte)66} : null, null);
    }

    public static void submitEndlessScore(string name, int scoreMilliseconds) {
        string prefix = LeaderboardsBackend.getLeaderboardPrefix(LeaderboardsBackend.LEADERBOARD_TYPE_ENDLESS, false, 0);

        submitScore(0, prefix, name, scoreMilliseconds, null, null);
    }

    /// <summary>
    /// Workshop uploads bypass submitScore and the 600 ms minimum check in uploadScore.
    /// </summary>
    public static void submitWorkshopLevelScore(ulong levelId, ulong levelRevision, string name, int scoreMilliseconds, byte[] data, byte[] replay) {
        if (SteamManager.Initialized) {
            LeaderboardsSteamBackend.uploadScoreWorkshop(levelId, levelRevision, LeaderboardsBackend.LEADERBOARD_TYPE_WORKSHOP, scoreMilliseconds, data, replay);
        }
    }

	/// <summary>
	/// Daily scores go to the current day's leaderboardId, passed as the prefix with id 0.
	/// </summary>
	public static void submitDailyLevelScore(int scoreMilliseconds, byte[] data, byte[] replay) {
		if (SteamManager.Initialized) {
			LeaderboardsSteamBackend.uploadScore(0, DailyLevel.getCurrentDayOffsetLevel().leaderboardId, scoreMilliseconds, data, replay, LeaderboardType.Daily);
		}
	}

	private static void submitScore(int leaderboardId, string leaderboardPrefix, string name, int scoreMilliseconds, byte[] data, byte[] replay) {
        if (SteamManager.Initialized) {
			LeaderboardsSteamBackend.uploadScore((ulong)leaderboardId, leaderboardPrefix, scoreMilliseconds, data, replay, LeaderboardType.Regular);
        }
    }

    /// <summary>
    /// Mutators 1 to 6 each map to a suffix; 0 and any other value give an empty string and
    /// therefore the unmutated board.
    /// </summary>
    private static string getMutatorPrefix(int mutator) {
        string prefix = string.Empty;
        if (mutator == 1) {
            prefix = "-teleport";
        } else if (mutator == 2) {
            prefix = "-gravity";
        } else if (mutator == 3) {
            prefix = "-spawn";
        } else if (mutator == 4) {
            prefix = "-roar";
        } else if (mutator == 5) {
            prefix = "-rocket";
        } else if(mutator == 6) {
            prefix = "-acrobatics";
        }
        return prefix;
    }

    /// <summary>
    /// The beers suffix comes before the mutator suffix, so ("game", true, 5) gives
    /// "game-beers-rocket"; with the defaults the prefix comes back unchanged.
    /// </summary>
    private static string getLeaderboardPrefix(string prefix, bool beers = false, int mutator = 0) {
        string leaderboardString = prefix;
        if (beers) {
            leaderboardString += "-beers";
        }
        leaderboardString += getMutatorPrefix(mutator);
        return leaderboardString;
    }

    public static void flushData() {
    }

    /// <summary>
    /// Must be called repeatedly for queued uploads and downloads to progress; without Steam it
    /// does nothing.
    /// </summary>
    public static void updateGeneric() {
        if (SteamManager.Initialized) {
            LeaderboardsSteamBackend.update();
        }
    }
}
