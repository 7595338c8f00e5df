/*
 * Keeps every player account in one static, lazily loaded GameData that is read from a binary save
 * file in Unity's persistent data folder and written back by flushGameData. fetchGameData loads
 * the data once and caches it, and every lookup or creation goes through that cache. loadGameData
 * prefers the newer file, falls back to the older one, and starts empty when neither exists or
 * parsing fails; it then fills in lists absent from older saves and pads each account to 500
 * levels. Saving always targets the newer path. The watch, news and reset helpers act on the
 * static current account and mostly save right after each change.
 */
using UnityEngine;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Debug = UnityEngine.Debug;

//----------------------------------------------------------------------------

public class Accounts : MonoBehaviour
{
    /// <summary>
    /// Account that the watch, news, reset and name methods act on; it starts null, so any of them
    /// called before it is assigned throws a NullReferenceException.
    /// </summary>
    public static AccountData current = null;

    /// <summary>
    /// Cache filled by the first fetchGameData call; debugResetAccounts replaces it with an empty
    /// GameData.
    /// </summary>
    private static GameData gameData;
    /// <summary>
    /// Read only when the newer file is absent; nothing in this class writes to it, so after the
    /// first flush the newer file takes over.
    /// </summary>
    private static string saveDataPath = Application.persistentDataPath + "/SeumData-v8.sav";
    private static string saveDataPathNeo = Application.persistentDataPath + "/SeumData-v10.sav";
    /// <summary>
    /// Fallback name that useAccount looks up and the name under which tryToPickAGoodAccount
    /// creates an account.
    /// </summary>
    private const string LOCAL_ACCOUNT = "alt_id_LOCAL_ACCOUNT_";

    //------------------------------------------------------------------------
    // save stuff

    private static GameData fetchGameData()
    {
        // Loading happens at most once while the cache stays non-null; later calls return the same
        // object, so changes made through returned accounts are what flushGameData writes.
        if (gameData == null)
            gameData = loadGameData();
        return gameData;
    }

    private static GameData loadGameData()
    {
        GameData _result;
        {
            string path = "";

            // When both files exist the newer one wins and the older one is ignored.
            if (System.IO.File.Exists(saveDataPathNeo))
                path = saveDataPathNeo;
            else if (System.IO.File.Exists(saveDataPath)) path = saveDataPath;

            if (path != "")
            {
                BinaryFormatter bf = new BinaryFormatter();
                System.IO.FileStream file = System.IO.File.OpenRead(path);

                try
                {
                    // Any exception here, including a failed cast to GameData, falls into the
                    // catch and yields an empty GameData, so a damaged file's accounts are
                    // replaced on the next flush.
                    _result = (GameData)bf.Deserialize(file);
                }

                catch
                {
                    Debug.Log("NOTE(Bratenex): Error parsing the save file. Reseting it.");
                    _result = new GameData();
                }

                file.Close();
            }

            else
            {
                _result = new GameData();
            }
        }

        // Deserialization leaves optional fields absent from an older save as null instead of
        // running their initializers, so these three lists are recreated before any method calls
        // Find or Contains on them.
        foreach (AccountData data in _result.accounts)
        {
            if (data.leaderboardsToWatch == null)
                data.leaderboardsToWatch = new List<WatchLeaderboard>();
            if (data.dailyLevelsToWatch == null)
                data.dailyLevelsToWatch = new List<WatchDaily>();
            if (data.remoteConfigViewedNews == null)
                data.remoteConfigViewedNews = new List<int>();

            // Guarantees at least 500 LevelData entries per account; for example, a saved list of
            // 320 gets 180 default entries appended, while a longer list is left as is.
            if (data.levels.Count < 500)
            {
                int _diff = 500 - data.levels.Count;

                for (int i = 0; i < _diff; ++i)
                    data.levels.Add(new LevelData());
            }
        }

        return _result;
    }

    public static void flushGameData()
    {
        try
        {
            using (System.IO.FileStream _file = System.IO.File.OpenWrite(saveDataPathNeo))
            {
                BinaryFormatter _binary_formatter = new BinaryFormatter();
                // If nothing is cached yet, this first loads the file, so flushing before any
                // other access rewrites the loaded data.
                _binary_formatter.Serialize(_file, fetchGameData());
            }
        }

        catch
        {
            // Failures are only logged; callers get no signal that the data was not saved.
            Debug.Log("Couldn't write to save file.");
        }
    }
    //------------------------------------------------------------------------
    // account management

