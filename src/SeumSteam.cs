/*
 * Connects the game to Steam stats and achievements. When the Steam manager is initialized, init,
 * called from Start, stores the persona name, Steam ID and immediate friends in static fields, and
 * it requests current stats. increaseStat and saveAchievement read and write through
 * SteamUserStats, and both do nothing if Steam is not initialized.
 * checkForPreviouslyGainedAchievements tests achievement conditions against the current account's
 * saved data, so progress made earlier is unlocked now.
 */
using System.Collections.Generic;
using Steamworks;
using UnityEngine;

public class SeumSteam : MonoBehaviour
{
	public const string STAT_FINISHES = "Finishes";

	public const string STAT_RESTARTS = "Restarts";

	public const string STAT_DEATHS = "Deaths";

	public const string STAT_TRIES = "Tries";

	public const string STAT_GLOBAL_TRIES = "GlobalTries";

	public const string ACHIEVEMENT_HUNDRED_PERCENT = "HundredPercent";

	public const string ACHIEVEMENT_FULL_GAME = "FullGame";

	public const string ACHIEVEMENT_TEN_PEAKS = "TenPeaks";

	public const string ACHIEVEMENT_FIRST_UBER = "FirstUber";

	public const string ACHIEVEMENT_MOUSE_SENSITIVITY = "MouseSensitivityMax";

	public const string ACHIEVEMENT_HAIL_SATAN = "HailSatan";

	public const string ACHIEVEMENT_BRIBENIA_FINISHED = "HelikuFinished";

	public const string ACHIEVEMENT_ENDLESS66 = "Endless66";

	public const string ACHIEVEMENT_ALL_BEERS = "AllBeers";

	public const string ACHIEVEMENT_TOP_10 = "Top10";

	public const string ACHIEVEMENT_SPEEDRUN = "Speedrun";

	public const string ACHIEVEMENT_HARDCORE_SPEEDRUNNER = "HardcoreSpeedrunner";

	public const string ACHIEVEMENT_ALL_BRIBENIA = "AllHeliku";

	public const string ACHIEVEMENT_RUN_666 = "Run666m";

	public const string ACHIEVEMENT_ALL_POWERS = "AllPowers";

	public const string ACHIEVEMENT_PLAY_6_MIN = "Play6min";

	public const string ACHIEVEMENT_PLAYTIME_66 = "Playtime66h";

	public const string ACHIEVEMENT_JUMP_666_TIMES = "Jump666times";

	public const string ACHIEVEMENT_DIE_DIFFERENTLY = "DieDifferently";

	public const string ACHIEVEMENT_BEAT_FRIEND = "BeatFriend";

	public const string ACHIEVEMENT_POKEBALL = "Pokeball";

	public const string ACHIEVEMENT_FIRE_666_TIMES = "Fire666times";

	public const string ACHIEVEMENT_FISH = "Fish";

	public const string ACHIEVEMENT_BARELINA = "Balerina";

	public const string ACHIEVEMENT_HEADBANGER = "headbanger";

	public const string ACHIEVEMENT_BUTT_FIRST = "ButtFirst";

	public const string ACHIEVEMENT_DEVILS_TIME = "DevilsTime";

	public const string ACHIEVEMENT_HELLIUM = "Hellium";

	/// <summary>
	/// This default stays in place until init replaces it with the Steam persona name.
	/// </summary>
	public static string playerName = "Direktor";

	public static bool initialized = false;

	public static ulong userId = 0uL;

	/// <summary>
	/// This is a HashSet, so calling init again adds no duplicate IDs; init never removes entries.
	/// </summary>
	public static HashSet<ulong> allFriends = new HashSet<ulong>();

	private void Start()
	{
		init();
	}

