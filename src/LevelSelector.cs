/*
 * Drives the level-selection map scene by pairing static lookup tables with an instance that runs
 * the 3D map. levelMapping holds the base game and dlcLevels holds one table per DLC, and both map
 * a zone (floor) and slot to a level id. Static queries over these tables read the current
 * account's level records to count skulls, beers and bacon and to decide what is unlocked. Start
 * picks the first zone and slot from pending signals or from the last played level. Each Update
 * then reads input, eases the camera between floors and turns it toward the selected slot, while
 * OnGUI draws the slider and panels and routes clicks into the same turn, setSelectedSlot,
 * moveZoneToIndex and playLevel paths. Leaving the scene takes two steps: playLevel or back starts
 * the transition outro and records the target, and Update loads the next scene only after
 * LevelTransition reports that the transition ended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Rewired;
using Smaa;
using Steamworks;

public partial class LevelSelector : MonoBehaviour {
    /// <summary>
    /// Camera that the map is viewed through. Start reads its height once, Update rewrites its
    /// whole position every frame, and syncCamera sets its yaw. Update also fetches its SMAA,
    /// SSAOPro and Camera components each frame, so all three must be attached.
    /// </summary>
    public GameObject selectorCamera;
    /// <summary>
    /// Switches the scene into daily mode. Start then loads level 200 instead of 118 and plays the
    /// daily soundtrack, OnGUI hands off to onGUIDaily, and turn asks DailyLevel before moving.
    /// </summary>
    public static bool selectorDaily = false;

    // -1=original levels, 0=DLC1, 1=DLC2
    public static int selectorDlc = -1;

    /// <summary>
    /// Index of the chosen mutator in the list that OnGUI shows. It is passed to every leaderboard
    /// refresh, and playLevel sets it back to 0 when the chosen level cannot use mutators.
    /// </summary>
    public static int currentLevelMutator = 0;

    /// <summary>
    /// Start time of the short camera shake shown when a locked item is chosen; -1 means no shake.
    /// lockedAnimation writes it only while it is negative, so repeated presses do not restart the
    /// shake. Update clears it after 0.25 s.
    /// </summary>
    private float tryLockedTimestamp = -1;
    /// <summary>
    /// Level waiting to load once the outro ends; -1 means none. While it is set, playLevel ignores
    /// further requests and Update pushes the camera forward.
    /// </summary>
    private int levelToGoTo = -1;
    /// <summary>
    /// Set together with the outro when leaving for the main menu. Update loads MainMenu once the
    /// transition has ended, and the flag keeps the menu button from starting a second outro.
    /// </summary>
    private bool goToMainMenuSignal = false;
    /// <summary>
    /// Time at which playLevel fired. Update moves the camera forward by 50 units per second since
    /// then, so 0.5 s after the click the camera sits 25 units ahead.
    /// </summary>
    private float levelToGoToTimestamp = 0;

    /// <summary>
    /// Starts far in the past so that the first Update sees the floor easing as already finished,
    /// unless Start resets it for the intro descent.
    /// </summary>
    private float zoneChangeTimestamp = -100;

    /// <summary>
    /// Floor the elevator last came to rest on. When it differs from zone, a move is in progress,
    /// and Update blocks map input until the easing finishes and copies zone into it.
    /// </summary>
    private int lastZone;
    /// <summary>
    /// Integer floor shown in the elevator panel while travelling. Update takes it from the eased
    /// position, so it steps through the floors in between.
    /// </summary>
    private int currentZone;

    /// <summary>
    /// Set when a floor move completes. The first-run intro in onGUINormalLevels waits 0.3 s after
    /// this before it selects slot 0.
    /// </summary>
    private float elevatorLandedTimestamp;

    /// <summary>
    /// Camera height read in Start before any Update changes it. Floor offsets are added to this
    /// base.
    /// </summary>
    private float originalCameraY;

    /// <summary>
    /// Restarted whenever the selection changes. The lock sprites use the time since then as their
    /// local clock, so their bounce starts at once on a new slot.
    /// </summary>
    private float slotChangedTimestamp;

    /// <summary>
    /// Number of slots around the ring: eleven level slots plus the elevator at index 11
    /// (SLOT_ELEVATOR). Each slot spans 360/12 = 30 degrees of camera yaw.
    /// </summary>
    private int count = 12;
    /// <summary>
    /// Every object tagged Gate, collected once in Start. adjustGateVolumes expects each to carry a
    /// Gate component with an audioSource.
    /// </summary>
    private GameObject[] gates;

        /// <summary>
        /// Handed to SeumUI.initFont at the start of every normal-levels GUI pass.
        /// </summary>
        public Font font;

        public Rect test = new Rect(0, 0, 1000, 1000);

        /// <summary>
        /// Mutator powerups with NONE first, at the same position 0 that currentLevelMutator falls
        /// back to.
        /// </summary>
        public static readonly PowerupType[] avaliableMutators = { PowerupType.NONE, 
        PowerupType.TELEPORT, 
        PowerupType.GRAVITY, 
        PowerupType.SPAWNING_PLATFORM, 
        PowerupType.ROAR, 
        PowerupType.ROCKET, 
        PowerupType.ACROBATICS };

    //main level mapping
    public static int[][] levelMapping = new int[][] 
    {
        new int[]{61, 66, 65, 68, 41 , 64, 71, 31, 122, 27 , 9},
        new int[]{73, 67, 63, 121, 42, 94, 37, 76, 10, 151, 35}, 
        new int[]{38, 6 , 24, 47, 11 , 57, 5, 69, 107, 126, 49},
        new int[]{174, 50, 103, 140, 72, 54, 79, 102, 114, 145, 25},
        new int[]{142, 150, 154, 12, 78, 30, 153, 33, 29, 113, 120},
        new int[]{74, 170, 117, 172, 162, 98, 159, 158, 173, 36, 160},
        new int[]{52, 156, 55, 132, 133, 53, 129, 43, 144, 58, 130},
        new int[]{115 , 48, 44, 23, 135, 155, 39, 116, 106, 112, 104},
        new int[]{90, 136, 137}
    };

    //bribenias defined here
    public static int[] bribeniaLevels = { 147, 148, 60, 32, 119, 128, 26, 127 };

    //bribenias linked to main levels
    public static int[] bribeniaLinkedLevels = { 129, 47, 27, 104, 63, 174, 142, 53 };

    //secret levels
    public static int[] secretLevels = { 149, 3, 4, 2, 80, 165, 181, 91, 167, 143, 111 };

    public static int dlcFirstZoneIndex = 1000;

    /// <summary>
    /// Indexed as dlcLevels[dlc][zone][slot]. Each zone row holds 11 ids in the same slot layout as
    /// levelMapping, so SLOT_BOSS and SLOT_TAUNT select the same roles here. Zone indices start
    /// again at 0 inside each DLC, and getDLCIndex returns the outer index. The base levelMapping
    /// has nine rows: the first eight have 11 slots and the last (zone 8) has only three.
    /// </summary>
    public static int[][][] dlcLevels = new [] 
    {
        new int[][]    //DLC one
        {
            //zone 0
            new int[]{88, 82, 83, 161, 101, 70, 196, 195, 34, 59, 194}, 
            //zone 1
            new int[]{45, 92, 166, 84, 134, 28, 168, 86, 89, 123, 139}, 
            //zone 2
            new int[]{87, 193, 85, 190, 175, 109, 191, 40, 157, 81, 96}
        },
        new int[][]    //DLC two
        {
            //zone 3
            new int[]{204, 230, 219, 316, 218, 206, 235, 304, 215, 234, 214}, 
            //zone 4
            new int[]{199, 217, 216, 266, 202, 203, 313, 201, 303, 279, 268}
        },
        new int[][]    //DLC three
        {
            //zone 5
	/*01*/new int[]{19, 15, 18, 16, 13, 14, 56, 178, 177, 179, 17},
            //zone 6
	/*02*/new int[]{99, 183, 180, 186, 187, 182, 146, 188, 184, 171, 189}
        }
    };

    public static List<DLC> builtinDLCs = new List<DLC>() { DLC.EPISODES };

    //array of names of particle effects for each zone
    private static string[] zoneEffectSuffix = new string[] { "Hell", "Hell", "Hell", "Witch", "Witch", "Witch", "Final", "Final", "Final" };
    /// <summary>
    /// One entry for each of the nine base-game zones, grouped in threes like zoneEffectSuffix.
    /// </summary>
    public static string[] zoneEnvironment = new string[] { "Hell1", "Hell1", "Hell1", "Hell3", "Hell3", "Hell3", "Hell4", "Hell4", "Hell4" };
    /// <summary>
    /// Holds the most recently created environment prefab. In the base-game loop of Start it is
    /// overwritten nine times, so only the deepest floor's instance stays referenced.
    /// </summary>
    private GameObject zoneEffect;

    /// <summary>
    /// set to current level on game start
    /// </summary>
    public static int zoneSignal = -1;

    /// <summary>
    /// set to current level on game start
    /// </summary>
    public static int selectedSlotSignal = -1;

    /// <summary>
    /// When not -1, Update walks the selection to this slot once the transition has ended and then
    /// clears it. Unlike selectedSlotSignal, this goes through setSelectedSlot, so footsteps play
    /// and the camera turns instead of starting there.
    /// </summary>
    public static int selectedAnimateToSlotSignal = -1;

    /// <summary>
    /// Static, so the daily entry line is spoken only once per run of the program, however often
    /// the scene is reloaded.
    /// </summary>
    private static bool dailySelectorEnteryLineSpoken = false;
    /// <summary>
    /// Target floor index, used as the row of levelMapping or of dlcLevels[selectorDlc]. It can be
    /// ahead of lastZone while the elevator travels.
    /// </summary>
    int zone;
    /// <summary>
    /// Slot in the range 0 to 11; 11 is the elevator. The camera yaw target is this value times 30
    /// degrees.
    /// </summary>
    private int selectedSlot;

    /// <summary>
    /// Each constant is written as a one-based position minus one: the boss is the 10th slot (index
    /// 9), the beer level the 11th (10), and the elevator the 12th (11), which equals count - 1.
    /// </summary>
    public const int SLOT_BOSS = 10-1;
    public const int SLOT_TAUNT = 11-1;
    public const int SLOT_ELEVATOR = 12-1;

    const int tauntsRequiredToUnlockTauntLevel = 0;
    public const int skullsRequiredToUnlockBossLevel = 0;

    /// <summary>
    /// Demo end screen click tracking. A click counts toward the run only if it lands within 0.5 s
    /// of the one before. Both fields are static because drawDemoEndScreen is static.
    /// </summary>
    private static float portalClickTimestamp = -1;
    private static int portalClickCounter = 0;

    /// <summary>
    /// Starts far in the past so that no beer animation plays until the demo-screen beer is
    /// clicked.
    /// </summary>
    static float beerAnimationTimestamp = -100;

    Gate selectedGate;

    /// <summary>
    /// Rewired player 0, fetched in Awake. Update reads every map action from it.
    /// </summary>
    Rewired.Player player;

    /// <summary>
    /// Found by name in Start. Update recomputes its position each frame from
    /// elevatorOriginalPosition plus the floor offset, so the offset never accumulates.
    /// </summary>
    GameObject elevator;
    Vector3 elevatorOriginalPosition;

    /// <summary>
    /// One frame at 40 fps; a smoothed frame time above this counts as a slow frame.
    /// </summary>
    const float tresholdToDecreaseQuality = 1 / 40f;

    public static int SECRET_LEVEL = 9;

    /// <summary>
    /// Horizontal step in pixels from slider slot i to slot i+1, with slot 0 at 88. For example,
    /// slot 2 sits at 88 + 88 + 89 = 265. There are eleven entries, one per level slot; the
    /// elevator element is drawn separately at 0.
    /// </summary>
    private static int[] sliderOffsets = { 88, 89, 88, 88, 88, 89, 88, 89, 88, 88, 88 };

    /// <summary>
    /// Three-line message for the bribenia slot this frame, or null. bribeniaLast keeps last
    /// frame's array so that a change can restart the letter reveal.
    /// </summary>
    private string[] bribenia;
    private string[] bribeniaLast;
    /// <summary>
    /// Grows by twice the frame time while a message is shown. The reveal finishes when it reaches
    /// 3, which takes 1.5 s.
    /// </summary>
    private float bribeniaMessageTime;

    /// <summary>
    /// Net count of slow frames: it goes up on each slow frame and down on each good one, never
    /// below 0.
    /// </summary>
    private int badFrameCounter = 0;

    /// <summary>
    /// Current camera yaw in degrees, eased toward selectedSlot * 30. The secret checks in enter666
    /// and getSecretBeer compare against this raw value, before the five-slot offset that
    /// syncCamera applies.
    /// </summary>
    private float cameraRotationY;

    /// <summary>
    /// Returns -1 for negative indices and for out-of-range ones, including columns past the end of
    /// a shorter row. For example, (levelMapping, 8, 9) gives -1 because row 8 has three entries.
    /// Short-circuit evaluation checks i against the outer length before array[i] is read.
    /// </summary>
    private static int safeInt2DLookup(int[][] array, int i, int j)
    {
        if (i < 0 || j < 0)
            return -1;
        return i < array.Length && j < array[i].Length ? array[i][j] : -1;
    }

    /// <summary>
    /// The table depends on the mode: speedruns use the zone from Speedrun.settings, the DLC and
    /// base cases use the zone of Game.currentLevel, and the boss id found there is compared with
    /// level. A failed lookup yields -1, which matches only when level is itself -1.
    /// </summary>
    public static bool isBossLevel(int level)
    {
        if (Game.isSpeedrun())
        {
            return safeInt2DLookup(levelMapping, Speedrun.settings.zone, SLOT_BOSS) == level;
        }
        if (selectorDlc != -1)
        {
            return safeInt2DLookup(dlcLevels[selectorDlc], zoneForLevel(Game.currentLevel), SLOT_BOSS) == level;
        }
        return safeInt2DLookup(levelMapping, zoneForLevel(Game.currentLevel), SLOT_BOSS) == level;
    }

    /// <summary>
    /// Both helpers depend on getLevelDLC turning the outer dlcLevels index into a DLC value.
    /// </summary>
    public static bool isDLC1(int level)
    {
        return getLevelDLC(level) == DLC.DRUNK_SIDE_OF_THE_MOON;
    }

    public static bool isDLC2(int level)
    {
        return getLevelDLC(level) == DLC.DRUNK_MAN_TELLS_NO_TALES;
    }

    /// <summary>
    /// Casts the outer index straight to DLC, so the enum's numeric values must follow the order of
    /// dlcLevels. A level in no DLC becomes DLC.NONE.
    /// </summary>
    public static DLC getLevelDLC(int level)
    {
        int dlc = getDLCIndex(level);
        return dlc == -1 ? DLC.NONE : (DLC) dlc;
    }

    /// <summary>
    /// Linear search through every DLC table, whatever selectorDlc is, returning the first outer
    /// index that contains the level. For example, 204 sits in the second table and gives 1.
    /// Returns -1 when the level is in no DLC.
    /// </summary>
    public static int getDLCIndex(int level)
    {
        for (int n = 0; n < dlcLevels.Length; n++)
        {
            for (int i = 0; i < dlcLevels[n].Length; i++)
            {
                for (int j = 0; j < dlcLevels[n][i].Length; j++)
                {
                    if (dlcLevels[n][i][j] == level)
                    {
                        return n;
                    }
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// return sum of uber times of all levels
    /// </summary>
    /// <returns></returns>
    public static float uberTimesOfAllLevels()
    {
        // Each uberTime is multiplied by 0.001 before it is added, so a stored 45000 adds 45.
        // Base, bribenia and secret levels always count; DLC levels count only when that DLC's
        // assets are present.
        float uberTimeAll = 0;

        for (int n = 0; n < levelMapping.Length; n++)
        {
            for (int i = 0; i < levelMapping[n].Length; i++)
            {
                uberTimeAll += LevelMetadata.levels[levelMapping[n][i]].uberTime * 0.001f;
            }
        }

        for (int n = 0; n < dlcLevels.Length; n++)
        {
            // Game.dlcAssets is indexed in the same order as dlcLevels. A null entry skips that
            // whole DLC.
            if (Game.dlcAssets[n] == null)
                continue;

            for (int i = 0; i < dlcLevels[n].Length; i++)
            {
                for (int j = 0; j < dlcLevels[n][i].Length; j++)
                {
                    uberTimeAll += LevelMetadata.levels[dlcLevels[n][i][j]].uberTime * 0.001f;
                }
            }
        }

        for (int i = 0; i < bribeniaLevels.Length; i++)
        {
            uberTimeAll += LevelMetadata.levels[bribeniaLevels[i]].uberTime * 0.001f;
        }

        for (int i = 0; i < secretLevels.Length; i++)
        {
            uberTimeAll += LevelMetadata.levels[secretLevels[i]].uberTime * 0.001f;
        }

        return uberTimeAll;
    }

    /// <summary>
    /// Assumes every row except the last has the same length as row 0: 11 * (9 - 1) + 3 = 91.
    /// </summary>
    public static int getLevelMappingCount()
    {
        return levelMapping[0].Length * (levelMapping.Length - 1) + levelMapping[levelMapping.Length - 1].Length;
    }

    /// <summary>
    /// Uses row 0's length as the stride for every zone. For example, zone 8, slot 2 gives 8 * 11 +
    /// 2 = 90.
    /// </summary>
    public static int getGlobalLevelIndex(int zone, int levelIndexInZone)
    {
        int length = levelMapping[0].Length; //zones may not be of the same length, as they are 9
        return zone * length + levelIndexInZone;
    }

    /// <summary>
    /// In DLC mode the current DLC table is searched first, then the base table, so a base-game
    /// level still resolves to its base zone. The result is a row index within whichever table
    /// matched, or -1 if neither contains the level.
    /// </summary>
    public static int zoneForLevel(int level)
    {
        if (selectorDlc != -1)
        {
            for (int zone = 0; zone < dlcLevels[selectorDlc].Length; zone++)
            {
                for (int i = 0; i < dlcLevels[selectorDlc][zone].Length; i++)
                {
                    if (dlcLevels[selectorDlc][zone][i] == level)
                    {
                        return zone;
                    }
                }
            }
        }

        for (int zone = 0; zone < levelMapping.Length; zone++)
        {
            for (int i = 0; i < levelMapping[zone].Length; i++)
            {
                if (levelMapping[zone][i] == level)
                {
                    return zone;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Searches in the same order as zoneForLevel, so for the same selectorDlc the two results
    /// refer to the same table and row. Returns -1 when the level is not found.
    /// </summary>
    public static int slotForLevel(int level)
    {
        if (selectorDlc != -1)
        {
            for (int zone = 0; zone < dlcLevels[selectorDlc].Length; zone++)
            {
                for (int i = 0; i < dlcLevels[selectorDlc][zone].Length; i++)
                {
                    if (dlcLevels[selectorDlc][zone][i] == level)
                    {
                        return i;
                    }
                }
            }
        }

        for (int zone = 0; zone < levelMapping.Length; zone++)
        {
            for (int i = 0; i < levelMapping[zone].Length; i++)
            {
                if (levelMapping[zone][i] == level)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// return count of skulls for zone with given minimum medal tier
    /// </summary>
    /// <param name="zoneIndex"></param>
    /// <param name="minTier"></param>
    /// <returns></returns>
    public static int skullsForZoneOriginal(int zoneIndex, int minTier = 1)
    {
        // Counts levels in the zone whose skullWonTier is at least minTier. A minTier of 1 counts
        // any medal and 2 counts only the higher tier, as drawCircleStats uses it. The boss and
        // beer slots are included, and zone 8 has only three levels to count.
        int skulls = 0;
        for (int i = 0; i < levelMapping[zoneIndex].Length; i++)
        {
            int level = levelMapping[zoneIndex][i];
            // skip invalid entries (eg. the unused cell at Slot 11)
            if (level == -1)
                continue;
            if (Accounts.current.levels[level].skullWonTier >= minTier)
            {
                skulls++;
            }
        }
        return skulls;
    }

    /// <summary>
    /// Picks the current DLC's row when selectorDlc is set, otherwise the base row. zoneIndex is a
    /// row index within that table.
    /// </summary>
    public static int skullsForZone(int zoneIndex, int minTier = 1)
    {
        int skulls = 0;
        if (selectorDlc != -1)
        {
            for (int i = 0; i < dlcLevels[selectorDlc][zoneIndex].Length; i++)
            {
                int level = dlcLevels[selectorDlc][zoneIndex][i];
                // skip invalid entries (eg. the unused cells)
                if (level == -1)
                    continue;
                if (Accounts.current.levels[level].skullWonTier >= minTier)
                {
                    skulls++;
                }
            }
        }
        else
        {
            skulls = skullsForZoneOriginal(zoneIndex, minTier);
        }
        return skulls;
    }

    /// <summary>
    /// Counts levels in the base zone whose beer (tauntFound) has been collected. The beer-slot
    /// unlock in playSelected and onGUINormalLevels requires 8.
    /// </summary>
    public static int tauntsForZoneOriginal(int zoneIndex)
    {
        int taunts = 0;
        for (int i = 0; i < levelMapping[zoneIndex].Length; i++)
        {
            int level = levelMapping[zoneIndex][i];
            // skip invalid entries (eg. the unused cell at Slot 11)
            if (level == -1)
                continue;
            if (Accounts.current.levels[level].tauntFound)
            {
                taunts++;
        }
        }
        return taunts;
    }

    /// <summary>
    /// Same split as skullsForZone: the current DLC's row when selectorDlc is set, otherwise the
    /// base counter.
    /// </summary>
    public static int tauntsForZone(int zoneIndex)
    {
        int taunts = 0;
        if (selectorDlc != -1)
        {
            for (int i = 0; i < dlcLevels[selectorDlc][zoneIndex].Length; i++)
            {
                int level = dlcLevels[selectorDlc][zoneIndex][i];
                // skip invalid entries (eg. the unused cell at Slot 11)
                if (level == -1)
                    continue;
                if (Accounts.current.levels[level].tauntFound)
                {
                    taunts++;
                }
            }
        }
        else
        {
            taunts = tauntsForZoneOriginal(zoneIndex);
        }
        return taunts;
    }

    /// <summary>
    /// In the base game, zone 8 (the last row) has no boss slot and gets -1, which never counts as
    /// beaten. In DLC mode the safe lookup replaces the base value. Any skullWonTier other than -1
    /// on the boss level counts as beaten.
    /// </summary>
    public static bool bossLevelBeatenInZone(int zoneIndex)
    {
        int boss = (zoneIndex < levelMapping.Length - 1) ? levelMapping[zoneIndex][SLOT_BOSS] : -1;
        if (selectorDlc != -1)
        {
            boss = safeInt2DLookup(dlcLevels[selectorDlc], zoneIndex, SLOT_BOSS);
        }
        return boss != -1 && Accounts.current.levels[boss].skullWonTier != -1;
    }

    //DLC1 has to beat boss before moving on
    public static bool canGoToNextFloor(int zoneIndex)
    {
        // In the base game every floor leads on. With any selectorDlc other than -1, the boss of
        // zoneIndex must be beaten first.
        return selectorDlc == -1 || bossLevelBeatenInZone(zoneIndex);
    }

    /// <summary>
    /// Counts linked levels whose tauntExtended has its lowest bit set, and returns true only when
    /// all eight have it.
    /// </summary>
    public static bool allBribeniaRitualsPerformed()
    {
        int notPerformed = 0;
        for (int i = 0; i < bribeniaLinkedLevels.Length; i++)
        {
            int level = bribeniaLinkedLevels[i];
            if ((Accounts.current.levels[level].tauntExtended & 1) == 1)
            {
                notPerformed++;
            }
        }
        return notPerformed == bribeniaLinkedLevels.Length;
    }

    /// <summary>
    /// Base game only: every level in all nine rows, including zone 8's three, must have its beer.
    /// Returns false at the first missing one.
    /// </summary>
    public static bool allBeersCollected()
    {
        for (int zone = 0; zone < levelMapping.Length; zone++)
        {
            for (int i = 0; i < levelMapping[zone].Length; i++)
            {
                int level = levelMapping[zone][i];
                if (!Accounts.current.levels[level].tauntFound)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same walk as allBeersCollected, but each level also needs skullWonTier of at least 2.
    /// </summary>
    public static bool allUbersWonAndBeersCollected()
    {
        for (int zone = 0; zone < levelMapping.Length; zone++)
        {
            for (int i = 0; i < levelMapping[zone].Length; i++)
            {
                int level = levelMapping[zone][i];
                if (!Accounts.current.levels[level].tauntFound || Accounts.current.levels[level].skullWonTier < 2)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Adds the beer-slot level (slot 10) of zones 0 to 7 and level 149, for at most 9. Zone 8 is
    /// skipped because its row has no slot 10. The second bonus slot on zone 8 unlocks at this same
    /// 9.
    /// </summary>
    public static int baconStripsFound()
    {
        int found = 0;
        for (int zone = 0; zone < 8; ++zone)
        {
            if (Accounts.current.levels[levelMapping[zone][SLOT_TAUNT]].tauntFound)
            {
                ++found;
            }
        }
        if (Accounts.current.levels[149].tauntFound)
        {
            ++found;
        }
        return found;
    }

    /// <summary>
    /// Runs the shared game setup and forces VSync before anything in this scene is used.
    /// </summary>
    void Awake()
    {
        Game.commonInit();

        Options.toggleForceVSync(true);

        // Fetched here so that Update, which reads input every frame, always has a player to
        // query.
        player = ReInput.players.GetPlayer(0);

        // Without a OneLiners instance, all voice-line handling here is skipped, including the
        // daily entry line.
        if (OneLiners.instance != null)
        {
            OneLiners.changeState(OneLiners.State.MAP);

            // The opening daily line plays once per run. If speaking it fails, one random line is
            // drawn instead, with an even chance of coming from either of the two daily pools.
            if (isDailyLevelSelector() && !dailySelectorEnteryLineSpoken)
            {
                if (!OneLiners.speak(OneLiners.marty.dailyStart))
                { 
                    if (UnityEngine.Random.Range(0f, 1f) < 0.5f) OneLiners.speakRandom(OneLiners.satan.daily);
                    else OneLiners.speakRandom(OneLiners.marty.daily);
                }
                dailySelectorEnteryLineSpoken = true;
            }
        }
	}

	/// <summary>
	/// Requests fresh leaderboard data for every level in the zone under the current mutator. It
	/// runs at start, after every floor change and after every mutator change. Callers must pass
	/// the current zone, because the loop bounds read the zone field while the entries read
	/// zoneIndex.
	/// </summary>
	private void refreshScoresForZone(int zoneIndex)
	{
		if (selectorDlc != -1)
		{
			for (int i = 0; i < dlcLevels[selectorDlc][zone].Length; i++)
			{
				LeaderboardsBackend.refreshLevel(dlcLevels[selectorDlc][zoneIndex][i], currentLevelMutator);
		}
		}
		else
		{
			for (int i = 0; i < levelMapping[zone].Length; i++)
			{
				LeaderboardsBackend.refreshLevel(levelMapping[zoneIndex][i], currentLevelMutator);
	}
		}
	}

    void Start () {
        // A soundtrack is started only when the menu soundtrack is not already playing, so an
        // already-running menu track is not restarted.
        if (!AudioManager.isPlayingMenuSoundtrack())
        {
            if (selectorDaily == true)
            {
                AudioManager.playDailyLevelSoundtrack();
            }
            else
            {
                AudioManager.playMenuSoundtrack();
            }
        }
        
        AudioManager.preloadSoundtracksAudioData();

        // Static flag, so the simple intro transition starts only on the first entry to this
        // scene.
        if (!DLCIntroOutro.simpleTransitionIntroStarted)
        {
            SimpleTransition.startIntro();
            DLCIntroOutro.simpleTransitionIntroStarted = true;
        }

        slotChangedTimestamp = Time.time;

        Game.activeModifiers = ModifierType.None;
        Hud.showMenu = false;

        // Starts this scene's intro transition. Update's scene loads and delayed slot moves wait
        // for LevelTransition to report that a transition has ended.
        LevelTransition.startIntro(3);

        Hud.finishInGameTimers();
        // Loads the selector's own 3D level into the scene: 200 for daily, 118 otherwise. These
        // are the two ids that isLevelSelector(int) recognises, and the Find calls further down
        // look for their clones.
        var gameScript = GetComponent<Game>();
        if (selectorDaily)
        {
            gameScript.changeLevel(200, false, false);
        }
        else
        {
            gameScript.changeLevel(118, false, false);
        }

        RenderSettings.skybox = null;

        // Read before any Update runs, because Update overwrites the camera position with this
        // value plus offsets.
        originalCameraY = selectorCamera.transform.position.y;

        //fix and play intro if it's the first time
        bool originalLevelSelector = selectorDlc == -1;
        // introData acts as a small state machine: 1 means the descent is pending, 2 means landed
        // and waiting, 3 means done. Any value below 3 restarts the intro at 1 on each entry to
        // the base selector, until onGUINormalLevels records 3.
        if (originalLevelSelector && Accounts.current.introData < 3)
        {
            Accounts.current.introData = 1;
        }

        // Records that the first DLC's selector has been opened and saves it at once.
        if (selectorDlc == 0 && !Accounts.current.playedDLC1Intro)
        {
            Accounts.current.playedDLC1Intro = true;
            Accounts.flushGameData();
        }

        //move to last played level
        if (originalLevelSelector && Accounts.current.introData == 1)
        {
            // Setting lastZone to -1 with zone 0 makes Update treat the entry as a one-floor move.
            // Over 1.2 s the camera descends from 20 units above the first floor down to it, with
            // the elevator selected. currentZone is clamped at 0 during this descent.
            lastZone = -1;
            zone = 0;
            zoneChangeTimestamp = Time.time;
            selectedSlot = SLOT_ELEVATOR;
            AudioManager.play2DSound(AudioManager.sounds2D.moveFloors[0]);
        }
        else if (selectedSlotSignal == -1 && zoneSignal == -1)
        {
            // With no pending signals, the selector resumes at the last level played, using the
            // zone and slot that level has in the current table.
            int levelDlc = getDLCIndex(Accounts.current.lastLevel);
            lastZone = zone = zoneForLevel(Accounts.current.lastLevel);
            selectedSlot = slotForLevel(Accounts.current.lastLevel);

            //target level in not in the current level map, move to first level
            if (zone == -1 || zone >= levelMapping.Length || selectorDlc != levelDlc)
            {
                // Falls back to zone 0, slot 0 when the last level is not in the current table,
                // lies beyond the base rows, or belongs to a different DLC than the selector
                // shows. For example, a DLC level seen from the base selector gives levelDlc 0
                // against selectorDlc -1 and resets here.
                selectedSlot = 0;
                lastZone = zone = 0;
            }

            if (selectedSlot == -1)
            {
                selectedSlot = 0;
            }
        }
        else
        {
            // A zone signal beyond the base rows resets to zone 0 and also forces the slot signal
            // to 0. Both signals go back to -1 once consumed, so the next entry to the scene does
            // not reuse them.
            if (zoneSignal >= 0)
            {
                if (zoneSignal >= levelMapping.Length)
                {
                    zone = 0;
                    selectedSlotSignal = 0;
                }
                else
                {
                    zone = zoneSignal;
                }
                
                zoneSignal = -1;
            }

            if (selectedSlotSignal >= 0)
            {
                // The elevator slot is kept as is. A slot past the end of the zone's row becomes
                // 0; for example, slot 5 on zone 8's three-entry row.
                if (selectedSlotSignal == SLOT_ELEVATOR)
                {
                    selectedSlot = SLOT_ELEVATOR;
                }
                else if (selectedSlotSignal >= levelMapping[zone].Length)
                {
                    selectedSlot = 0;
                }
                else
                {
                    selectedSlot = selectedSlotSignal;
                }

                selectedSlotSignal = -1;
            }
        }

        // Snaps the camera yaw straight to the chosen slot so the scene does not open with a turn.
        // Slot 11 gives 11 * 30 = 330 degrees.
        float portion = 360.0f / count;

        cameraRotationY = selectedSlot * portion;

        refreshScoresForZone(zone);

        // DLC and daily modes hide the base selector level, install their own skybox and create
        // one environment prefab each.
        if (selectorDlc == 0) //DLC1
        {
            GameObject.Find("Level_118(Clone)").SetActive(false);
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/SkyboxHell7");
            var effect = Resources.Load<GameObject>("Environment/LevelSelectorDLC1");
            zoneEffect = (GameObject) Instantiate(effect);
        }
        else if (selectorDlc == 1) //DLC2
        {
            GameObject.Find("Level_118(Clone)").SetActive(false);
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/SkyboxHell8");
            var effect = Resources.Load<GameObject>("Environment/LevelSelectorDLC2");
            zoneEffect = (GameObject)Instantiate(effect);
        }
        else if (selectorDaily)
        {
            GameObject.Find("Level_200(Clone)").SetActive(false);
            RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/SkyboxHell7");
            var effect = Resources.Load<GameObject>("Environment/LevelSelectorDaily");
            zoneEffect = (GameObject)Instantiate(effect);
        }
        else
        {
            // The base game stacks one particle environment per floor, each 20 units lower than
            // the last, so zone 8's sits at -160. This matches the 20-unit floor spacing that
            // Update uses for the camera.
            for (int i = 0; i < 9; i++) //zone extra environments
            {
                var effect = Resources.Load<GameObject>("Environment/LevelSelectParticles" + zoneEffectSuffix[i]);
                zoneEffect = (GameObject)Instantiate(effect);
                zoneEffect.transform.position += new Vector3(0, i * -20, 0);
            }
        }

        // Collected after the selector level has been loaded above, so its gates can be found.
        gates = GameObject.FindGameObjectsWithTag("Gate");

        // Applies the starting rotation and gate volumes before the first frame is drawn.
        syncCamera();

        elevator = GameObject.Find("elevator");
        // Base position that Update adds the floor offset to each frame. The elevator object must
        // exist, since Update reads it without a check.
        elevatorOriginalPosition = elevator.transform.position;
    }

    /// <summary>
    /// Sets each gate's loop volume from how directly the camera faces it. d is the dot product of
    /// the camera's forward vector and the unit direction to the gate. Gates more than 60 degrees
    /// off (d of 0.5 or less) are silent. Otherwise d^10 goes into the remap, which makes the
    /// falloff steep: d = 0.9 feeds about 0.35, while facing the gate head-on feeds 1.
    /// </summary>
    private void adjustGateVolumes()
    {
        for (int n = 0; n < gates.Length; n++)
        {
            GameObject gate = gates[n];
            Vector3 lookDirection = gate.transform.position - selectorCamera.transform.position;
            lookDirection.Normalize();
            Vector3 forward = selectorCamera.transform.forward;
            forward.Normalize();

            var dotProduct = Vector3.Dot(lookDirection, forward);

            Gate gateScript = gate.GetComponent<Gate>();

            if (dotProduct > 0.5f)
            {
                gateScript.audioSource.volume = UnityUtils.map(0, 1, 0, 0.5f, Mathf.Pow(dotProduct, 10));
            }
            else
            {
                gateScript.audioSource.volume = 0;
            }
        }
    }

    /// <summary>
    /// Sets up the UI and helper modules that OnGUI and Update draw with. Unity calls OnEnable
    /// after Awake and before Start.
    /// </summary>
    private void OnEnable()
    {
        EasterEggsPsd.init();
        DemoEndScreenPsd.init();
        HudPsd.init();
        LevelSelectorPsd.init();
        LeaderboardPsd.init();

        SeumUI.init();

        LevelTransition.init();

        GameCursor.init();

        DebugHud.init();
    }

    /// <summary>
    /// Starts the locked shake unless one is already running. Update turns the timestamp into
    /// camera movement and clears it.
    /// </summary>
    void lockedAnimation()
	{
        if (tryLockedTimestamp < 0)
        {
            tryLockedTimestamp = Time.time;
        }
    }

    /// <summary>
    /// DeltaAngle to 890, which is 170 degrees after wrapping, must lie between -5 and 15. That
    /// holds only for a yaw between 155 and 175. Slots 5 and 6 sit at 150 and 180, so the check
    /// succeeds only while the camera is mid-turn between them on zone 6.
    /// </summary>
    bool enter666()
    {
        float angleDiff = Mathf.DeltaAngle(cameraRotationY, 890);
        return zone == 6 && (selectedSlot == 5 || selectedSlot == 6) && angleDiff > -5 && angleDiff < 15;
    }

    /// <summary>
    /// The yaw must be within 12 degrees of 105, that is between 93 and 117. Slots 3 and 4 sit at
    /// 90 and 120, so this succeeds only mid-turn between them on zone 4, and only while level
    /// 118's beer is still uncollected.
    /// </summary>
    bool getSecretBeer()
    {
        float angleDiff = Mathf.DeltaAngle(cameraRotationY, 105);
        return zone == 4 && (selectedSlot == 3 || selectedSlot == 4) && angleDiff > -12 && angleDiff < 12 && Accounts.current.levels[118].tauntFound == false;
    }

    /// <summary>
    /// Reads the table without bounds checks. Callers must rule out the elevator slot and, on base
    /// zone 8, any slot above 2, as playSelected and onGUINormalLevels do before calling it.
    /// </summary>
    int currentlySelectedLevel()
    {
        return (selectorDlc != -1) ? dlcLevels[selectorDlc][zone][selectedSlot] : levelMapping[zone][selectedSlot];
    }

    /// <summary>
    /// The order of tests matters. The two mid-turn secrets are tested first, then the zone 8 bonus
    /// slots, which also keeps slots above 2 there away from currentlySelectedLevel. After that,
    /// ordinary slots 0 to 8 play at once, slot 10 needs 8 beers in the zone and slot 9 needs 8
    /// skulls. On the elevator slot, confirming moves one floor down when allowed.
    /// </summary>
    void playSelected()
    {
        if (selectedSlot != SLOT_ELEVATOR)
        {
            // Both counts are taken once at the top, using the current table's row for this zone.
            int tauntsForZoneNormal = LevelSelector.tauntsForZone(zone);
            int skullsForZoneNormal = LevelSelector.skullsForZone(zone, 1);

            if (enter666())
            {
                playLevel(91);
            }
            else if (getSecretBeer())
            {
                // Collects level 118's beer the same way as clicking the taunt object in Update,
                // and saves right away.
                Destroy(GameObject.Find("taunt"));
                OneLiners.beerPickedUp();
                Accounts.current.levels[118].tauntFound = true;
                Accounts.flushGameData();
            }
            else if (selectedSlot == 1 && zone == 8)
            {
                //Medal required to enter Bonus X first-tier mode
                if (Accounts.current.levels[90].skullWonTier > 0)
                {
                    playLevel(currentlySelectedLevel());
                }
                else
                {
                    lockedAnimation();
                }
            }
            else if (selectedSlot == 2 && zone == 8)
            {
                //Bacon required to enter Bonus X second-tier mode
                if (LevelSelector.baconStripsFound() >= 9)
                {
                    playLevel(currentlySelectedLevel());
                }
                else
                {
                    lockedAnimation();
                }
            }
            //Locked bonus levels for DLC
            else if (zone == 8 && selectedSlot > 2)
            {
                lockedAnimation();
            }
            else if (selectedSlot < 9)
            {
                playLevel(currentlySelectedLevel());
            }
            else if (selectedSlot == 10)
            {
                if (tauntsForZoneNormal >= 8)
                {
                    playLevel(currentlySelectedLevel());
                }
                else
                {
                    lockedAnimation();
                }
            }
            else if (selectedSlot == 9)
            {
                if (skullsForZoneNormal >= 8)
                {
                    playLevel(currentlySelectedLevel());
                }
                else
                {
                    lockedAnimation();
                }
            }
        }
        else
        {
            if (canGoToNextFloor(zone))
            {
                moveZoneToIndex(zone + 1);
            }
            else
            {
                lockedAnimation();
            }
        }
    }

    /// <summary>
    /// used for debugging and keys 1-9
    /// </summary>
    /// <param name="zoneIndex"></param>
    void moveFloor(int zoneIndex)
    {
        // Floor 0 is always reachable. Any other floor needs canGoToNextFloor on the floor above
        // it. The selection moves to the elevator (count - 1) first; if a move is already running,
        // moveZoneToIndex ignores the request but the slot change still applies.
        if (zoneIndex == 0 || canGoToNextFloor(zoneIndex - 1))
        {
            setSelectedSlot(count - 1);
            moveZoneToIndex(zoneIndex);
        }
    }

    /// <summary>
    /// Shared per-frame work that must run after every Update of the frame.
    /// </summary>
    void LateUpdate()
    {
        Game.commonLateUpdate();
    }

    void Update ()
    {
        // Input for SeumUI is updated first, before anything below reads it.
        SeumUI.update(true);

        if (selectorDaily)
        {
            DailyLevel.update();
        }

        // Copied from the settings every frame, so changes made elsewhere take effect in this
        // scene at once.
        AudioManager.muteSounds = AudioManager.muteSoundsUI = GameSettings.settings.muteSounds;
        AudioManager.muteVoices = GameSettings.settings.muteVoices;

        // The digit keys 1 to 9 map to floors 0 to 8 through moveFloor, which applies the same
        // unlock rule as the elevator.
        if (Input.GetKeyDown(KeyCode.Alpha1) || Input.GetKeyDown(KeyCode.Keypad1)) { moveFloor(0); }
        if (Input.GetKeyDown(KeyCode.Alpha2) || Input.GetKeyDown(KeyCode.Keypad2)) { moveFloor(1); }
        if (Input.GetKeyDown(KeyCode.Alpha3) || Input.GetKeyDown(KeyCode.Keypad3)) { moveFloor(2); }
        if (Input.GetKeyDown(KeyCode.Alpha4) || Input.GetKeyDown(KeyCode.Keypad4)) { moveFloor(3); }
        if (Input.GetKeyDown(KeyCode.Alpha5) || Input.GetKeyDown(KeyCode.Keypad5)) { moveFloor(4); }
        if (Input.GetKeyDown(KeyCode.Alpha6) || Input.GetKeyDown(KeyCode.Keypad6)) { moveFloor(5); }
        if (Input.GetKeyDown(KeyCode.Alpha7) || Input.GetKeyDown(KeyCode.Keypad7)) { moveFloor(6); }
        if (Input.GetKeyDown(KeyCode.Alpha8) || Input.GetKeyDown(KeyCode.Keypad8)) { moveFloor(7); }
        if (Input.GetKeyDown(KeyCode.Alpha9) || Input.GetKeyDown(KeyCode.Keypad9)) { moveFloor(8); }

        // RaycastAll is used so that anything in front of the taunt object does not block the
        // click. A hit on any object named taunt collects level 118's beer and saves.
        if (player.GetButtonDown(RewiredActions.Fire1))
	    {
            foreach (RaycastHit hit in Physics.RaycastAll(selectorCamera.GetComponent<Camera>().ScreenPointToRay(GameCursor.positionDeviceYRev())))
            {
                if (hit.transform.name == "taunt")
                {
                    Destroy(hit.transform.gameObject);
                    OneLiners.beerPickedUp();
                    Accounts.current.levels[118].tauntFound = true;
                    Accounts.flushGameData();
                }
            }
	    }
        
        // Runs only until the first big drop is detected and never during transitions. With 121
        // more slow frames than good ones, the quality level drops to 0, the effect prefab is
        // synced, and both the flag and the settings are saved, so this happens at most once per
        // account.
        if (Accounts.current.bigFrameDropDetected == false && !LevelTransition.inProgress())
        {
            if (Time.smoothDeltaTime > tresholdToDecreaseQuality)
            {
                if (++badFrameCounter > 120)
                {
                    //drastically reduce quality
                    Accounts.current.bigFrameDropDetected = true;
                    Accounts.flushGameData();
                    GameSettings.settings.qualityLevel = 0;
                    QualitySettings.SetQualityLevel(GameSettings.settings.qualityLevel);
                    Game.syncEffectPrefab();
                    GameSettings.flushData();
                }
            }
            else
            {
                badFrameCounter = Mathf.Max(0, badFrameCounter - 1);
            }
        }

        // use cheaper AA in low detail modes
        selectorCamera.GetComponent<SMAA>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumUltra");
        // SMAA stays on only at SeumUltra quality or above, and SSAOPro only at SeumNormal or
        // above. Both are re-checked every frame.
        selectorCamera.GetComponent<SSAOPro>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumNormal");

        GameCursor.performUpdate();

        DebugHud.performUpdate();

        LeaderboardsBackend.updateGeneric();

        // Everything after this is skipped while the window is unfocused or the debug HUD holds
        // the mouse. The audio flags, frame-drop check and leaderboard polling above still run.
        if (!Game.inFocus || DebugHud.isCapturingMouse())
        {
            return;
        }

        // A pending animated slot move waits for the transition to end, then goes through
        // setSelectedSlot so footsteps play.
        if (LevelTransition.transitionEnded() && selectedAnimateToSlotSignal != -1)
        {
            setSelectedSlot(selectedAnimateToSlotSignal);
            selectedAnimateToSlotSignal = -1;
        }

        syncCamera();

        // Saving lastLevel here is what Start's no-signal branch reads to resume at this level on
        // the next visit.
        if (LevelTransition.transitionEnded() && levelToGoTo != -1)
        {
            Game.startedFrom = selectorDaily ? StartedFrom.DAILY_LEVEL : StartedFrom.DEFAULT;

            Accounts.current.lastLevel = levelToGoTo;
            SceneManager.LoadScene("Game");
        }

        if (LevelTransition.transitionEnded() && goToMainMenuSignal)
        {
            SceneManager.LoadScene("MainMenu");
        }

        // Map movement is accepted only while no floor move is in progress.
        if (lastZone == zone)
        {
            if (player.GetButtonDown(RewiredActions.MapLeft))
            {
                turn(-1);
            }
            if (player.GetButtonDown(RewiredActions.MapRight))
            {
                turn(1);
            }

            if (selectedSlot == LevelSelector.SLOT_ELEVATOR)
            {
                // On the elevator, up and down change floors. Going down also needs
                // canGoToNextFloor, and both stay within floors 0 to 8.
                if (zone > 0 && player.GetButtonDown(RewiredActions.MapUp))
                {
                    moveZoneToIndex(zone - 1);
                }
                if (zone < 8 && player.GetButtonDown(RewiredActions.MapDown))
                {
                    if (canGoToNextFloor(zone))
                    {
                        moveZoneToIndex(zone + 1);
                    }
                }
            }
            else
            {
                if (player.GetButtonDown(RewiredActions.MapUp))
                {
                    // From a level slot, both up and down walk to the elevator, from opposite
                    // sides. For slot 3, up passes -4: (3 - 4) % 12 = -1, which setSelectedSlot
                    // wraps to 11. Down passes 8: (3 + 8) % 12 = 11.
                    turn(LevelSelector.SLOT_ELEVATOR - selectedSlot - count);
                }
                if (player.GetButtonDown(RewiredActions.MapDown))
                {
                    turn(LevelSelector.SLOT_ELEVATOR - selectedSlot);
                }
            }
        }

        // The editor and builds use different menu actions. The flag stops a second press from
        // restarting the outro.
        if (((Application.isEditor) ? player.GetButtonDown(RewiredActions.Menu) : player.GetButtonDown(RewiredActions.MenuBuild)) && goToMainMenuSignal == false)
        {
            LevelTransition.startOutro();
            goToMainMenuSignal = true;
        }

        if (player.GetButtonDown(RewiredActions.MapConfirm))
        {
            playSelected();
        }

        Vector3 cameraZoomOut = Vector3.zero;

        if (levelToGoTo != -1)
        {
            // The camera moves forward in a straight line, growing with the time since playLevel,
            // until the scene loads.
            cameraZoomOut = selectorCamera.transform.forward * (Time.time - levelToGoToTimestamp) * 50f;
        }

        Vector3 cameraShake = Vector3.zero;

        if (tryLockedTimestamp > 0)
        {
            float tryLockedTimeDiff = Time.time - tryLockedTimestamp;

            if (tryLockedTimeDiff < 0.25f)
            {
                // PingPong over 0.125 with a 0.125 divisor makes a triangle wave: 0 rising to 1
                // and back to 0 across the 0.25 s window. It pushes the camera forward by up to 3
                // units.
                float amplitude = Mathf.PingPong(tryLockedTimeDiff, 0.125f) / 0.125f;
                cameraShake = selectorCamera.transform.forward * amplitude * 3;
            }
            else
            {
                tryLockedTimestamp = -1;
            }
        }

        // Travel time is 1.2 s for one floor plus 0.4 s for each extra floor. Going from 0 to 3
        // takes 1.2 + 2 * 0.4 = 2.0 s.
        float secondsEaseAnim = 1.2f + Mathf.Max(0, (Mathf.Abs(lastZone - zone) - 1)) * 0.4f;
        float timeMovement = Time.time - zoneChangeTimestamp;

        // Truncating the eased value gives the integer floor shown while passing. Max(0, ...)
        // covers the intro descent from -1.
        currentZone = Mathf.Max(0, (int)Mathf.SmoothStep(lastZone, zone, timeMovement / secondsEaseAnim));

        // Once the time is up, lastZone catches up. That unblocks input, and the landing time is
        // stored for the intro.
        if (timeMovement >= secondsEaseAnim && lastZone != zone)
        {
            lastZone = zone;
            elevatorLandedTimestamp = Time.time;
        }

        // Floors are 20 units apart. The camera follows the SmoothStep curve, while the elevator
        // uses a position one eighth of the way toward the linear value. When no move is running,
        // lastZone equals zone and both offsets are zone * -20.
        float zoomOut = Mathf.SmoothStep(lastZone, zone, timeMovement / secondsEaseAnim) * -20;
        float zoomOutLinear = Mathf.Lerp(lastZone, zone, timeMovement / secondsEaseAnim) * -20;
        float zoomOutElevatorSws = Mathf.Lerp(zoomOut, zoomOutLinear, 0.125f);

        // In daily mode the camera stays at its original height, while the elevator still uses the
        // offset.
        if (selectorDaily)
        {
            zoomOut = 0;
        }

        elevator.transform.position = elevatorOriginalPosition + new Vector3(0, zoomOutElevatorSws, 0);

        Vector3 cameraOriginalLift = new Vector3(0, originalCameraY + zoomOut, 0);

        // X and Z come only from the zoom and the shake, so the camera always sits above the world
        // origin horizontally.
        selectorCamera.transform.position = cameraZoomOut + cameraShake + cameraOriginalLift;
    }

    void syncCamera()
    {
        // The yaw turns toward the slot at 200 degrees per second, so one 30-degree step takes
        // 0.15 s. The rotation subtracts five slots (150 degrees), so slot 5 faces yaw 0.
        float portion = 360.0f / count;
        var newAngle = selectedSlot * portion;
        cameraRotationY = Mathf.MoveTowardsAngle(cameraRotationY, newAngle, Time.deltaTime * 200.0f);
        selectorCamera.transform.rotation = Quaternion.Euler(0, cameraRotationY - portion * 5, 0);

        adjustGateVolumes();
    }

    /// <summary>
    /// In daily mode, DailyLevel is asked with the direction negated, and the slot moves only if it
    /// agrees. C#'s % keeps the sign, so 0 + -1 gives -1, which setSelectedSlot then wraps to 11.
    /// </summary>
    void turn(int direction)
    {
        if (selectorDaily)
        {
            if (DailyLevel.canMove(-direction))
            {
                DailyLevel.move(-direction);
                setSelectedSlot((selectedSlot + direction) % count);
            }
        }
        else
        {
            setSelectedSlot((selectedSlot + direction) % count);
        }
    }

    /// <summary>
    /// lookback is <0,N>
    /// loopforb is <0,N>
    /// </summary>
    int portalDistance(int currentSlot, int targetSlot, int count)
    {
        // Returns the length of the shorter way round the ring. For current 1, target 10 and count
        // 12: the back distance is 9 and the forward distance is 12 - 10 + 1 = 3, so the result is
        // 3.
        int loopback;
        int loopforward;

        if (currentSlot > targetSlot)
        {
            loopback = count - currentSlot + targetSlot;
            loopforward = currentSlot - targetSlot;
        }
        else
        {
            loopback = targetSlot - currentSlot;
            loopforward = count - targetSlot + currentSlot;
        }

        return Mathf.Abs((loopforward < loopback) ? (loopforward * -1) : (loopback));
    }

    void setSelectedSlot(int slot)
    {
        // Choosing the slot that is already selected does nothing, so no footstep plays and the
        // jump clock does not restart.
        if (selectedSlot == slot) { return; }

        // The distance is taken before a negative slot is wrapped. From 0 to -1 it still comes out
        // as 1, so a one-step turn plays the normal footstep, and turns of more than three slots
        // play the loud one.
        if (portalDistance(selectedSlot, slot, count) > 3)
        {
            AudioManager.playRandom2DSound(AudioManager.sounds2D.footstepsLoud);
        }
        else
        {
            AudioManager.playRandom2DSound(AudioManager.sounds2D.footstep);
        }

        // turn and the up-from-slot walk can pass -1 to -11; adding count brings them into 0 to
        // 11.
        if (slot < 0)
        {
            slot += count;
        }

        selectedSlot = slot;
        slotChangedTimestamp = Time.time;
    }

    /// <summary>
    /// Ignored while a move is in progress, so floor requests cannot pile up. The floor-move sound
    /// is indexed by distance minus one, so moveFloors needs an entry for every jump length that
    /// can occur. The going-down line plays only for a downward move onto a reachable floor on
    /// which no level has been started yet.
    /// </summary>
    void moveZoneToIndex(int index)
    {
        if (lastZone == zone)
        {
            zone = index;
            zoneChangeTimestamp = Time.time;

            refreshScoresForZone(zone);

            int diff = Mathf.Abs(lastZone - zone);
            if (diff >= 1)
            {
                AudioManager.play2DSound(AudioManager.sounds2D.moveFloors[diff - 1]);
            }

            bool canGoToNextFloor = zone == 0 || LevelSelector.canGoToNextFloor(zone - 1);

            int playData = 0;
            for (int i = 0; i < levelMapping[zone].Length; i++)
            {
                LevelData level = Accounts.current.levels[levelMapping[zone][i]];
                playData += level.timesStarted;
            }

            if (canGoToNextFloor && playData == 0 && zone > lastZone)
            {
                OneLiners.mapGoingDown(zone);
            }
        }
    }

    /// <summary>
    /// Accepts only the first request per scene. The mutator goes back to 0 if the level does not
    /// allow mutators. The outro starts here and Update loads the Game scene once it has ended.
    /// </summary>
    void playLevel(int level)
    {
        if (levelToGoTo == -1)
        {
            if (!LevelSelector.canUseMutatorsOnLevel(level))
            {
                currentLevelMutator = 0;
            }

            LevelTransition.startOutro();
            levelToGoTo = level;
            levelToGoToTimestamp = Time.time;
        }
    }

    public static void drawDemoEndScreen()
	{
        // Static, so it can be called from outside a running selector. Each group of drawing calls
        // is made under its own anchor matrix and restores the matrix afterwards.
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
        DemoEndScreenPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleRight);
        DemoEndScreenPsd.draw_backgroundPortal(0f, 0f, 1f, 1f, 1f, 1f);

        // when over 0.5 seconds have passed since last portal push, reset push counter
        if (Time.unscaledTime - portalClickTimestamp > 0.5f)
        {
            portalClickCounter = 0;
        }

        // The portal's alpha is 0 right after a click and recovers to 1 over 0.25 s. On the sixth
        // quick click in a row, level 9 is loaded into the Game scene.
        if (DemoEndScreenPsd.button_portalClick(0f, 0f, 1 - Mathf.Clamp01((Time.unscaledTime - portalClickTimestamp) * 4f), 1f, 1f, 1f))
        {
            portalClickTimestamp = Time.unscaledTime;

            if (++portalClickCounter >= 6)
            {
                Game.startedFrom = StartedFrom.DEFAULT;

                Accounts.current.lastLevel = 9;
                SceneManager.LoadScene("Game");
            }
        }
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomRight);
        DemoEndScreenPsd.draw_pine(0f, 0f, 1f, 1f, 1f, 1f);
        DemoEndScreenPsd.draw_headup(0f, 0f, 1f, 1f, 1f, 1f);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
        DemoEndScreenPsd.draw_seumLogo(0f, 0f, 1f, 1f, 1f, 1f);
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);
        DemoEndScreenPsd.draw_title(0f, 0f, 1f, 1f, 1f, 1f);
        SeumUI.unstashMatrix();

        LevelSelector.drawCircleStats(0, -250);

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        DemoEndScreenPsd.draw_middle(0f, 0f, 1f, 1f, 1f, 1f);

        // Level 118's record supplies the beer shown on the demo screen. Clicking the beer button
        // marks it found, saves, and starts a one-second animation.
        var levelData = Accounts.current.levels[118];

        if (!levelData.tauntFound)
        {
            if (DemoEndScreenPsd.button_taunt(0f, 0f, 1f, 1f, 1f, 1f))
            {
                levelData.tauntFound = true;
                beerAnimationTimestamp = Time.unscaledTime;

                Accounts.flushGameData();
            }
        }
        else if (Time.unscaledTime - beerAnimationTimestamp < 1)
        {
            // PingPong(dt * 2, 1) takes alpha from 1 down to 0 and back to 1 across the first
            // second after the click.
            DemoEndScreenPsd.draw_taunt(0f, 0f, 1 - Mathf.PingPong((Time.unscaledTime - beerAnimationTimestamp) * 2, 1), 1f, 1f, 1f);
        }
        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// Replaces a character with a random one drawn from the same word, from index up to the next
    /// space; Range's upper bound is exclusive. Spaces stay in place, so word lengths remain
    /// readable while the text is scrambled. For "abc de" at index 1, the result is 'b' or 'c'.
    /// </summary>
    char getRandomLetter(string line, int index)
    {
        if (line[index] == ' ')
        {
            return ' ';
        }

        int next = line.IndexOf(" ", index);

        if (next == -1)
        {
            next = line.Length;
        }
        return line[UnityEngine.Random.Range(index, next)];
    }

    /// <summary>
    /// The hover text for this frame and last frame's copy. A change between them starts the
    /// caption sliding in or out.
    /// </summary>
    string hoverMessage = "";
    string lastHoverMessage = "";
    float showLevelPlayHintTimestamp = -1;
    float showLevelPlayHintWithdrawTimestamp = -1;

    /// <summary>
    /// A newly non-empty message slides the caption down from -60 to 0 over 1/6 s, with
    /// additionalOffset 0. A message that becomes empty slides it back from 0 to -60 over 1/8 s.
    /// Only the timestamp of the current direction is kept.
    /// </summary>
    void drawHoverMessage(int additionalOffset = 0)
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);

        float offset = -60;

        if (lastHoverMessage != hoverMessage)
        {
            lastHoverMessage = hoverMessage;

            if (hoverMessage == "")
            {
                showLevelPlayHintTimestamp = -1;

                if (showLevelPlayHintWithdrawTimestamp < 0)
                {
                    showLevelPlayHintWithdrawTimestamp = Time.time;
                }
            }
            else
            {
                if (showLevelPlayHintTimestamp < 0)
                {
                    showLevelPlayHintTimestamp = Time.time;
                }

                showLevelPlayHintWithdrawTimestamp = -1;
            }
        }

        if (showLevelPlayHintTimestamp > 0)
        {
            offset = -60 + additionalOffset + (60 + additionalOffset) * Mathf.Clamp01((Time.time - showLevelPlayHintTimestamp) * 6);
        }
        else if (showLevelPlayHintWithdrawTimestamp > 0)
        {
            offset = -60 + (60 + additionalOffset) * (1 - Mathf.Clamp01((Time.time - showLevelPlayHintWithdrawTimestamp) * 8f));
        }

        LevelSelectorPsd.draw_playLevelCaption(0f, offset, 1f, 1f, 1f, 1f);

        int fontSize = 22;
        // Russian text uses a font two points smaller, before SeumUI.fontSize fits it to the rect.
        if (GameSettings.isRussianLanguage())
        {
            fontSize -= 2;
        }

        SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.playLevelCaption_rect, 0, offset), hoverMessage, SeumUI.fontSize(hoverMessage, fontSize, 44), TextAnchor.MiddleCenter, "#debd95");

        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// Animates only during whole seconds divisible by everyXSeconds (0, 3, 6 and so on with the
    /// default). In such a second the sprite bounces twice by up to 10 units and swells to 1.125 at
    /// the half-second. The clock is the time since the slot changed, so a bounce starts at once.
    /// </summary>
    void drawJumpingSprite(Texture texture, Rect rect, float localTime, int everyXSeconds = 3)
    {
        float jump = 0;
        float scale = 1;

        if ((int)localTime % everyXSeconds == 0)
        {
            float currentSecond = localTime - (int)localTime;
            jump = Mathf.Sin(currentSecond * Mathf.PI * 2 * 2);
            scale = 1 + Mathf.Sin(currentSecond * Mathf.PI) * 0.125f;
        }

        Hud.draw(texture, rect, jump * 10, scale, scale, rect.width * 0.5f, rect.height * 0.5f, 1, 1, 1, 1);
    }

    /// <summary>
    /// Same timing as drawJumpingSprite, but draws a region of an atlas.
    /// </summary>
    void drawAtlasJumpingSprite(Texture atlas, Rect uv, Rect rect, float localTime, int everyXSeconds = 3)
    {
        float jump = 0;
        float scale = 1;

        if ((int)localTime % everyXSeconds == 0)
        {
            float currentSecond = localTime - (int)localTime;
            jump = Mathf.Sin(currentSecond * Mathf.PI * 2 * 2);
            scale = 1 + Mathf.Sin(currentSecond * Mathf.PI) * 0.125f;
        }

        Hud.drawAtlas(atlas, uv, rect, jump * 10, scale, scale, rect.width * 0.5f, rect.height * 0.5f, 1, 1, 1, 1);
    }

    /// <summary>
    /// Ignored during any transition, so the menu outro cannot begin on top of a level outro.
    /// </summary>
    void back()
    {
        if (!LevelTransition.inProgress())
        {
            LevelTransition.startOutro();
            goToMainMenuSignal = true;
        }
    }

    void OnGUI()
    {
        // Daily mode draws its own GUI and skips the normal level panels entirely.
        if (LevelSelector.selectorDaily)
        {
            onGUIDaily();
            return;
        }

        onGUINormalLevels();
    }

    /// <summary>
    /// Hover tests run while each region's matrix is active. The left edge is ignored over the back
    /// button, so clicking Back does not also turn. Returns whether the cursor is over the play
    /// area, which the caller uses to show or clear the play hint.
    /// </summary>
    bool drawHighlights(bool left = true, bool right = true)
	{
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);
        bool hoverPlayLevel = LevelSelectorPsd.buttonPlayExtended_area_rect.Contains(GameCursor.position);
        SeumUI.unstashMatrix();

        if (hoverPlayLevel && selectedSlot != SLOT_ELEVATOR)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(0.5f));
            LevelSelectorPsd.draw_playLevelHighlight(0f, 0f, 1f, 1f, 1f, 1f);
            SeumUI.unstashMatrix();
        }

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
        bool hoverBack = LevelSelectorPsd.buttonBackReserved_area_rect.Contains(GameCursor.position);
        SeumUI.unstashMatrix();

        if (left)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(0f));
            bool hover = GameCursor.position.x < LevelSelectorPsd.buttonLeftExtended_area_rect.width && hoverBack == false;
            if (hover)
            {
                LevelSelectorPsd.draw_leftExtendedGlow(0f, 0f, 0.48f, 1f, 1f, 1f);
            }
            if (SeumUI.areaButton(hover))
            {
                turn(-1);
            }
            SeumUI.unstashMatrix();
        }
        
        if (right)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveStretchedVertically(1f));
            bool hover = GameCursor.position.x > LevelSelectorPsd.buttonRightExtended_area_rect.x;
            if (hover)
            {
                LevelSelectorPsd.draw_rightExtendedGlow(0f, 0f, 0.48f, 1f, 1f, 1f);
            }
            if (SeumUI.areaButton(hover))
            {
                turn(1);
            }
            SeumUI.unstashMatrix();
        }
        return hoverPlayLevel;
    }

    void onGUINormalLevels()
	{
        // Matrices and font are set up before anything else draws in this pass.
        SeumUI.recalculateMatrices();
        SeumUI.initFont(font);

        int bossSkullsForZone = LevelSelector.skullsForZone(zone, 1);
        int tauntsForZone = LevelSelector.tauntsForZone(zone);

        bool originalLevelSelector = selectorDlc == -1;
        // While introData is 1, only the transition is drawn. It moves to 2 once Update records
        // the landing by setting lastZone to 0.
        if (originalLevelSelector && Accounts.current.introData == 1)
        {
            LevelTransition.draw();

            if (lastZone >= 0)
            {
                Accounts.current.introData = 2;
            }
            return;
        }

        if (originalLevelSelector && Accounts.current.introData == 2)
        {
            // Waits 0.3 s after landing, then selects slot 0 with a footstep and saves introData
            // 3. No other UI appears until then.
            if (Time.time - elevatorLandedTimestamp > 0.3f)
            {
                selectedSlot = 0;
                AudioManager.playRandom2DSound(AudioManager.sounds2D.footstep);
                Accounts.current.introData = 3;
                Accounts.flushGameData();
            }
            
            return;
        }

        bool hoverPlayLevel = drawHighlights();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomLeft);
        
        if (SeumUI.button(LevelSelectorPsd.buttonBack_rect, Strings.UI.mainMenu, ButtonType.Normal, 26))
        {
            back();
        }
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
        LevelSelectorPsd.draw_slider_background(0f, 0f, 1f, 1f, 1f, 1f);

        int sliderOffset = 88;

        for (int i = 0; i < 11; i++)
        {
            // On zone 8 the base row has only three entries, so later slots get -1 and show the
            // numbered bribenia name. DLC rows are read directly, so each must hold 11 entries.
            int level = i < levelMapping[zone].Length ? levelMapping[zone][i] : -1;
            if (selectorDlc != -1)
            {
                level = dlcLevels[selectorDlc][zone][i];
            }
            // Unnamed cells show a bribenia number offset by two, so slot 3 reads #1.
            string entryName = "Bribenia #" + (i - 2);
            if (level != -1)
            {
                entryName = Hud.levelNameString(level);
            }
            // 1 means mouse down and 2 means drag. Dragging across the slider changes the
            // selection without playing, while pressing an already selected slot plays it. Both
            // are ignored during a floor move.
            int slot = buttonContinuous_slider_element_background(i == selectedSlot, sliderOffset, 0, entryName);

            if (slot > 0 && lastZone == zone)
            {
                if (selectedSlot != i)
                {
                    setSelectedSlot(i);
                }
                else if (slot == 1)
                {
                    playSelected();
                }
            }

            if (level != -1)
            {
                LevelData data = Accounts.current.levels[level];
                // Icons stack up with progress: normal skull, then uber skull, then peak, then a
                // beer, or bacon on the beer slot.
                if (data.skullWonTier >= 1)
                {
                    LevelSelectorPsd.draw_slider_skullNormal(sliderOffset, 0, 1, 1, 1, 1);
                }
                if (data.skullWonTier >= 2)
                {
                    LevelSelectorPsd.draw_slider_skullUber(sliderOffset, 0, 1, 1, 1, 1);
                }
                if (data.peakFound)
                {
                    LevelSelectorPsd.draw_slider_peak(sliderOffset, 0, 1, 1, 1, 1);
                }
                if (data.tauntFound)
                {
                    if (i == SLOT_TAUNT)
                    {
                        LevelSelectorPsd.draw_slider_bacon(sliderOffset, 0, 1, 1, 1, 1);
                    }
                    else
                    {
                        LevelSelectorPsd.draw_slider_taunt(sliderOffset, 0, 1, 1, 1, 1);
                    }
                }
                if (data.tauntFound)
                {
                    if (i == SLOT_TAUNT)
                    {
                        LevelSelectorPsd.draw_slider_bacon(sliderOffset, 0, 1, 1, 1, 1);
                    }
                    else
                    {
                        LevelSelectorPsd.draw_slider_taunt(sliderOffset, 0, 1, 1, 1, 1);
                    }
                }
            }
            sliderOffset += sliderOffsets[i];
        }
        // The elevator element is drawn last at offset 0, on top of the level slots.
        if (buttonContinuous_slider_element_background(selectedSlot == SLOT_ELEVATOR, 0, 0, Strings.UI.elevator) > 0 && lastZone == zone && selectedSlot != SLOT_ELEVATOR)
        {
            setSelectedSlot(SLOT_ELEVATOR);
        }
        LevelSelectorPsd.draw_slider_elevatorIcon(0f, 0f, 1f, 1f, 1f, 1f);
        // The elevator glows only when the current slot is a level slot and a floor below exists.
        // The glow needs the next floor to be unlocked or not yet started.
        if (zone < 8 && selectedSlot != LevelSelector.SLOT_ELEVATOR)
        {
            int playData = 0;
            for (int i = 0; i < levelMapping[zone + 1].Length; i++)
            {
                LevelData level = Accounts.current.levels[levelMapping[zone + 1][i]];
                playData += level.timesStarted;
            }
            if (canGoToNextFloor(zone) || playData == 0)
            {
                LevelSelectorPsd.draw_slider_elevatorGlow(0f, 0f, (1f + Mathf.Sin(Time.time * 6f + 0.5f)) * 0.75f, 1f, 1f, 1f);
            }
        }
        if (zone < 8 || bossSkullsForZone < 8)
        {
            LevelSelectorPsd.draw_slider_lockBoss(0f, 0f, 1f, 1f, 1f, 1f);
        }
        if (zone < 8 || tauntsForZone < 8)
        {
            LevelSelectorPsd.draw_slider_lockSecret(0f, 0f, 1f, 1f, 1f, 1f);
        }
        if (zone < 8 || !bossLevelBeatenInZone(zone))
        {
            LevelSelectorPsd.draw_slider_lockElevator(0f, 0f, 1f, 1f, 1f, 1f);
        }
        LevelSelectorPsd.draw_slider_foreground(0f, 0f, 1f, 1f, 1f, 1f);
        SeumUI.unstashMatrix();

        GameCursor.show = true;

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMiddleCenter);

        // Cleared every frame. Only the bribenia branch sets it, so moving away from that slot
        // removes the sign.
        bribenia = null;

        if (selectedSlot == LevelSelector.SLOT_ELEVATOR)
        {
            hoverMessage = "";

            LevelSelector.drawCircleStats(currentZone, 0);

            LevelSelectorPsd.draw_elevator_chains(0f, -250f, 1f, 1f, 1f, 1f);
            LevelSelectorPsd.draw_elevator_background(0f, 0f, 1f, 1f, 1f, 1f);
            float offsetX = 0;
            if (zone != lastZone)
            {
                // While travelling, the saws move by an offset that grows with Time.time. Its sign
                // depends on the direction: going down (zone above lastZone) gives a negative
                // offset.
                offsetX = -Mathf.Sign(zone - lastZone) * Time.time * 2000;
            }
            Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw1_uv_id], LevelSelectorPsd.elevator_saw1_uv, LevelSelectorPsd.elevator_saw1_rect, offsetX, 1f, 1f, LevelSelectorPsd.elevator_saw1_rect.width * 0.5f, LevelSelectorPsd.elevator_saw1_rect.height * 0.5f, 1f, 1, 1, 1);
            Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw2_uv_id], LevelSelectorPsd.elevator_saw2_uv, LevelSelectorPsd.elevator_saw2_rect, offsetX, 1f, 1f, LevelSelectorPsd.elevator_saw2_rect.width * 0.5f, LevelSelectorPsd.elevator_saw2_rect.height * 0.5f, 1f, 1, 1, 1);
            Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw3_uv_id], LevelSelectorPsd.elevator_saw3_uv, LevelSelectorPsd.elevator_saw3_rect, offsetX, 1f, 1f, LevelSelectorPsd.elevator_saw3_rect.width * 0.5f, LevelSelectorPsd.elevator_saw3_rect.height * 0.5f, 1f, 1, 1, 1);
            Hud.drawAtlas(LevelSelectorPsd.atlases[LevelSelectorPsd.elevator_saw4_uv_id], LevelSelectorPsd.elevator_saw4_uv, LevelSelectorPsd.elevator_saw4_rect, offsetX, 1f, 1f, LevelSelectorPsd.elevator_saw4_rect.width * 0.5f, LevelSelectorPsd.elevator_saw4_rect.height * 0.5f, 1f, 1, 1, 1);
            LevelSelectorPsd.draw_elevator_foreground(0f, 0f, 1f, 1f, 1f, 1f);

            // The floor buttons form two columns 133 px apart with rows 66 px apart, and floor 8
            // sits alone at x 60. For example, floor 5 is drawn at (133, 132).
            for (int i = 0; i < levelMapping.Length; i++)
            {
                float offsetIX = (i % 2) * 133;
                float offsetIY = (i / 2) * 66;
                if (i == 8)
                {
                    offsetIX = 60;
                }
                // Uses the same unlock rule as moveFloor and the elevator down input.
                bool unlocked = i == 0 || canGoToNextFloor(i - 1);
                bool current = i == currentZone;

                if (UnityUtils.moveRect(LevelSelectorPsd.elevator_locked_rect, offsetIX, offsetIY).Contains(GameCursor.position))
                {
                    if (current)
                    {
                        LevelSelectorPsd.button_elevator_currentHover(offsetIX, offsetIY, 1f, 1f, 1f, 1f);
                        hoverMessage = Strings.UI.currentFloor;
                    }
                    else if (unlocked)
                    {
                        if (LevelSelectorPsd.button_elevator_unlockedHover(offsetIX, offsetIY, 1f, 1f, 1f, 1f))
                        {
                            moveZoneToIndex(i);
                        }
                        hoverMessage = Strings.UI.moveToFloor + " -" + (i + 1);
                    }
                    else
                    {
                        // In DLC mode, locked floors from index 2 upward get no hover button and
                        // no message. Otherwise the hint names level i * 10, so floor 3 asks for
                        // level 30.
                        bool originalDLC = true;
                        if (selectorDlc != -1 && i >= 2)
                        {
                            originalDLC = false;
                        }
                        if (originalDLC)
                        {
                            if (LevelSelectorPsd.button_elevator_lockedHover(offsetIX, offsetIY, 1f, 1f, 1f, 1f))
                            {
                                lockedAnimation();
                            }
                            hoverMessage = Strings.UI.beatLevel;
                            hoverMessage = hoverMessage.Replace("%level%", (i * 10).ToString());
                        }
                    }
                }
                else
                {
                    if (current)
                    {
                        LevelSelectorPsd.button_elevator_current(offsetIX, offsetIY, 1f, 1f, 1f, 1f);
                    }
                    else if (unlocked)
                    {
                        LevelSelectorPsd.button_elevator_unlocked(offsetIX, offsetIY, 1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        LevelSelectorPsd.button_elevator_locked(offsetIX, offsetIY, 1f, 1f, 1f, 1f);
                    }
                }

                // A floor that is unlocked, is not the current one, and has no started level gets
                // the pulsing exclamation mark.
                int playData = 0;
                for (int j = 0; j < levelMapping[i].Length; j++)
                {
                    LevelData level = Accounts.current.levels[levelMapping[i][j]];
                    playData += level.timesStarted;
                }
                if (unlocked && !current && playData == 0)
                {
                    LevelSelectorPsd.draw_elevator_exclamationBackgroundGlow(offsetIX, offsetIY, (1f + Mathf.Sin(Time.time * 6)) * 0.2f, 1, 1, 1);
                    LevelSelectorPsd.draw_elevator_exclamationGlow(offsetIX, offsetIY, (1f + Mathf.Sin(Time.time * 6f + 0.5f)) * 0.5f, 1, 1, 1);
                    LevelSelectorPsd.draw_elevator_exclamation(offsetIX, offsetIY, 1f, 1f, 1f, 1f);
                }
            }

            // Drawn after the whole floor grid, so the masks sit over the buttons.
            if (LevelSelector.selectorDlc != -1)
            {
                LevelSelectorPsd.draw_elevator_DSotMLevelSelectMask(0f, 0f, 1f, 1f, 1f, 1f);
            }
            if (LevelSelector.selectorDlc == 1 || LevelSelector.selectorDlc == 2)
            {
                LevelSelectorPsd.draw_elevator_SecondDlcLevelSelectMask(0f, 0f, 1f, 1f, 1f, 1f);
            }

            drawHoverMessage();
            
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);

            LevelSelectorPsd.draw_levelPanelName(0f, 0f, 1f, 1f, 1f, 1f);
            SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.levelPanelName_rect, -12, -3), Strings.UI.elevator + " (" + Strings.UI.floor + " -" + (currentZone + 1) + ")", 32, TextAnchor.MiddleCenter, "#f7af6a");
            
            SeumUI.unstashMatrix();
        }
        //Bribenia panel
        else if (zone == 8 && selectedSlot > 2)
        {
            // bribeniaCollection is indexed from slot 3, so it needs an entry for each bonus-floor
            // slot above 2.
            bribenia = Strings.bribeniaCollection[selectedSlot - 3];

            // Bribenia slots have no level behind them, so pressing play only shakes the camera.
            if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f)) { lockedAnimation(); }
        }
        else
        {
            int level = currentlySelectedLevel();
            // Bounds are safe here because the elevator and zone 8's slots above 2 were handled by
            // the branches above.
            LevelData levelData = Accounts.current.levels[level];

            LevelSelectorPsd.draw_levelPanel_background(0f, 0f, 1f, 1f, 1f, 1f);

            SeumUI.label(LevelSelectorPsd.levelPanel_finishes_area_rect, Strings.UI.finishes, SeumUI.fontSize(Strings.UI.finishes, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.levelPanel_finishesValue_area_rect, levelData.timesFinished.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.levelPanel_deaths_area_rect, Strings.UI.deaths, SeumUI.fontSize(Strings.UI.deaths, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.levelPanel_deathsValue_area_rect, levelData.timesDied.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
                
            SeumUI.label(LevelSelectorPsd.levelPanel_restarts_area_rect, Strings.UI.restarts, SeumUI.fontSize(Strings.UI.restarts, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.levelPanel_restartsValue_area_rect, levelData.timesReset.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.levelPanel_tries_area_rect, Strings.UI.tries, SeumUI.fontSize(Strings.UI.tries, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.levelPanel_triesValue_area_rect, levelData.timesStarted.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            Hud.drawScoresSinglePlayer(level, 0f, SeumUI.responsiveMatrix(0.5f, 0.5f, -230f, 0f), 0);

            // When the mutator changes, the zone's scores are reloaded for it. A mouse-down over
            // the list is consumed so the same click does not also reach controls drawn later.
            if (LevelSelector.canUseMutatorsOnLevel(level))
            {
                int savedMutatorId = currentLevelMutator;
                Rect mutatorsRect = SpeedrunSelectorPsd.mutators_area_rect;
                mutatorsRect.x -= 280f;
                SeumUI.list(mutatorsRect, ref currentLevelMutator, Speedrun.getAvaliableMutatorNamesDLCCheck());
                if (savedMutatorId != currentLevelMutator)
                {
                    refreshScoresForZone(zone);
                }
                int controlId = GUIUtility.GetControlID(FocusType.Passive);

                if (Event.current.GetTypeForControl(controlId) == EventType.MouseDown &&
                    mutatorsRect.Contains(GameCursor.position))
                {
                    Event.current.Use();
                }
            }

            // Defaults to the play hint. The lock branches below replace it, and it is cleared if
            // the cursor is not over the play area.
            hoverMessage = Strings.UI.playLevel;
            // Each locked slot draws a lock, a bouncing icon and a count against its target, and
            // pressing play only shakes the camera. These targets (level 90's medal, 9 bacon, 8
            // beers, 8 skulls) match playSelected, and the two must stay the same.
            if (selectedSlot == 1 && zone == 8)
            {
                //Medal required to enter Bonus X first-tier mode
                if (Accounts.current.levels[90].skullWonTier <= 0)
                {
                    LevelSelectorPsd.draw_lockBackground(0f, 0f, 1f, 1f, 1f, 1f);
                    drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockSkull_uv_id], LevelSelectorPsd.lockSkull_uv, LevelSelectorPsd.lockSkull_rect, Time.time - slotChangedTimestamp);
                    SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", 0, 1), 24, TextAnchor.MiddleCenter, "#debd95");

                    if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                    {
                        lockedAnimation();
                    }

                    hoverMessage = Strings.UI.beatLevelShort;
                    hoverMessage = hoverMessage.Replace("%level%", "81");
                }
                else if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                {
                    playLevel(level);
                }
            }
            else if (selectedSlot == 2 && zone == 8)
            {
                //All bacon required to enter Bonus X second-tier mode
                int bacon = LevelSelector.baconStripsFound();
                // The counter shows bacon found out of the 9 that baconStripsFound can reach.
                if (bacon < 9)
                {
                    LevelSelectorPsd.draw_lockBackground(0f, 0f, 1f, 1f, 1f, 1f);
                    drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockBacon_uv_id], LevelSelectorPsd.lockBacon_uv, LevelSelectorPsd.lockBacon_rect, Time.time - slotChangedTimestamp);
                    SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", bacon, 9), 24, TextAnchor.MiddleCenter, "#debd95");

                    if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                    {
                        lockedAnimation();
                    }

                    hoverMessage = Strings.UI.findAllBaconStrips;
                }
                else if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                {
                    playLevel(level);
                }
            }
            else if (selectedSlot == 10)
            {
                if (tauntsForZone < 8)
                {
                    LevelSelectorPsd.draw_lockBackground(0f, 0f, 1f, 1f, 1f, 1f);
                    drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockTaunt_uv_id], LevelSelectorPsd.lockTaunt_uv, LevelSelectorPsd.lockTaunt_rect, Time.time - slotChangedTimestamp);
                    SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", tauntsForZone, 8), 24, TextAnchor.MiddleCenter, "#debd95");

                    if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                    {
                        lockedAnimation();
                    }

                    hoverMessage = Strings.UI.findHiddenBeers;
                }
                else if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                {
                    playLevel(level);
                }
            }
            else if (selectedSlot == 9)
            {
                if (bossSkullsForZone < 8)
                {
                    LevelSelectorPsd.draw_lockBackground(0f, 0f, 1f, 1f, 1f, 1f);
                    drawAtlasJumpingSprite(LevelSelectorPsd.atlases[LevelSelectorPsd.lockSkull_uv_id], LevelSelectorPsd.lockSkull_uv, LevelSelectorPsd.lockSkull_rect, Time.time - slotChangedTimestamp);
                    SeumUI.label(LevelSelectorPsd.lockText_area_rect, string.Format("{0}/{1}", bossSkullsForZone, 8), 24, TextAnchor.MiddleCenter, "#debd95");

                    if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                    {
                        lockedAnimation();
                    }

                    hoverMessage = Strings.UI.winMoreSkulls;
                }
                else if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
                {
                    playLevel(level);
                }
            }
            else if (LevelSelectorPsd.button_buttonPlayExtended_area(0f, 0f, 1f, 1f, 1f, 1f))
            {
                
                // The mid-turn secret can also be entered by clicking play, not only through the
                // confirm action.
                if (enter666())
                {
                    playLevel(91);
                }
                else
                {
                    playLevel(level);
                }
            }

			if (!hoverPlayLevel)
			{
                hoverMessage = "";
			}

            drawHoverMessage();

            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveTopCenter);

            LevelSelectorPsd.draw_levelPanelName(0f, 0f, 1f, 1f, 1f, 1f);
            Hud.drawLevelInfoContent(LevelSelectorPsd.levelPanelName_rect, level);

            SeumUI.unstashMatrix();

            LevelSelectorPsd.draw_levelPanel_skullCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
            LevelSelectorPsd.draw_levelPanel_skullUberCountSlot(0f, 0f, 1f, 1f, 1f, 1f);

            if (levelData.skullWonTier >= 1)
            {
                LevelSelectorPsd.draw_levelPanel_skullCountNormal(0f, 0f, 1f, 1f, 1f, 1f);
            }
            if (levelData.skullWonTier >= 2)
            {
                LevelSelectorPsd.draw_levelPanel_skullCountUber(0f, 0f, 1f, 1f, 1f, 1f);
            }

            // Bacon levels show a bacon slot and the rest show a beer slot; the small icon is
            // drawn only once found.
            if (Taunt.isBacon(level))
            {
                LevelSelectorPsd.draw_levelPanel_baconCountSlot(0f, 0f, 1f, 1f, 1f, 1f);

                if (levelData.tauntFound)
                {
                    LevelSelectorPsd.draw_levelPanel_baconSmall(0f, 0f, 1f, 1f, 1f, 1f);
                }
            }
            else
            {
                LevelSelectorPsd.draw_levelPanel_tauntCountSlot(0f, 0f, 1f, 1f, 1f, 1f);
                if (levelData.tauntFound)
                {
                    LevelSelectorPsd.draw_levelPanel_tauntSmall(0f, 0f, 1f, 1f, 1f, 1f);
                }
            }
        }

        // This compares array references. The sign restarts only when a different message array,
        // or null, replaces the old one.
        if (bribenia != bribeniaLast)
        {
            bribeniaLast = bribenia;
            bribeniaMessageTime = 0;
        }
        if (bribenia != null)
        {
            EasterEggsPsd.draw_bribeniaSign_backgroundBlack(0f, 0f, 0.5f, 1f, 1f, 1f);

            const float speed = 3;

            // The three lines share one progress value and reveal together over 1.5 s. Characters
            // not yet revealed are redrawn at random every frame. At progress 0.5, a 20-character
            // line shows its first 10 real characters.
            float alpha1 = Mathf.Clamp(bribeniaMessageTime / speed, 0, 1);
            float alpha2 = Mathf.Clamp(bribeniaMessageTime / speed, 0, 1);
            float alpha3 = Mathf.Clamp(bribeniaMessageTime / speed, 0, 1);

            StringBuilder line1 = new StringBuilder(bribenia[0].Substring(0, (int)(bribenia[0].Length * alpha1)));
            StringBuilder line2 = new StringBuilder(bribenia[1].Substring(0, (int)(bribenia[1].Length * alpha2)));
            StringBuilder line3 = new StringBuilder(bribenia[2].Substring(0, (int)(bribenia[2].Length * alpha3)));

            for (int i = line1.Length; i < bribenia[0].Length; i++)
            {
                line1.Append(getRandomLetter(bribenia[0], i));
            }
            for (int i = line2.Length; i < bribenia[1].Length; i++)
            {
                line2.Append(getRandomLetter(bribenia[1], i));
            }
            for (int i = line3.Length; i < bribenia[2].Length; i++)
            {
                line3.Append(getRandomLetter(bribenia[2], i));
            }

            // The first message line is drawn in the line3 rect and the third in the line1 rect.
            SeumUI.label(EasterEggsPsd.bribeniaSign_line3_area_rect, line1.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");
            SeumUI.label(EasterEggsPsd.bribeniaSign_line2_area_rect, line2.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");
            SeumUI.label(EasterEggsPsd.bribeniaSign_line1_area_rect, line3.ToString(), 40, TextAnchor.MiddleCenter, "#ff0000");

            bribeniaMessageTime += Time.deltaTime * 2;
        }

        // Subtitles, debug HUD and cursor are drawn over the panels. The transition is drawn after
        // the matrix is restored, on top of everything.
        OneLiners.drawSubtitles();
        DebugHud.draw(this);
        GameCursor.draw();

        SeumUI.unstashMatrix();

        LevelTransition.draw();
    }

    /// <summary>
    /// Static, so both the elevator panel and the demo end screen can use it. The zone is a row of
    /// the current table. The percentage is normal, uber and beer counts over the maxima: 11 + 5 +
    /// 9 = 25 of 33 gives 75%. Zone 8 uses a maximum of 3 each.
    /// </summary>
    public static void drawCircleStats(int zoneIndex, float offsetX = 0)
    {
        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveMatrix(0.5f, 0.5f, offsetX, 0));

        int skullNormalCount = LevelSelector.skullsForZone(zoneIndex, 1);
        int skullUberCount = LevelSelector.skullsForZone(zoneIndex, 2);
        int tauntCount = LevelSelector.tauntsForZone(zoneIndex);
        int allCompleted = skullNormalCount + skullUberCount + tauntCount;
        int maxSkullNormalCount = 11;
        int maxSkullUberCount = 11;
        int maxTauntCount = 11;

        if (zoneIndex == 8)
        {
            maxSkullNormalCount = 3;
            maxSkullUberCount = 3;
            maxTauntCount = 3;
        }

        int extraSkullNormalCount = 0;
        int extraSkullUberCount = 0;
        int extraTauntCount = 0;

        {
            //NORMAL
            LevelSelectorPsd.draw_circleStats_background(0f, 0f, 1f, 1f, 1f, 1f);

            SeumUI.label(LevelSelectorPsd.circleStats_skullsNormal_area_rect, string.Format("{0}/{1}", skullNormalCount + extraSkullNormalCount, maxSkullNormalCount), 20, TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_skullsUber_area_rect, string.Format("{0}/{1}", skullUberCount + extraSkullUberCount, maxSkullUberCount), 20, TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_taunts_area_rect, string.Format("{0}/{1}", tauntCount + extraTauntCount, maxTauntCount), 20, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.circleStats_totalText_area_rect, Strings.UI.completed, 24, TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_totalValue_area_rect, (int)((float)allCompleted / (maxSkullNormalCount + maxSkullUberCount + maxTauntCount) * 100) + "%", 24, TextAnchor.MiddleCenter, "#debd95");

            int zoneNameFontSize = GameSettings.isRussianLanguage() ? 20 : 34;
            // floorStats is a format string whose {0} receives the one-based floor number. Its
            // font size is fitted first, then wrapped in rich-text tags.
            string zoneNameText = string.Format("<color=#f7af6a><size=" + SeumUI.fontSize(Strings.UI.floorStats, zoneNameFontSize, 16) + ">" + Strings.UI.floorStats + "</size></color>", zoneIndex + 1);

            // This changes the shared GUI skin's label alignment and leaves it changed after the
            // call.
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.Label(LevelSelectorPsd.circleStats_zoneName_area_rect, zoneNameText);

            int finishes = 0;
            int deaths = 0;
            int restarts = 0;
            int tries = 0;

            // Totals come from the same table as the counters above: the current DLC row or the
            // base row.
            if (selectorDlc != -1)
            {
                for (int i = 0; i < dlcLevels[selectorDlc][zoneIndex].Length; i++)
                {
                    LevelData level = Accounts.current.levels[dlcLevels[selectorDlc][zoneIndex][i]];
                    finishes += level.timesFinished;
                    deaths += level.timesDied;
                    restarts += level.timesReset;
                    tries += level.timesStarted;
                }
            }
            else
            {
                for (int i = 0; i < levelMapping[zoneIndex].Length; i++)
                {
                    LevelData level = Accounts.current.levels[levelMapping[zoneIndex][i]];
                    finishes += level.timesFinished;
                    deaths += level.timesDied;
                    restarts += level.timesReset;
                    tries += level.timesStarted;
                }
            }

            SeumUI.label(LevelSelectorPsd.circleStats_finishes_area_rect, Strings.UI.finishes, SeumUI.fontSize(Strings.UI.finishes, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_finishesValue_area_rect, finishes.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.circleStats_deaths_area_rect, Strings.UI.deaths, SeumUI.fontSize(Strings.UI.deaths, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_deathsValue_area_rect, deaths.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.circleStats_restarts_area_rect, Strings.UI.restarts, SeumUI.fontSize(Strings.UI.restarts, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_restartsValue_area_rect, restarts.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");

            SeumUI.label(LevelSelectorPsd.circleStats_tries_area_rect, Strings.UI.tries, SeumUI.fontSize(Strings.UI.tries, 24, 10), TextAnchor.MiddleCenter, "#debd95");
            SeumUI.label(LevelSelectorPsd.circleStats_triesValue_area_rect, tries.ToString(), 24, TextAnchor.MiddleCenter, "#debd95");
        }

        SeumUI.unstashMatrix();
    }

    /// <summary>
    /// Immediate-mode control: it draws only on Repaint. A left-button press or drag over the slot
    /// rect returns 1 or 2 and consumes the event; anything else returns 0. It takes a control id
    /// on every call, so calls must happen in the same order for every event.
    /// </summary>
    public static int buttonContinuous_slider_element_background(bool selected = false, float offsetX = 0, float offsetY = 0, string hint = "")
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        var eventType = Event.current.GetTypeForControl(id);

        int status = 0;

        if (eventType == EventType.Repaint)
        {
            bool hover = UnityUtils.moveRect(LevelSelectorPsd.slider_slot_area_rect, offsetX, offsetY).Contains(GameCursor.position);

            if (selected)
            {
                LevelSelectorPsd.draw_slider_selected(offsetX, offsetY, 1f, 1f, 1f, 1f);
            }
            else if (hover)
            {
                LevelSelectorPsd.draw_slider_hover(offsetX, offsetY, 1f, 1f, 1f, 1f);
            }

            if (hover && hint != "")
            {
                LevelSelectorPsd.draw_slider_hintLong(offsetX, offsetY, 1f, 1f, 1f, 1f);
                SeumUI.label(UnityUtils.moveRect(LevelSelectorPsd.slider_hintLong_rect, offsetX, offsetY), hint, 18, TextAnchor.MiddleCenter, "#debd95");
            }
        }

        if ((eventType == EventType.MouseDown || eventType == EventType.MouseDrag) && Event.current.button == 0)
        {
            var hover = UnityUtils.moveRect(LevelSelectorPsd.slider_slot_area_rect, offsetX, offsetY).Contains(GameCursor.position);
            if (hover)
            {
                status = eventType == EventType.MouseDown ? 1 : 2;

                GUI.changed = true;
                Event.current.Use();
            }
        }

        return status;
    }

    /// <summary>
    /// Any daily, level editor or workshop start allows mutators. Otherwise the level must not be a
    /// selector level and must have a skullWonTier of at least 0. Game.startedFrom still holds the
    /// value from the last run while the selector is open.
    /// </summary>
    public static bool canUseMutatorsOnLevel(int level)
	{
        return Game.startedFrom == StartedFrom.DAILY_LEVEL ||
            Game.startedFrom == StartedFrom.LEVEL_EDITOR ||
            Game.startedFrom == StartedFrom.WORKSHOP ||
            (!LevelSelector.isLevelSelector(level) && Accounts.current.levels[level].skullWonTier >= 0);
    }

    /// <summary>
    /// The two ids that Start loads as the selector's own 3D level.
    /// </summary>
    public static bool isLevelSelector(int level)
    {
        return level == 118 || level == 200;
    }

    /// <summary>
    /// Checks the active scene's name rather than any flag, so it holds only inside the
    /// LevelSelector scene.
    /// </summary>
    public static bool isLevelSelector()
    {
        return SceneManager.GetActiveScene().name == "LevelSelector";
    }

    /// <summary>
    /// selectorDaily alone can stay set after leaving the scene, so the scene check is also
    /// required.
    /// </summary>
    public static bool isDailyLevelSelector()
    {
        return isLevelSelector() && selectorDaily;
    }
}
