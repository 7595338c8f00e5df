/*
 * Plays a personal greeting for a fixed list of user ids. knightPlayer first checks that SeumSteam
 * is initialized and that SeumSteam.userId is listed. It then forces voice audio and subtitles on,
 * stops any current line, speaks a per-user line followed by a shared closing line, and sets a
 * flag in the current account's level data. messageToAllKnights uses the same check but speaks
 * only the shared line.
 */
using System;
using UnityEngine;

public class SeumKnights
{
    /// <summary>
    /// Each id picks its own greeting branch in knightPlayer.
    /// </summary>
    public static ulong MattyInce3131 = 76561198006485939ul;
    public static ulong chrisstar123 = 76561198113226028ul;
    public static ulong ElSpermador = 76561198085284774ul;
    public static ulong WWedeadman = 76561198009890414ul;
    public static ulong KingOreO = 76561198002594932ul;
    public static ulong Gentle = 76561198001930900ul;
    public static ulong BLK = 76561197988161968ul;
    public static ulong Maniax = 76561198131744065ul;
    public static ulong Fateless = 76561198022589899ul;

    /// <summary>
    /// The membership list that isKnight searches.
    /// </summary>
    private static ulong[] knights = new ulong[] { MattyInce3131, chrisstar123, ElSpermador, WWedeadman, KingOreO, Gentle, BLK, Maniax, Fateless };

    private static bool isKnight() {
        // Array.IndexOf returns -1 when the id is absent, so only listed ids pass.
        return Array.IndexOf(knights, SeumSteam.userId) >= 0;
    }

    private static void unmuteVoices() {
        // Overwrites the player's settings so the spoken lines are audible and subtitled: master
        // and voices unmuted, voice volume 0.75.
        GameSettings.settings.muteMaster = false;
        GameSettings.settings.muteVoices = false;
        GameSettings.settings.voicesVolume = 0.75f;
        GameSettings.settings.displaySubtitles = true;
    }

    public static void knightPlayer() {
        // Steam must be initialized before userId is read; anyone else gets only a log message.
        if (!SeumSteam.initialized || !isKnight()) {
            Debug.Log("You're not worthy.");
            return;
        }
        // Stopping first keeps the new sequence from overlapping a line already playing.
        OneLiners.stopSpeaking();
        unmuteVoices();
        Debug.Log(SeumSteam.userId);
        if(SeumSteam.userId == MattyInce3131) {
            // Each branch queues the user's own line followed by the shared closing line.
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.mattyPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        } else if (SeumSteam.userId == chrisstar123) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.chrisPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == ElSpermador) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.elSpermadorPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == WWedeadman) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.deadmanPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == KingOreO) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.kingOreoPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == Gentle) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.mrGentlePleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == BLK) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.blkPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else if (SeumSteam.userId == Maniax) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.maniaxPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }else if (SeumSteam.userId == Fateless) {
            OneLiners.speakSequence(new OneLiners.OneLiner[] {
                OneLiners.marty.fatelessPleaseKneel,
                OneLiners.marty.standNowAndJoin
            }, false);
        }
        else {
            Debug.Log("You're not worthy.");
        }
        // The flag is written and game data flushed only when the flag is still false, so repeat
        // calls skip the save.
        LevelData data = Accounts.current.levels[118];
        if (data.buttFirst == false) {
            data.buttFirst = true;
            Accounts.flushGameData();
        }
    }

    public static void messageToAllKnights() {
        // Unlike knightPlayer, a failed check returns without logging.
        if (!SeumSteam.initialized || !isKnight()) return;
        OneLiners.stopSpeaking();
        unmuteVoices();
        OneLiners.speak(OneLiners.marty.standNowAndJoin, false);
    }
}