    public static bool accountExists(string name)
    {
        return getAccountForName(name) != null;
    }

    public static AccountData getAccountForName(string name)
    {
        GameData _game_data = fetchGameData();

        // Linear scan with exact string comparison; the first match is returned, and createAccount
        // keeps names unique.
        foreach (AccountData _data in _game_data.accounts)
        {
            if (_data.name == name)
                return _data;
        }

        return null;
    }

    public static AccountData createAccount(string name)
    {
        // A duplicate name adds nothing and returns null, so callers must handle null.
        if (accountExists(name))
        {
            Debug.Log("NOTE(Bratenex): Trying to create an account with an existing name");
            return null;
        }

        GameData _game_data = fetchGameData();

        AccountData _account_data = new AccountData();
        _account_data.name = name;

        // The new account is only added to the cached list; nothing is written until flushGameData
        // is called.
        _game_data.accounts.Add(_account_data);

        // Same 500 count that loadGameData pads to, so new and loaded accounts have the same level
        // list length.
        for (int i = 0; i < 500; ++i)
            _account_data.levels.Add(new LevelData());

        return _account_data;
    }

    // helps with the transition from old to new system
    public static AccountData useAccount(string name, string nameNeo = "")
    {
        // Lookup order is name, then nameNeo, then LOCAL_ACCOUNT; only when all three miss is an
        // account created, under nameNeo if it is non-empty, otherwise under name.
        if (accountExists(name))
        {
            return getAccountForName(name);
        }

        if (accountExists(nameNeo))
        {
            return getAccountForName(nameNeo);
        }

        if (accountExists(LOCAL_ACCOUNT))
        {
            return getAccountForName(LOCAL_ACCOUNT);
        }

        if (nameNeo != "")
        {
            return createAccount(nameNeo);
        }

        return createAccount(name);
    }

    /// <summary>
    /// Returns the first account in list order whose name is not alt_id_0. It cannot return null:
    /// an existing LOCAL_ACCOUNT entry would already have been returned by the loop, so
    /// createAccount never sees a duplicate here.
    /// </summary>
    public static AccountData tryToPickAGoodAccount()
    {
        GameData _game_data = fetchGameData();

        foreach (AccountData _data in _game_data.accounts)
        {
            if (_data.name != "alt_id_0")
            {
                return _data;
            }
        }

        return createAccount(LOCAL_ACCOUNT);
    }

    public static void debugDisplayData()
    {
        GameData _game_data = fetchGameData();

        foreach (AccountData _data in _game_data.accounts)
        {
            Debug.Log(_data.name);
        }
    }

    /// <summary>
    /// Reads the gameData field directly rather than through fetchGameData, so data must already be
    /// loaded; the replacement account keeps the name but starts with default values and is
    /// appended at the end of the list.
    /// </summary>
    public static void resetCurrentAccount()
    {
        string _name = current.name;

        gameData.accounts.Remove(current);
        current = createAccount(_name);
        flushGameData();
    }

    /// <summary>
    /// Drops every stored account, including those other than current, and saves a list holding
    /// only a fresh account under current's name.
    /// </summary>
    public static void debugResetAccounts()
    {
        string _name = current.name;

        gameData = new GameData();

        current = createAccount(_name);
        flushGameData();
    }

    public static void debugUnlockAllLevels()
    {
        // Sets both counters without saving; the values persist only if something flushes
        // afterwards.
        current.skullsNormal = 199;
        current.skullsUber = 199;
    }

    public static void resetLevelDataForWorkshopLevel(WorkshopLevelData wl)
    {
        // Replaces the workshop level's stats with defaults without saving.
        wl.levelData = new LevelData();
    }

    public static string getPlayerName()
    {
        return current.name;
    }

    //----------------------

