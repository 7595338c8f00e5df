/*
 * Publishes the player's current activity to Discord and Steam rich presence through a singleton
 * object that is created on first use and kept across scene loads. Awake tries to start the
 * Discord client and falls back to Steam alone if that throws; Steam is always marked in use. Each
 * setter rebuilds the Discord activity and sends it, then sets Steam keys whose steam_display
 * value picks a localized display token. Update pumps Discord callbacks every frame, and OnDestroy
 * disposes the client.
 */
using System;
using Steamworks;
using UnityEngine;


public class SeumRichPresence : MonoBehaviour {
    private static long CLIENT_ID = 0L;

    private static SeumRichPresence instance;
    /// <summary>
    /// The hosting GameObject is created on the first call, and DontDestroyOnLoad keeps it and its
    /// Discord client alive through scene changes.
    /// </summary>
    public static SeumRichPresence getInstance() {
        if (instance == null) {
            instance = new GameObject("Rich Presence").AddComponent<SeumRichPresence>();
            DontDestroyOnLoad(instance.gameObject);
        }

        return instance;
    }

    private static bool usingDiscord = false;
    private static bool usingSteam = false;

    private Discord.Discord discord;
    private Discord.Activity currentActivity;

    void Awake() {
        try {
            // NoRequireDiscord asks the SDK not to require a running Discord client; any exception
            // during creation leaves Discord off.
            discord = new Discord.Discord(CLIENT_ID, (UInt64)Discord.CreateFlags.NoRequireDiscord);
            usingDiscord = true;
        } catch (Exception) {
            usingDiscord = false;
        }
        usingSteam = true;

        Debug.Log($"Initing Seum Rich Presence: (Discord, {usingDiscord}) (Steam, {usingSteam})");
    }

    public void setRichPressenceInGame(int levelIndex) {
        if(usingDiscord) {
            discord.GetActivityManager();
            bool isLevelSelector = LevelSelector.isLevelSelector(levelIndex);
            // Level selector indexes show a fixed text; other indexes show the level's name from
            // LevelMetadata.
            string description = isLevelSelector ? "Chilling in hell" : LevelMetadata.levels[levelIndex].name;

            // The start time is now, so Discord shows the time elapsed since this level was
            // entered.
            currentActivity = new Discord.Activity {
                Timestamps = {
                    Start = DateTimeOffset.Now.ToUnixTimeSeconds(),
                },
                State = description,
                ApplicationId = CLIENT_ID,
                Assets = {
                    LargeImage = "icon"
                }
            };
            // The activity built above is sent from setRichPressenceIncreaseRun, which also fills
            // Details and the Steam count: 0 for the selector, 1 for a level.
            setRichPressenceIncreaseRun(isLevelSelector ? 0 : 1);
        }
        if(usingSteam) {
            if (LevelSelector.isLevelSelector(levelIndex)) {
                SteamFriends.SetRichPresence("steam_display", "#LevelSelector");
            } else {
                // Steam's "#Level" display token gets the level name and run count through the
                // "level" and "count" keys.
                SteamFriends.SetRichPresence("level", LevelMetadata.levels[levelIndex].name);
                SteamFriends.SetRichPresence("count", "1");
                SteamFriends.SetRichPresence("steam_display", "#Level");
            }
        }
    }

    public void setRichPressenceCustomLevel(String name) {

        if (usingDiscord) {
            var activityManager = discord.GetActivityManager();

            currentActivity = new Discord.Activity {
                Timestamps = {
                    Start = DateTimeOffset.Now.ToUnixTimeSeconds(),
                },
                State = name,
                ApplicationId = CLIENT_ID,
                Assets = {
                    LargeImage = "icon"
                }
            };
            // The update result is ignored.
            activityManager.UpdateActivity(currentActivity, (res) => {

            });
        }
        if (usingSteam) {
            SteamFriends.SetRichPresence("level", name);
            SteamFriends.SetRichPresence("count", "1");
            SteamFriends.SetRichPresence("steam_display", "#Level");
        }
    }

    public void setRichPressenceLevelEditor() {
        if (usingDiscord) {
            var activityManager = discord.GetActivityManager();

            currentActivity = new Discord.Activity {
                Timestamps = {
                    Start = DateTimeOffset.Now.ToUnixTimeSeconds(),
                },
                State = "Creating new level",
                ApplicationId = CLIENT_ID,
                Assets = {
                    LargeImage = "icon"
                }
            };
            activityManager.UpdateActivity(currentActivity, (res) => {

            });
        }
        if (usingSteam) {
            SteamFriends.SetRichPresence("steam_display", "#LevelEditor");
        }
    }

    /// <summary>
    /// Changes the current activity in place, so its timestamp and state are kept; run 3 gives
    /// Details "3. Run", and 0 clears Details.
    /// </summary>
    public void setRichPressenceIncreaseRun(int run) {
        if(usingDiscord) {
            var activityManager = discord.GetActivityManager();
            if (run != 0) {
                currentActivity.Details = run + ". Run";
            } else {
                currentActivity.Details = null;
            }
            activityManager.UpdateActivity(currentActivity, (res) => {

            });
        }
        if (usingSteam) {
            // Steam takes the count as a string, such as "3".
            SteamFriends.SetRichPresence("count", run + "");
        }
    }

    public void setRichPressenceMenu() {
        Debug.Log("setRichPressenceMenu");
        if (usingDiscord) {
            var activityManager = discord.GetActivityManager();

            // The menu activity carries no start timestamp or application id.
            currentActivity = new Discord.Activity {
                State = "Preparing to run",
                Assets = {
                    LargeImage = "icon"
                }
            };
            activityManager.UpdateActivity(currentActivity, (res) => {

            });
        }
        if(usingSteam) {
            SteamFriends.SetRichPresence("steam_display", "#Menu");
        }
    }

    void Update() {
        if(usingDiscord) {
            // The Discord SDK delivers callbacks, including UpdateActivity results, only when
            // RunCallbacks is called, which here happens once per frame.
            discord.RunCallbacks();
        }
    }

    void OnDestroy() {
        if(usingDiscord) {
            // Disposed only when the client was created.
            discord.Dispose();
        }
    }
}
