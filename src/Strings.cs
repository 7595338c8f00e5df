/*
 * Holds the game's UI strings as public fields of one serializable object. The fields are filled
 * from a JSON resource for each language, alongside subtitles read from YAML. load picks a
 * language by its index in supportedLanguages, parses that language's UI JSON and the English one,
 * and copies English values into any field the chosen language left null, so English serves as the
 * fallback. It then parses the chosen and the English OneLiners YAML into the static subtitles and
 * subtitlesBackup mappings, which getSubtitle searches in that order. All state here is static and
 * shared: load must run before UI, bribeniaCollection or getSubtitle are used, and each further
 * call replaces all of it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using YamlDotNet.RepresentationModel;

/// <summary>
/// Serializable with public fields so JsonUtility.FromJson can map each JSON key onto the field of
/// the same name; only instance fields take part, and the static members are never read from JSON.
/// </summary>
[Serializable]
public class Strings
{
    // Currently supported languages
    public static string[] supportedLanguages = new string[]
    {
        "english", "croatian", "german", "russian", "french", "spanish", "polish", "japanese", "simplified_chinese"
    };

    /// <summary>
    /// Matched to supportedLanguages by index, so both arrays must keep the same order and length
    /// (nine each); entry i names the language that load(i) selects.
    /// </summary>
    public static string[] languagesOwnScript = new string[]
    {
        "English", "Hrvatski", "Deutsch", "Pу́сский", "Français", "Español", "Polski", "日本語", "汉字简化方案"
    };

    // Loads corresponding language strings by their index
    public static void load(int languageIndex)
    {
        // Walks the public fields by reflection and, for each one still null in toReplace, copies
        // the backup's value. Non-null values are kept as they are, including empty strings and
        // arrays shorter than the English ones, and null elements inside an array are not filled.
        // GetFields() without flags also returns the public static fields, whose get and set
        // ignore the instance, so those are written back with their own current value and end
        // unchanged.
        void replaceNulls(Strings toReplace, Strings backup)
        {
            foreach (var fieldInfo in toReplace.GetType().GetFields())
            {
                if (fieldInfo.GetValue(toReplace) != null) continue;
                fieldInfo.SetValue(toReplace, fieldInfo.GetValue(backup));
            }
        }

        // Reads the Resources asset Texts/<language>/OneLiners as text, parses it as YAML and
        // returns the root of the first document. The asset must exist, the stream must hold at
        // least one document, and that root must be a mapping; otherwise the .text access, the
        // Documents[0] index or the cast throws and load stops there.
        YamlMappingNode getSubtitlesForLanguage(string language)
        {
            string path = "Texts/" + language + "/OneLiners";
            StringReader yamlString = new StringReader(Resources.Load<TextAsset>(path).text);
            YamlStream yaml = new YamlStream();
            yaml.Load(yamlString);
            return (YamlMappingNode)yaml.Documents[0].RootNode;
        }

        // English is always read from supportedLanguages[0]; for load(3) the paths are
        // Texts/english/UI and Texts/russian/UI. languageIndex must lie in 0 to 8, the bounds of
        // supportedLanguages.
        TextAsset englishTextFile = Resources.Load<TextAsset>("Texts/" + supportedLanguages[0] + "/UI");
        TextAsset textFile = Resources.Load<TextAsset>("Texts/" + supportedLanguages[languageIndex] + "/UI");

        // Kept only as the source for replaceNulls; it is a local and is dropped when load
        // returns.
        Strings englishStrings = JsonUtility.FromJson<Strings>(englishTextFile.text);
        // UI gets a fresh instance on every call, so any reference taken from an earlier UI keeps
        // the old language's strings.
        UI = JsonUtility.FromJson<Strings>(textFile.text);
        
        // Fill potentially empty strings with default language strings
        replaceNulls(UI, englishStrings);
        
        // Yaml subtitles
        subtitles = getSubtitlesForLanguage(supportedLanguages[languageIndex]);
        // Reparsed in full on every call; with languageIndex 0 both mappings hold the same English
        // lines.
        subtitlesBackup = getSubtitlesForLanguage(supportedLanguages[0]);

        // Built after the null replacement, so a bribenia array missing in the chosen language
        // comes from English here too.
        bribeniaCollection = new string[][]
        {
            UI.bribenia1, UI.bribenia2, UI.bribenia3, UI.bribenia4, UI.bribenia5, UI.bribenia6, UI.bribenia7, UI.bribenia8
        };
    }

    // Gets subtitle by its name
    public static string getSubtitle(string name)
    {
        // Linear scan comparing each key's text with name, first in the chosen language, so its
        // line wins even if English has the same key. subtitles must have been set by load, or
        // Children is read from null.
        foreach (KeyValuePair<YamlNode, YamlNode> pair in subtitles.Children)
        {
            if (pair.Key.ToString() == name)
                return pair.Value.ToString();
        }

        // Reached only when the chosen language lacks the key; a name present only in the English
        // file returns the English line.
        foreach (KeyValuePair<YamlNode, YamlNode> pair in subtitlesBackup.Children)
        {
            if (pair.Key.ToString() == name)
                return pair.Value.ToString();
        }

        // Neither file has the key, so callers get text containing the missing name instead of
        // null.
        return "NO SUBTITLE BY NAME " + name;
    }

    /// <summary>
    /// The active language's strings after load, and null before the first call; it is an instance
    /// of this same class, so text is read as Strings.UI.fieldName.
    /// </summary>
    public static Strings UI;

    // Collection of Bribenia strings in specified language
    public static string[][] bribeniaCollection;

    // Subtitles for each character in game from YAML file
    public static YamlMappingNode subtitles;

    // Backup English subtitles by their name
    public static YamlMappingNode subtitlesBackup;

    /// <summary>
    /// Each public instance field from here on is filled from the JSON key with exactly the same
    /// name, so renaming a field changes which key it reads. A key absent from both the chosen and
    /// the English file leaves that field unfilled.
    /// </summary>
    public string resume;
    public string restart;
    public string goToMap;
    public string previousLevel;
    public string nextLevel;
    public string moreOptions;
    public string finalLevel;
    public string elevator;
    public string back;
    public string quit;
    public string yes;
    public string no;
    public string watchReplay;

    public string mainMenu;
    public string restartLevel;
    public string restartSpeedrun;
    public string allLevels;
    public string floor;
    public string speedrun;
    public string beersSpeedrun;
    public string hardcoreSpeedrun;
    public string beersHardcoreSpeedrun;
    public string reachPortal;
    public string collectBeer;
    public string level;
    /// <summary>
    /// bribenia1 to bribenia8 are also gathered by load, in that order, into bribeniaCollection, so
    /// bribeniaCollection[0] is bribenia1.
    /// </summary>
    public string[] bribenia1;
    public string[] bribenia2;
    public string[] bribenia3;
    public string[] bribenia4;
    public string[] bribenia5;
    public string[] bribenia6;
    public string[] bribenia7;
    public string[] bribenia8;
    public string ballerina;
    public string headbang;
    public string salmon;
    public string ritualPerformed;
    public string buttFirst;
    public string peakClaimed;
    public string season;
    public string skip;
    public string buttonPlay;
    public string zone;
    public string locked;
    public string beersRequired;
    public string hardcore;
    public string hardcoreHint;
    public string lockedHintZone;
    public string lockedHintGame;
    public string speedrunMode;

    public string tabMouse;
    public string tabKeyboard;
    public string tabGraphics;
    public string tabAudio;
    public string tabBonus;
    public string buttonRestore;
    public string buttonDeleteSave;
    public string deleteSaveDialogTitle;

    public string mouseY;
    public string mouseNormal;
    public string mouseInverted;
    public string mouseSensitivity;
    public string crosshair;
    public string buttonPreviousCrosshair;
    public string buttonNextCrosshair;

    public string primaryKey;
    public string secondaryKey;

    public string moveForward;
    public string moveBack;
    public string moveLeft;
    public string moveRight;
    public string jump;
    public string scores;
    public string hand;
    public string fire1;
    public string fire2;

    public string displayModeLabel;
    public string fullscreen;
    public string windowed;
    public string vsyncLabel;
    public string screenshakeLabel;
    public string fullscreenEffectsLabel;
    public string vsyncOn;
    public string vsyncOff;
    public string qualityLabel;
    /// <summary>
    /// Array fields like this are taken whole: if a translation has the key, its array replaces the
    /// English one even with fewer entries, since replaceNulls only checks for null.
    /// </summary>
    public string[] qualityLevels;
    public string brightness;
    public string fov;
    public string resolution;
    public string apply;
    public string monitor;
    public string monitorChangeHint;

    public string globalVolume;
    public string musicVolume;
    public string soundsVolume;
    public string voicesVolume;
    public string subtitlesLabel;
    public string subtitlesOn;
    public string subtitlesOff;

    public string wearGlasses;
    public string drunkMode;
    public string hellium;
    public string chooseHand;
    public string handNormal;
    public string noHand;
    public string handOldschool;
    public string handCannon;
    public string handTank;
    public string handGirl;
    public string f6Gesture;
    public string chooseDifficulty;
    public string invertMouse;
    public string none;
    public string[] seasons;
    public string singlePlayer;
    public string endlessMode;
    public string pitOfFame;
    public string changePlayer;
    public string options;
    public string credits;
    public string extras;
    public string[] quitDialogTitles;
    public string demoEndScreenExit;
    public string demoEndScreenSteam;
    public string demoEndScreenNewsletter;
    public string extrasWatchIntro;
    public string extrasWatchOutroFirst;
    public string extrasWatchOutroSecond;
    public string buySteam;

    public string aimAndClickToStart;
    public string bribeniaGlasses;
    public string bribeniaDrunkMode;
    public string bribeniaF6Gesture;
    public string bribeniaHandCannon;
    public string bribeniaHandGirl;
    public string bribeniaHandOldschool;
    public string bribeniaHandTank;
    public string bribeniaHellium;
    public string beerFound;
    public string baconFound;
    public string hint1;
    public string hint2;
    public string hint3;
    public string hint4;
    public string hint5;
    public string hint6;
    public string hint7;
    public string language;
    /// <summary>
    /// Read from the UI JSON like the other fields, unlike the static languagesOwnScript, which is
    /// fixed in code.
    /// </summary>
    public string[] languages;
    public string difficultyEasy;
    public string difficultyHard;
    public string levels;
    public string individualLevels;
    public string speedruns;
    public string playBonusLevel;
    public string completed;
    public string finishes;
    public string deaths;
    public string restarts;
    public string tries;
    public string timePlayed;
    public string currentFloor;
    public string moveToFloor;
    public string beatLevel;
    public string playLevel;
    public string beatLevelShort;
    public string findAllBaconStrips;
    public string findHiddenBeers;
    public string winMoreSkulls;
    public string demoStats;
    public string floorStats;
    public string gameStats;
    public string bonusStats;
    public string replayHint;
    public string replaysLocked;
    public string extendedPlay;
    public string extendedPlayTitle;
    public string extendedPlayEP1;
    public string EP;
    public string lockedHintZoneEP;
    public string workshop;
    public string workshopLevels;
    public string yourLevels;
    public string openYourWorkshop;
    public string subscribedLevelEmpty;
    public string openInWorkshop;
    public string browseForLevels;
    public string installing;
    public string publishLevel;
    public string publishing;
    public string edit;
    public string createNewLevel;
    public string userLevelEmpty;
    public string notPublished;
    public string published;
    public string error;
    public string tabController;
    public string controllerSpeedX;
    public string controllerSpeedY;
    public string controllerInvertX;
    public string controllerInvertY;
    public string controllerBulletTime;
    public string levelEditor;
    public string updatedLocally;
    public string controllerForceFeedback;
    public string aimAndClickToStartGamepad;
    public string hint4Gamepad;
    public string hint5Gamepad;
    public string hint7Gamepad;
    public string extendedPlayEP2;

    public string deleteLevelDialog;
    public string buttonCancel;
    public string buttonDelete;
    public string enterYourNameMortal;
    public string changeYourNameMortal;
    public string buttonAccept;

    public string folderOpen;
    public string mods;
    public string reload;

    public string levelMissingCharacter;
    public string levelMissingBeer;
    public string levelMissingPortal;

    public string close;
    public string discard;
    public string save;
    public string levelSaved;
    public string exitAndSave;
    public string discardLevel;
    public string levelName;
    public string levelDescription;
    public string skullTime;
    public string uberTime;
    public string cameraAngle;
    public string selectPutOnGrid;
    public string selectMultipleObjects;
    public string selectBlockCommonObjects;
    public string deselectObject;
    public string rotateCamera;
    public string moveGrid;
    public string changeGridPrecision;
    public string deselectOrEscapeMenu;
    public string deleteSelectedObject;
    public string duplicateSelectedObject;
    public string zoomSelectedObject;
    public string moveSelectedObjectLeftRight;
    public string moveSelectedObjectUpDown;
    public string rotateSelectedObjectY;
    public string rotateSelectedObjectZ;
    public string rotateSelectedObjectX;
    public string snapToGroundPlane;
    public string moveCameraForwardBackward;
    public string moveCameraLeftRight;
    public string moveCameraUpDown;
    public string undo;
    public string redo;
    public string toggleEnvironment;
    public string pressEnterToApplyCamera;
    public string selectTargetByClickingOnIt;

    public string onePlayerAllowed;
    public string oneBeerAllowed;
    public string onePortalAllowed;

    public string checkSeeAll;
    public string levelRequirements;

    public string addWaypoint;
    public string targets;
    public string target;
    public string firstTarget;
    public string secondTarget;
    public string thirdTarget;
    public string addTarget;
    public string loop;
    public string dummy;
    public string emptyDescription;
    public string alwaysVisible;
    public string visibleInShadowWorld;
    public string visibleInRealWorld;
    public string seeAll;
    public string seeShadowWorld;
    public string seeRealWorld;
    /// <summary>
    /// mutators and mutatorsShort fall back to English independently, so a translation can supply
    /// one in its own language while the other comes from English.
    /// </summary>
    public string[] mutators;
    public string[] mutatorsShort;
    public string speedrunSplitsCleared;

    public string singlePlayerDescription;
    public string dlc1Description;

    public string buttonGetDLC;
    public string buttonInstallDLC;
    public string lockedHintZoneDLC;

    public string[] objectGroups;
    public string killedBy;
    public string saw;
    public string axe;
    public string spikes;
    /// <summary>
    /// Like EP, these snake_case names must stay spelled exactly as the JSON keys they are read
    /// from.
    /// </summary>
    public string moving_spikes;
    public string lava;
    public string ocean;
    public string dart;
    public string own_fireball;
    public string squash;
    public string mine;
    public string outTimeMS;
    public string downTimeMS;
    public string active;
    public string muteSounds;
    public string travelBack;
    public string startDelay;
    public string duration;
    public string waitTime;
    public string rotationSpeed;
    public string flipDirection;
    public string delayMS;
    public string speed;
    public string angleRange;
    public string offset;
    public string playerBounce;
    public string projectileBounce;
    public string dlc1ComingSoon;
    public string runNumber;
    public string[] modifiers;
    public string currentWeek;
    public string weekWinner;
    public string noWeekWinner;
    public string loading;
    public string timeRemaining;
    public string runEnded;

    public string dlc2Description;
    public string modifiersTitle;
    public string dailyLevel;
    public string gameModes;
    public string notifications;
    public string clear;
}