    public static int POWERUP_PICKED_GRAVITY = 1;
    /// <summary>
    /// Each powerup has its own bit, so a set of picked powerups fits in one int;
    /// POWERUP_PICKED_ALL is 1|2|4|8 = 15.
    /// </summary>
    public static int POWERUP_PICKED_TELEPORT = 1 << 1;
    public static int POWERUP_PICKED_SPLIT = 1 << 2;
    public static int POWERUP_PICKED_SPAWN = 1 << 3;
    public static int POWERUP_PICKED_ALL = POWERUP_PICKED_GRAVITY | POWERUP_PICKED_TELEPORT | POWERUP_PICKED_SPLIT | POWERUP_PICKED_SPAWN;

    public static int KILLED_BY_SAW = 1;
    public static int KILLED_BY_AXE = 1 << 1;
    public static int KILLED_BY_SPIKES = 1 << 2;
    public static int KILLED_BY_MOVING_SPIKES = 1 << 3;
    public static int KILLED_BY_LAVA = 1 << 4;
    public static int KILLED_BY_DART = 1 << 5;
    public static int KILLED_BY_OWN_FIREBALL = 1 << 6;
    public static int KILLED_BY_SQUASH = 1 << 7;
    public static int KILLED_BY_MINE = 1 << 8;
    /// <summary>
    /// 511 is binary 111111111, the OR of the nine flags above from 1 &lt;&lt; 0 to 1 &lt;&lt; 8.
    /// </summary>
    public static int KILLED_BY_ALL = 511;

    public static bool needsPlaceForLevelToWatch(int levelId, int mutator)
    {
        // True only when a watch entry exists for this level and mutator and still has the place
        // -1 that addNewLevelToWatch uses by default.
        WatchLeaderboard data = current.leaderboardsToWatch.Find(x => x.levelId == levelId && x.mutator == mutator);
        return data != null && data.playerPlace == -1;
    }

    public static void addNewLevelToWatch(int levelId, int mutator, int playerPlace = -1)
    {
        Debug.Log("addNewLevelToWatch " + levelId.ToString() + " " + mutator.ToString() + " " + playerPlace.ToString());
        // At most one entry per levelId and mutator pair: a match has its place overwritten,
        // otherwise a new entry is appended; both paths save.
        WatchLeaderboard data = current.leaderboardsToWatch.Find(x => x.levelId == levelId && x.mutator == mutator);
        if (data != null)
        {
            data.playerPlace = playerPlace;
        }
        else
        {
            WatchLeaderboard newData = new WatchLeaderboard() { levelId = levelId, mutator = mutator, playerPlace = playerPlace };
            current.leaderboardsToWatch.Add(newData);
        }

        flushGameData();
    }

    public static void removeLevelToWatch(WatchLeaderboard data)
    {
        current.leaderboardsToWatch.Remove(data);
        flushGameData();
    }

    public static void removeAllLevelsToWatch(List<WatchLeaderboard> toRemove)
    {
        // Contains compares by reference here, since WatchLeaderboard does not override Equals, so
        // toRemove must hold the same objects taken from this list.
        current.leaderboardsToWatch.RemoveAll(x => toRemove.Contains(x));
        flushGameData();
    }

    public static void addNewDailyLevelToWatch(string leaderboard, System.DateTime date)
    {
        // Entries are keyed by leaderboard name alone; a second call for the same leaderboard with
        // another date is ignored and nothing is saved.
        bool alreadyWatching = current.dailyLevelsToWatch.Find(x => x.leaderboard == leaderboard) != null;
        if (alreadyWatching)
        {
            return;
        }

        // The DateTimeOffset constructor treats a Local or Unspecified date as local time, and the
        // value is stored as Unix seconds.
        WatchDaily newData = new WatchDaily() { dateTime = new System.DateTimeOffset(date).ToUnixTimeSeconds(), leaderboard = leaderboard };
        current.dailyLevelsToWatch.Add(newData);
        flushGameData();
    }

    public static void removeDailyLevelToWatch(WatchDaily watchDaily)
    {
        current.dailyLevelsToWatch.Remove(watchDaily);
        flushGameData();
    }

    public static bool hasSeenNews(int id)
    {
        return current.remoteConfigViewedNews.Contains(id);
    }