	public static void init()
	{
		if (SteamManager.Initialized)
		{
			initialized = true;
			playerName = SteamFriends.GetPersonaName();
			userId = SteamUser.GetSteamID().m_SteamID;
			// Steam's GetStat returns false until these stats arrive. Until then, increaseStat
			// leaves stats unchanged.
			SteamUserStats.RequestCurrentStats();
			for (int i = 0; i < SteamFriends.GetFriendCount(EFriendFlags.k_EFriendFlagImmediate); i++)
			{
				CSteamID friendByIndex = SteamFriends.GetFriendByIndex(i, EFriendFlags.k_EFriendFlagImmediate);
				allFriends.Add(friendByIndex.m_SteamID);
			}
		}
	}

	/// <summary>
	/// This reads the stat, adds to it and writes it back; for example, 5 with byHowMuch 2 becomes
	/// 7. No StoreStats call is made here.
	/// </summary>
	public static void increaseStat(string stat, int byHowMuch = 1)
	{
		if (SteamManager.Initialized && SteamUserStats.GetStat(stat, out int pData))
		{
			SteamUserStats.SetStat(stat, pData + byHowMuch);
		}
	}

	public static void checkForPreviouslyGainedAchievements()
	{
		// Accounts.current must be set before this is called.
		AccountData accountData = Accounts.current;
		if (accountData.skullsUber > 0)
		{
			saveAchievement(ACHIEVEMENT_FIRST_UBER);
		}
		// Counts levels with a found peak; ten or more unlock the achievement.
		int peaksFound = 0;
		for (int i = 0; i < accountData.levels.Count; i++)
		{
			if (accountData.levels[i].peakFound)
			{
				peaksFound++;
			}
		}
		if (peaksFound >= 10)
		{
			saveAchievement(ACHIEVEMENT_TEN_PEAKS);
		}
		if (LevelSelector.allBribeniaRitualsPerformed())
		{
			saveAchievement(ACHIEVEMENT_ALL_BRIBENIA);
		}
		if (accountData.fireballsShotCount >= 666)
		{
			saveAchievement(ACHIEVEMENT_FIRE_666_TIMES);
		}
		if (accountData.jumpCount >= 666)
		{
			saveAchievement(ACHIEVEMENT_JUMP_666_TIMES);
		}
		// Level 499 is read by direct index, so the list must hold at least 500 entries.
		if (accountData.levels[499].timesDied >= 66)
		{
			saveAchievement(ACHIEVEMENT_ENDLESS66);
		}
		// Here, and for killedBy below, the test is exact equality with the all-picked constant,
		// not a minimum.
		if (accountData.powerupsPickedUp == Accounts.POWERUP_PICKED_ALL)
		{
			saveAchievement(ACHIEVEMENT_ALL_POWERS);
		}
		if (accountData.killedBy == Accounts.KILLED_BY_ALL)
		{
			saveAchievement(ACHIEVEMENT_DIE_DIFFERENTLY);
		}
		// The comparison is strict, so a playTime of exactly 237600 does not unlock it.
		if (Accounts.current.playTime > 237600)
		{
			saveAchievement(ACHIEVEMENT_PLAYTIME_66);
		}
		if (LevelSelector.allBeersCollected())
		{
			saveAchievement(ACHIEVEMENT_ALL_BEERS);
		}
		if (LevelSelector.allUbersWonAndBeersCollected())
		{
			saveAchievement(ACHIEVEMENT_HUNDRED_PERCENT);
		}
	}

	/// <summary>
	/// This sets and stores the achievement only if Steam reports it as not yet achieved. Repeated
	/// calls from checkForPreviouslyGainedAchievements therefore cause one lookup each and no extra
	/// StoreStats.
	/// </summary>
	public static void saveAchievement(string achievement)
	{
		if (SteamManager.Initialized)
		{
			SteamUserStats.GetAchievement(achievement, out bool pbAchieved);
			if (!pbAchieved)
			{
				SteamUserStats.SetAchievement(achievement);
				SteamUserStats.StoreStats();
			}
		}
	}

	public static void DEBUG_ClearAchievement(string achievement)
	{
		_ = SteamManager.Initialized;
	}

	public static void DEBUG_ClearAllAchievements()
	{
		_ = SteamManager.Initialized;
	}
}