    public static void seeNews(int id)
    {
        // Saves only when the id is new, so repeated calls do not rewrite the file.
        if (!current.remoteConfigViewedNews.Contains(id))
        {
            current.remoteConfigViewedNews.Add(id);
            flushGameData();
        }
    }

    //---------------
}

[System.Serializable]
public class GameData
{
    public List<AccountData> accounts = new List<AccountData>();
}

[System.Serializable]
public class AccountData
{
    public string name = "";

    public int skullsNormal = 0;
    public int skullsUber = 0;

    public int taunts = 0;
    public int lastLevel = 0;

    /// <summary>
    /// OptionalField lets saves written without this field still deserialize; the field then gets
    /// its type's default value rather than the initializer.
    /// </summary>
    [OptionalField]
    public int introData = 0x0;

    [OptionalField]
    public bool bigFrameDropDetected = false;

    //------

    public List<LevelData> levels = new List<LevelData>();

    //----------------

    [OptionalField]
    public int fireballsShotCount = 0;

    [OptionalField]
    public int jumpCount = 0;

    [OptionalField]
    public int powerupsPickedUp = 0;

    [OptionalField]
    public int killedBy = 0;

    [OptionalField]
    public ulong playTime = 0;

    [OptionalField]
    public bool playedDLC1Soundtrack = false;

    [OptionalField]
    public bool playedDLC1Intro = false;

    [OptionalField]
    public bool playedDLC2Soundtrack = false;

    [OptionalField]
    public bool playedDLC2Intro = false;

    [OptionalField]
    public int timesPlayed = 0;

    //--------------------------

    public List<byte> oneLinersPerAccount = new List<byte>();

    /// <summary>
    /// Unlike the three lists handled in loadGameData, this list and the two dictionaries below are
    /// not recreated when an older save lacks them.
    /// </summary>
    [OptionalField]
    public List<WorkshopLevelData> workshopLevels = new List<WorkshopLevelData>();

    [OptionalField]
    public Dictionary<string, SpeedrunData> speedrunDataCollection = new Dictionary<string, SpeedrunData>();

    [OptionalField]
    public Dictionary<string, SpeedrunSubscores> speedrunSubscoresCollection = new Dictionary<string, SpeedrunSubscores>();

    [OptionalField]
    public List<WatchLeaderboard> leaderboardsToWatch = new List<WatchLeaderboard>();

    [OptionalField]
    public List<WatchDaily> dailyLevelsToWatch = new List<WatchDaily>();

    [OptionalField]
    public List<int> remoteConfigViewedNews = new List<int>();
}

[System.Serializable]
public class WatchLeaderboard
{
    /// <summary>
    /// -1 means no place recorded yet, which needsPlaceForLevelToWatch checks for.
    /// </summary>
    public int playerPlace;
    public int levelId;
    public int mutator;
}

[System.Serializable]
public class WatchDaily
{
    public string leaderboard;
    /// <summary>
    /// Unix time in seconds, set by addNewDailyLevelToWatch.
    /// </summary>
    public long dateTime;
}

[System.Serializable]
public class LevelData
{
    public int score = -1;
    public int lastScore = -1;

    public bool finished = false;
    public bool tauntFound = false;

    public bool buttFirst = false;

    public int ballerinaScore = 0;
    public int timesDied = 0;

    public int skullWonTier = -1;

    public int timesFinished = 0;

    public int timesReset = 0;

    [OptionalField]
    public int timesStarted = 0;

    [OptionalField]
    public bool peakFound = false;

    [OptionalField]
    public int tauntExtended = 0;

    [OptionalField]
    public bool secretFound = false;
}

[System.Serializable]
public class SpeedrunData
{
    public int score = -1;
    public int lastScore = -1;

    public bool finished = false;

    public int timesFinished = 0;
}

[System.Serializable]
public class SpeedrunSubscores
{
    public bool finished = false;
    public List<int> scores = new List<int>();
}

[System.Serializable]
public class WorkshopLevelData
{
    public ulong levelId;
    public ulong levelRev;
    /// <summary>
    /// resetLevelDataForWorkshopLevel replaces this with a default LevelData.
    /// </summary>
    public LevelData levelData;
}

[System.Serializable]
public class ExtensionData
{
    public string name = "";
}
