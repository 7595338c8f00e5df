/*
 * Plays short character voice lines with timed subtitles in response to gameplay events, through
 * one AudioSource owned by the singleton that OnEnable stores in instance. Event methods such as
 * died, levelChanged and powerupPickedUp roll random chances and call speak, speakRandom or
 * speakSequence. Those refuse while a line is playing or when every line was already spoken;
 * otherwise they queue the lines, dim music and sounds, and start the first. Update advances that
 * queue and the subtitle queue each frame, and in the GAME state fires the level-start,
 * near-record and over-time lines once per attempt. Spoken lines are recorded per level by clip
 * name or per account by id so occurrence limits hold, and changeState sets the state that picks
 * the mixer group and the gating rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Unity component that acts as a singleton. Static members all go through instance, so exactly one
/// enabled copy must exist before any static method is called.
/// </summary>
public class OneLiners:MonoBehaviour
{
    #region Declare

    /// <summary>
    /// One playable voice line, serializable so its clip, volume and rules can be set on the
    /// component in the Unity inspector.
    /// </summary>
    [Serializable]
    public class OneLiner
    {
        public AudioClip clip;
        /// <summary>
        /// Copied onto the AudioSource in startSpeaking when this line starts.
        /// </summary>
        public float volume = 1.0f;
        /// <summary>
        /// Checked by lineSpoken to refuse replays, and by saveOneLiner to decide where the line is
        /// recorded.
        /// </summary>
        public OneLinerOccurrence occurrence = OneLinerOccurrence.ONCE_PER_ACCOUNT;
        /// <summary>
        /// Gameplay states in which the line may play while in the GAME state. An empty array
        /// allows every state.
        /// </summary>
        public GameManager.GameplayState[] gameplayStates;
        /// <summary>
        /// If any line in a sequence sets this, the whole sequence is refused during a speedrun.
        /// </summary>
        public bool disableInSpeedrun;
        /// <summary>
        /// Picks the subtitle colour and prefix, and decides whether the hellium pitch and faster
        /// subtitles apply. Only MARTY gets those.
        /// </summary>
        public Speaker speaker = Speaker.MARTY;
        /// <summary>
        /// Played in order by the subtitle queue when the line starts. An empty array keeps any
        /// subtitles already queued.
        /// </summary>
        public Subtitle[] subtitles;
        /// <summary>
        /// Key stored in the account's oneLinersPerAccount list for ONCE_PER_ACCOUNT lines. Two
        /// lines with the same id share one record.
        /// </summary>
        public byte id;
    }

    /// <summary>
    /// Limits on how often a line may play, as enforced by lineSpoken.
    /// </summary>
    public enum OneLinerOccurrence
    {
        /// <summary>
        /// Never recorded, so it can repeat whenever the speaker is free.
        /// </summary>
        NO_LIMIT,
        /// <summary>
        /// Recorded by clip name in oneLinersPerLevel, which levelChanged replaces with a new list.
        /// </summary>
        ONCE_PER_LEVEL_CHANGE,
        /// <summary>
        /// Recorded by id on the current account, so it plays once for that account.
        /// </summary>
        ONCE_PER_ACCOUNT
    }

    /// <summary>
    /// Who is talking. NOONE means nothing is playing, and drawSubtitles then draws nothing.
    /// </summary>
    public enum Speaker
    {
        NOONE,
        MARTY,
        SATAN,
        POSEIDON
    }

    /// <summary>
    /// One subtitle step: a string key plus how long it stays on screen.
    /// </summary>
    [Serializable]
    public class Subtitle
    {
        /// <summary>
        /// Passed to Strings.getSubtitle to get the displayed text.
        /// </summary>
        public string name;
        /// <summary>
        /// Seconds the text is shown. Update counts it down with Time.deltaTime, and an extra
        /// PAUSE_BETWEEN_SUBTITLES follows.
        /// </summary>
        public float duration;
    }

    /// <summary>
    /// Screen context set through changeState. GAME turns on Update's timed lines and the
    /// gameplay-state filter, and STRIP switches to stripGroup and skips the voice-mute check.
    /// </summary>
    public enum State
    {
        EMPTY,
        GAME,
        MAP,
        MENU,
        STRIP,
        LEVEL_EDITOR
    }

    /// <summary>
    /// Poseidon's lines, grouped by field. The mostly single OneLiner fields are spoken with speak,
    /// and the array fields with speakRandom.
    /// </summary>
    [Serializable]
    public class Poseidon
    {
        public OneLiner aDeadlyTrip;
        public OneLiner allAboardNextStopDeath;
        public OneLiner beExtraCareful;
        public OneLiner[] drown;
        public OneLiner fishesOctopusesYou;
        public OneLiner[] good;
        public OneLiner retiredWeAreJustStarting;
        public OneLiner iAmGodOfSea;
        public OneLiner iAmGodOfSeaTwo;
        public OneLiner[] inevitable;
        public OneLiner[] swimForMe;
        public OneLiner keelhaul;
        public OneLiner letsGetThisOverWith;
        public OneLiner[] looksMeatIsBack;
        public OneLiner MeLine;
        public OneLiner nevermind;
        public OneLiner poseidon;
        public OneLiner[] doSomething;
        public OneLiner smellsFleshy;
        public OneLiner seumSpeedrunnersFromHell;
        public OneLiner toBeeCareful;
        public OneLiner welcomeToMyUnderworld;
        public OneLiner whatWillICatchToday;
        public OneLiner youArentOneOfMyNymphs;
        public OneLiner youAretooFastForSatanNotForMe;
    }

    /// <summary>
    /// Marty's lines. getMartyOneLinersByName matches these exact field names from sensor strings,
    /// so renaming a field breaks any sensor that uses the old name.
    /// </summary>
    [Serializable]
    public class Marty
    {
        public OneLiner beerBottomsUp;
        public OneLiner whatIsThisChina;
        public OneLiner lifeIsTooShortToDrinkCheapBeer;
        public OneLiner whatInTheFuckIsThis;
        public OneLiner teleportFinallyAFasterWayToGetToMyBeer;
        public OneLiner spawnIWishItSpawnedBeer;
        public OneLiner gravityOShitICanFly;
        /// <summary>
        /// Array fields hold variants, and speakRandom picks one of them uniformly.
        /// </summary>
        public OneLiner[] iveGotThePower;
        public OneLiner holyCow;
        public OneLiner[] bullseye;
        public OneLiner burnBabyBurn;
        public OneLiner[] slamDunkBaby;
        public OneLiner[] damnImGood;
        public OneLiner hereWeGoAgain;
        public OneLiner damnYouIxriLio;
        public OneLiner[] hellYeah;
        public OneLiner[] fuckYeah;
        public OneLiner ohhShutUp;
        public OneLiner damnItIsHotInHere;
        public OneLiner[] wohoo;
        public OneLiner fasterThanLight;
        public OneLiner doesThisPortalLeadToMyBeer;
        public OneLiner[] getTheFuckOutOfMyWayFireball;
        public OneLiner iMultitaskBetterThanWindows;
        public OneLiner whistle;
        public OneLiner scottyBeamMeUp;
        public OneLiner seumSpeedrunnersFromHell;
        public OneLiner[] welcomeToSeum;
        public OneLiner seumAwaits;
        public OneLiner imGettingThirsty;
        public OneLiner iWasntPlanningOnShavingToday;
        public OneLiner martyLovesDisco;
        public OneLiner challengeAccepted;
        public OneLiner flappyBird;
        public OneLiner waitingAroundIsNotMyStrongSuit;
        public OneLiner split;
        public OneLiner myWorstEnemyRevolvingDoors;
        public OneLiner spider;
        public OneLiner[] jihaJiha;
        public OneLiner secondBiggestToothPickCollection;
        public OneLiner iDontFeelSoGood;
        public OneLiner amISeeingDouble;
        public OneLiner okDevsJustBecause;
        public OneLiner guitar;
        public OneLiner howAmSsupposedToGetToTheOtherSide;
        public OneLiner stopFidgetingDamnIt;
        public OneLiner nowThatsJustSEOToGetMoreSales;
        public OneLiner choice;
        public OneLiner[] bossLevel;
        public OneLiner motherFuckingRamses;
        public OneLiner[] iFinallyFoundYouYouBastard;
        public OneLiner sneaky;
        public OneLiner geronimo;
        /// <summary>
        /// Lines that RestartLevelCallback cuts off when a level restarts; other lines keep
        /// playing.
        /// </summary>
        public OneLiner[] RestartInterruptLines;
        public OneLiner thisIsTheMostWonderfulThingIveSeen;
        public OneLiner willYouStopHidingShitBehindFlag;
        public OneLiner pinball;
        public OneLiner ahMadeIt;
        public OneLiner bangBang;
        public OneLiner sledgeHammer;
        public OneLiner[] setSails;
        public OneLiner isThatGiantFuckingSword;
        public OneLiner iAmMotherFuckingFlamethrower;
        public OneLiner imGonnaPuke;
        public OneLiner[] incoming;
        public OneLiner whatIsItSomeKindOfSickPuzzle;
        public OneLiner[] yeaa;
        public OneLiner iAmGravityGod;
        public OneLiner[] watchIt;
        public OneLiner[] eagleEye;
        public OneLiner[] sniper;
        public OneLiner[] fightingFireWithFire;
        public OneLiner[] secretLevel;
        public OneLiner[] ritualPerformed;
        public OneLiner[] downWeGo;
        public OneLiner[] gettingHotter;
        public OneLiner[] iLoveSecrets;
        public OneLiner[] firstPlace;
        public OneLiner[] secondPlace;
        public OneLiner[] thirdPlace;
        public OneLiner[] firstTen;
        public OneLiner[] dominated;
        public OneLiner[] godlike;
        public OneLiner[] putPortalBeforePlaying;
        public OneLiner[] levelDoesntHaveBeer;
        public OneLiner[] placeASpawnPoint;
        public OneLiner[] imMakingGoodLevel;
        public OneLiner[] goodLevelIncoming;
        public OneLiner publishedNowWeWait;
        public OneLiner publishedGloryAwaits;
        public OneLiner publishedWaitOnRoyalties;
        public OneLiner[] placePlatformLevelDone;
        public OneLiner mattyPleaseKneel;
        public OneLiner chrisPleaseKneel;
        public OneLiner elSpermadorPleaseKneel;
        public OneLiner deadmanPleaseKneel;
        public OneLiner kingOreoPleaseKneel;
        public OneLiner mrGentlePleaseKneel;
        public OneLiner blkPleaseKneel;
        public OneLiner maniaxPleaseKneel;
        public OneLiner fatelessPleaseKneel;
        public OneLiner[] welcomeSirMatty;
        public OneLiner[] welcomeSirChris;
        public OneLiner[] welcomeSirSpermador;
        public OneLiner[] welcomeSirDeadman;
        public OneLiner[] welcomeSirOreo;
        public OneLiner[] welcomeSirGentle;
        public OneLiner[] welcomeSirBLK;
        public OneLiner[] welcomeSirManiax;
        public OneLiner[] welcomeSirFateless;
        public OneLiner standNowAndJoin;
        public OneLiner rocketJump;
        public OneLiner rocketRide;
        public OneLiner roar;
        public OneLiner[] roarUsage;
        public OneLiner shadowWorld;
        public OneLiner shadowWorldFirstUse;
        public OneLiner shadowWorldMultiple;
        public OneLiner isThisQuidditchAgain;
        public OneLiner thatHypnotizeShit;
        public OneLiner longWayToTheTop;
        public OneLiner drainingBrainResources;
        public OneLiner dontTellMeWhatToDo;
        public OneLiner nothingIsOutOfReach;
        public OneLiner notMakingChoiceAgain;
        public OneLiner doesntLookFunnyToMe;
        public OneLiner nopNotGettingTired;
        public OneLiner copyPastingLevels;
        public OneLiner thisIsJustSadism;
        public OneLiner itsHighNoonAlienDemons;
        public OneLiner mrGentleHereYouGo;
        public OneLiner rememberImmortalityMachine;
        public OneLiner spaceItsToBigPlace;
        public OneLiner spaceFinalFrontier;
        public OneLiner aliensAreReal;
        public OneLiner ancientAliens;
        public OneLiner dlcMustHaveRunOutOfMoney;
        public OneLiner powerUnlimitedPower;
        public OneLiner feelingWeReNotInHell;
        public OneLiner momSaidSpaceIsLikeBeer;
        public OneLiner iDidntKnowSpaceWasSoPink;
        public OneLiner isThatAPickle;
        public OneLiner[] alyale;
        public OneLiner amISeaSickOrJustHangover;
        public OneLiner[] boomBaby;
        public OneLiner butSomehowIFeelViolated;
        public OneLiner butIRetired;
        public OneLiner cheatCode;
        public OneLiner[] chug;
        public OneLiner WhoLine;
        public OneLiner[] daily;
        public OneLiner dontLookDown;
        public OneLiner[] downWeGoMegaGravity;
        public OneLiner dailyStart;
        public OneLiner getReadyPosidon;
        public OneLiner howAmISupposedToGetUpThere;
        public OneLiner imGonnaTalkInAAMeeting;
        public OneLiner finalyFoundYouBlueBastard;
        public OneLiner iHeardYouWhatYouYellinAbout;
        public OneLiner isntDoubleJumpEnought;
        public OneLiner wrongKindOfWet;
        public OneLiner[] doubleJump;
        public OneLiner[] kaboom;
        public OneLiner keelAWhat;
        public OneLiner letsKickItToHighBeer;
        public OneLiner beerBackOnTheMenu;
        public OneLiner manIJustWantToBeeDrunk;
        public OneLiner[] manILoveCrafts;
        public OneLiner[] multifunctionalNothingIsComplicated;
        public OneLiner nowThisIsAFall;
        public OneLiner okYouGotAPoint;
        public OneLiner satan;
        public OneLiner satanAndPoseidonAreAlchoholics;
        public OneLiner soMuchLiquidNoneIsBeer;
        public OneLiner[] longShot;
        public OneLiner thisThingHasAntiAntiGravity;
        public OneLiner thisThingHasJumpAndJump;
        public OneLiner[] thunder;
        public OneLiner ughSmellsFishy;
        public OneLiner waterHellIndeed;
        public OneLiner whatAreYouCatchingWithThis;
        public OneLiner whereAreYouHidingAleOffshorePlatforms;
        public OneLiner whyDontYouWalkThePlank;
        public OneLiner wrongVersion;
        public OneLiner yeahSo;
        public OneLiner shit;
    }

    /// <summary>
    /// Satan's lines, looked up by field name in getSatanOneLinersByName. Event code speaks them
    /// through satanSpeak, which is silent in DLC1 levels.
    /// </summary>
    [Serializable]
    public class Satan
    {
        public OneLiner[] tooSlowMortal;
        public OneLiner[] mmmBarbeque;
        public OneLiner[] excellentHahaha;
        public OneLiner fatality;
        public OneLiner[] yees;
        public OneLiner welcomeToHellMartyEnjoyTheRide;
        public OneLiner youKnowGoodPeopleDontEndUpHere;
        public OneLiner iKnow;
        public OneLiner martyNooneWillBlameYouForGivingUp;
        public OneLiner itsAGoodDayToDie;
        public OneLiner jumpingAroundLikeALittleBunnyA;
        public OneLiner[] fasterFaster;
        public OneLiner hiHowAreYouDoingMarty;
        public OneLiner martyHowYouDoing;
        public OneLiner notYourFaultCauseYouReSlowMaybeYouReBornLikeThat;
        public OneLiner seumSpeedrunnersFromHell;
        public OneLiner welcomeToSeum;
        public OneLiner seumAwaits;
        public OneLiner iHopeYouReNotScaredOfMummies;
        public OneLiner iHopeYouLikeThightSpaces;
        public OneLiner martyYouKnowWhatTimeItIs;
        public OneLiner peekaboo;
        public OneLiner fivePointsForSlytherin;
        public OneLiner firewallBreached;
        public OneLiner lookDownMarty;
        public OneLiner danceForMe;
        public OneLiner itsAGoodDayToDieSpeedrunSelector;
        public OneLiner getAGameWithEasyDifficultyPussy;
        public OneLiner[] haha;
        public OneLiner[] daily;
        public OneLiner marty;
        public OneLiner WhoLine;
        public OneLiner tiredOfEscapeRooms;
    }

    #endregion Declare

    /// <summary>
    /// Pitch used for Marty's voice and the death grunt when the hellium setting is on.
    /// </summary>
    public static float HELLIUM_PITCH = 1.3f;
    /// <summary>
    /// Set in OnEnable; every static member reads and writes state through it.
    /// </summary>
    public static OneLiners instance;
    /// <summary>
    /// Starts as EMPTY, so the first changeState call does not stop any speech.
    /// </summary>
    public State state = State.EMPTY;
    /// <summary>
    /// Mixer output for voice lines in every state except STRIP.
    /// </summary>
    public AudioMixerGroup voicesGroup;
    /// <summary>
    /// Mixer output used only while state is STRIP.
    /// </summary>
    public AudioMixerGroup stripGroup;

    public Poseidon _poseidon = new Poseidon();

    /// <summary>
    /// Metadata of the level given to levelChanged. Its name picks the level-specific lines and its
    /// times drive the speedrun lines.
    /// </summary>
    private LevelMetadata.Record currentLevelMetadata;
    /// <summary>
    /// Set by levelChanged and read in Update and in the gameplay-state filter. Before the first
    /// levelChanged call it is null.
    /// </summary>
    private GameManager currentGameManager;
    /// <summary>
    /// Created in Awake. isPlaying on this source is the single test for "speaking".
    /// </summary>
    private AudioSource audioSource;
    /// <summary>
    /// Each flag makes its line fire once per attempt. RestartLevelCallback resets all three, and
    /// levelChanged resets only startLevelLineTold.
    /// </summary>
    private bool startLevelLineTold;
    private bool nearEndLevelLineTold;
    private bool timeElapsedLineTold;
    /// <summary>
    /// Deaths since the last levelChanged. It is not reset on restart, so repeated restarts raise
    /// it toward the 5, 9 and 15 thresholds.
    /// </summary>
    private int deathCount;
    /// <summary>
    /// Queue of lines for the current sequence. Element 0 is the line playing now, and Update
    /// removes it when the source stops.
    /// </summary>
    private List<OneLiner> activeSequence;

    /// <summary>
    /// Clip names of ONCE_PER_LEVEL_CHANGE lines already spoken. It is only created in
    /// levelChanged, so lines with that occurrence need levelChanged to have run.
    /// </summary>
    private List<string> oneLinersPerLevel;
    /// <summary>
    /// Queue of subtitles for the current line. Element 0 is on screen or in its trailing pause.
    /// </summary>
    private List<Subtitle> activeSubtitles;
    /// <summary>
    /// Text drawn by drawSubtitles. An empty string hides the subtitle.
    /// </summary>
    public static string activeSubtitle;
    public static Speaker activeSpeaker;
    /// <summary>
    /// Seconds left to show the current subtitle text; once below zero the pause counter starts.
    /// </summary>
    private float subtitleCounter;
    /// <summary>
    /// Seconds of blank gap after the text. When it drops below zero, the next subtitle is loaded.
    /// </summary>
    private float subtitlePauseCounter;
    private const float PAUSE_BETWEEN_SUBTITLES = 0.25f;

    // PUBLIC FACING
    public static Marty marty { get { return instance._marty; } }

    /// <summary>
    /// These static accessors read through instance, so they throw if no component has been enabled
    /// yet.
    /// </summary>
    public static Satan satan { get { return instance._satan; } }
    public static Poseidon poseidon { get { return instance._poseidon; } }

    public Marty _marty = new Marty();

    public Satan _satan = new Satan();


    #region Unity events

    /// <summary>
    /// Builds the voice AudioSource at runtime as a non-looping 2D source (spatialBlend 0) that
    /// never plays on its own. It also resets the static subtitle state, which survives between
    /// instances.
    /// </summary>
    private void Awake()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;
        audioSource.volume = 1.0f;
        audioSource.pitch = 1.0f;
        audioSource.spatialBlend = 0.0f;

        activeSequence = new List<OneLiner>();
        activeSubtitle = string.Empty;
        activeSubtitles = new List<Subtitle>();
        activeSpeaker = Speaker.NOONE;
        SubtitlesPsd.init();
    }

    private void OnEnable()
    {
        // Runs on each enable, so the most recently enabled component becomes the one every static
        // call uses.
        OneLiners.instance = this;
    }

    private void Start()
    {
        // Registered here and removed in OnDestroy, so a destroyed component is not called back on
        // restart.
        Game.restartLevelCallbacks.Add(RestartLevelCallback);
    }

    private void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    /// <summary>
    /// Runs on every level restart. It re-arms the once-per-attempt Update lines and stops speech
    /// only when the playing line belongs to RestartInterruptLines.
    /// </summary>
    public void RestartLevelCallback()
    {

        instance.startLevelLineTold = false;
        instance.nearEndLevelLineTold = false;
        instance.timeElapsedLineTold = false;

        if (isSpeaking())
        {
            // The head of activeSequence is the line currently playing.
            OneLiner currentLine = instance.activeSequence.FirstOrDefault();
            if (currentLine != null && Array.IndexOf(marty.RestartInterruptLines, currentLine) >= 0)
            {
                stopSpeaking();
            }
        }
    }

    private void Update()
    {

        // The source has finished the head line, so it is dropped and the next one is started.
        // With lines A and B queued, B starts in the first frame A is no longer playing.
        if (activeSequence.Count > 0 && !isSpeaking())
        {
            activeSequence.RemoveAt(0);

            if (activeSequence.Count > 0)
            {
                startSpeaking(activeSequence.First());
            }
            else
            {
                // Sequence over, so drawSubtitles stops drawing.
                activeSpeaker = Speaker.NOONE;
            }
        }

        if (activeSubtitles.Count > 0)
        {
            // Phase one: count the text time down. Only after it goes below zero is the text
            // cleared and the pause counted, so the gap always follows the text.
            subtitleCounter -= Time.deltaTime;

            if (subtitleCounter < 0)
            {
                activeSubtitle = string.Empty;
                
                subtitlePauseCounter -= Time.deltaTime;
            }

            // The subtitle is done. If the text ran out and the pause ran out in the same frame,
            // the next one still loads now. With duration 2 and pause 0.25, the text shows for 2s
            // and is blank for 0.25s.
            if (subtitlePauseCounter < 0)
            {
                activeSubtitles.RemoveAt(0);

                if (activeSubtitles.Count > 0)
                {
                    setNextSubtitle();
                }
                else
                {
                    activeSubtitle = string.Empty;
                }
            }
        }

        if (state == State.GAME)
        {

            // Timed lines run only during live play, once spawn-time capture is over and the
            // gameplay state is IN_GAME.
            if (!currentGameManager.captureLevelSpawnTime &&
                currentGameManager.gameplayState == GameManager.GameplayState.IN_GAME)
            {

                float currentLevelTime = currentGameManager.calculateCurrentLevelTime();

                if (!startLevelLineTold && currentLevelTime > 1.0f)
                {
                    // Set before speaking, so the level-start block runs once per attempt even
                    // when every speak call below is refused.
                    startLevelLineTold = true;

                    // The fun ones

                    bool triggered = false;
                    // Each name check is independent, and triggered holds the result for the
                    // matching level. At most one of these lines plays, because speak refuses
                    // while another line is playing.
                    if (currentLevelMetadata.name == "The Wall") triggered = speak(marty.whatIsThisChina);
                    if (currentLevelMetadata.name == "Centrifuge") triggered = speak(marty.whatInTheFuckIsThis);
                    if (currentLevelMetadata.name == "Assembly") triggered = speak(marty.holyCow);
                    if (currentLevelMetadata.name == "Labyrinth") triggered = speak(satan.welcomeToHellMartyEnjoyTheRide);

                    if (currentLevelMetadata.name == "Jumping Jacks") triggered = speakSequence(new[] { satan.youKnowGoodPeopleDontEndUpHere, marty.ohhShutUp });
                    if (currentLevelMetadata.name == "Firestarter") triggered = speakSequence(new[] { marty.damnItIsHotInHere, satan.iKnow });

                    if (currentLevelMetadata.name == "Meat Factory") triggered = speak(satan.itsAGoodDayToDie);
                    if (currentLevelMetadata.name == "Follow Me") triggered = speak(marty.imGettingThirsty);
                    if (currentLevelMetadata.name == "Swingers") triggered = speak(marty.iWasntPlanningOnShavingToday);
                    if (currentLevelMetadata.name == "Disco") triggered = speak(marty.martyLovesDisco);
                    if (currentLevelMetadata.name == "Devils Pass") triggered = speak(marty.challengeAccepted);
                    if (currentLevelMetadata.name == "Flappier Bird") triggered = speak(marty.flappyBird);
                    if (currentLevelMetadata.name == "Patience") triggered = speak(marty.waitingAroundIsNotMyStrongSuit);
                    if (currentLevelMetadata.name == "Fan") triggered = speak(marty.myWorstEnemyRevolvingDoors);
                    if (currentLevelMetadata.name == "Spider") triggered = speak(marty.spider);

                    if (currentLevelMetadata.name == "Leviathan") triggered = speak(marty.secondBiggestToothPickCollection);
                    if (currentLevelMetadata.name == "Toilette") triggered = speak(marty.iDontFeelSoGood);
                    if (currentLevelMetadata.name == "Immortality Machine") triggered = speak(marty.okDevsJustBecause);
                    if (currentLevelMetadata.name == "Guitar") triggered = speak(marty.guitar);
                    if (currentLevelMetadata.name == "Grappling Hook") triggered = speak(marty.howAmSsupposedToGetToTheOtherSide);
                    if (currentLevelMetadata.name == "Firecraft") triggered = speak(marty.nowThatsJustSEOToGetMoreSales);
                    if (currentLevelMetadata.name == "Choice") triggered = speak(marty.choice);

                    if (currentLevelMetadata.name == "Pyramid") triggered = speakSequence(new[] { satan.iHopeYouReNotScaredOfMummies, marty.motherFuckingRamses });
                    if (currentLevelMetadata.name == "S(A)TAN") triggered = speakRandom(marty.iFinallyFoundYouYouBastard);
                    if (currentLevelMetadata.name == "Gutenberg") triggered = speak(satan.iHopeYouLikeThightSpaces);
                    if (currentLevelMetadata.name == "6:6:6") triggered = speak(satan.martyYouKnowWhatTimeItIs);

                    if (currentLevelMetadata.name == "Peekaboo") triggered = speak(satan.peekaboo);

                    if (currentLevelMetadata.name == "Make A Wish") triggered = speak(marty.whatIsItSomeKindOfSickPuzzle);
                    if (currentLevelMetadata.name == "Supersonic") triggered = speak(marty.isThisQuidditchAgain);
                    if (currentLevelMetadata.name == "Hexagon") triggered = speak(marty.thatHypnotizeShit);
                    if (currentLevelMetadata.name == "Dont Touch That") triggered = speak(marty.dontTellMeWhatToDo);
                    if (currentLevelMetadata.name == "Unreachable Fire") triggered = speak(marty.nothingIsOutOfReach);
                    if (currentLevelMetadata.name == "Wild West") triggered = speak(marty.notMakingChoiceAgain);
                    if (currentLevelMetadata.name == "Funny Farm") triggered = speak(marty.doesntLookFunnyToMe);
                    if (currentLevelMetadata.name == "Thorns") triggered = speak(marty.nopNotGettingTired);
                    if (currentLevelMetadata.name == "Flying Squirrel") triggered = speak(marty.copyPastingLevels);
                    if (currentLevelMetadata.name == "Burnt Waffle") triggered = speak(marty.thisIsJustSadism);
                    if (currentLevelMetadata.name == "Clockwork") triggered = speak(marty.mrGentleHereYouGo);
                    if (currentLevelMetadata.name == "Turntable") triggered = speak(marty.rememberImmortalityMachine);

                    // Poseidon DLC
                    if (currentLevelMetadata.name == "Wrapper") triggered = speakSequence(new[] { poseidon.welcomeToMyUnderworld, marty.butIRetired, poseidon.retiredWeAreJustStarting, marty.shit });
                    if (currentLevelMetadata.name == "Grab that beer") triggered = speakSequence(new[] { poseidon.youArentOneOfMyNymphs, marty.butSomehowIFeelViolated });
                    if (currentLevelMetadata.name == "See Saw") triggered = speak(marty.soMuchLiquidNoneIsBeer);
                    if (currentLevelMetadata.name == "Don't panic") triggered = speak(poseidon.beExtraCareful);
                    if (currentLevelMetadata.name == "Round and around") triggered = speak(marty.satanAndPoseidonAreAlchoholics);
                    if (currentLevelMetadata.name == "H.E.T.") triggered = speak(poseidon.allAboardNextStopDeath);
                    if (currentLevelMetadata.name == "Ruins") triggered = speak(marty.wrongKindOfWet);
                    if (currentLevelMetadata.name == "Hive") triggered = speakSequence(new[] { poseidon.toBeeCareful, marty.manIJustWantToBeeDrunk });
                    if (currentLevelMetadata.name == "Shore Leave") triggered = speakSequence(new[] {
                            marty.whyDontYouWalkThePlank, poseidon.iAmGodOfSea, marty.yeahSo, poseidon.iAmGodOfSeaTwo, marty.iHeardYouWhatYouYellinAbout, poseidon.nevermind
                        });
                    if (currentLevelMetadata.name == "Hell Twister") triggered = speak(marty.whereAreYouHidingAleOffshorePlatforms);
                    if (currentLevelMetadata.name == "Ballerina fall") triggered = speak(marty.nowThisIsAFall);
                    if (currentLevelMetadata.name == "Jump the Plank") triggered = speakSequence(new[] { poseidon.keelhaul, marty.keelAWhat, poseidon.aDeadlyTrip });
                    if (currentLevelMetadata.name == "Poseidon's Crack") triggered = speak(poseidon.letsGetThisOverWith);

                    if (currentLevelMetadata.name == "Stairway to Hell") triggered = speak(marty.finalyFoundYouBlueBastard);

                    if (currentLevelMetadata.name == "Stairway to Hell") triggered = speak(marty.finalyFoundYouBlueBastard);

                    if (currentLevelMetadata.name == "Double Bounce Arena") triggered = speakSequence(new[] { marty.whatAreYouCatchingWithThis, poseidon.fishesOctopusesYou });
                    if (currentLevelMetadata.name == "Hidden treasure") triggered = speakSequence(new[] { marty.cheatCode, marty.wrongVersion });

                    // The sensible ones
                    if (!triggered && Random.Range(0f, 1f) < 0.1f)
                    {
                        // A 10% roll after no level line was accepted, and only DLC1 and DLC2
                        // levels have options. Other levels leave this null and nothing is spoken.
                        List<OneLiner> sensibleOptions = null;
                        // DLC1
                        if (LevelSelector.isDLC1(Game.currentLevel))
                        {
                            // Options are tried in list order, not shuffled. Once-per-account
                            // lines that were already spoken are refused, so later entries play on
                            // later visits.
                            sensibleOptions = new List<OneLiner>
                            {
                                marty.spaceItsToBigPlace,
                                marty.aliensAreReal,
                                marty.ancientAliens,
                                marty.feelingWeReNotInHell,
                                marty.momSaidSpaceIsLikeBeer,
                                marty.iDidntKnowSpaceWasSoPink,
                            };
                        } else if (LevelSelector.isDLC2(Game.currentLevel)) {
                            sensibleOptions = new List<OneLiner>
                            {
                               marty.waterHellIndeed,
                               marty.ughSmellsFishy,
                               marty.amISeaSickOrJustHangover,
                               marty.imGonnaTalkInAAMeeting,
                               poseidon.whatWillICatchToday,
                               poseidon.youAretooFastForSatanNotForMe,
                            };
                        }
                        if (sensibleOptions != null)
                        {
                            var randomized = false;
                            // Stops at the first option speak accepts, or when the list is empty.
                            // With three options where the first two are already spoken, it tries
                            // three times and plays the third.
                            while (!randomized)
                            {
                                randomized = speak(sensibleOptions[0]);
                                sensibleOptions.RemoveAt(0);
                                if (sensibleOptions.Count == 0) break;
                            }
                        }
                    }
                    
                    // DEATHS

                    if (deathCount > 5)
                    {
                        // Death lines use the count from this level. Each speak is refused while a
                        // line plays, so a later threshold line only gets through when earlier
                        // calls were refused, for example because they were already spoken once
                        // per account.
                        speak(marty.hereWeGoAgain);
                    }
                    if (deathCount > 9)
                    {
                        if (LevelSelector.isDLC2(Game.currentLevel))
                        {
                            speak(poseidon.welcomeToMyUnderworld);
                        }
                        else
                        {
                            // satanSpeak is silent in DLC1 levels, so those levels get no line at
                            // this threshold.
                            satanSpeak(satan.martyNooneWillBlameYouForGivingUp);
                        }
                    }
                    if (deathCount > 15)
                    {
                        speak(marty.damnYouIxriLio);
                    }
                }

                // Near speedrun time

                float uberSkullTime = uberSkullTimeForLevel(currentLevelMetadata);

                // uberSkullTimeForLevel returns -1 when the level has no record time, which
                // disables this block. With an uberTime of 30000 it returns 30.0, and the line can
                // fire after 24.0, which is 80%. DLC2 levels never get it.
                if (!nearEndLevelLineTold && uberSkullTime != -1.0f &&
                    currentLevelTime > uberSkullTime * 0.8f && !LevelSelector.isDLC2(Game.currentLevel))
                {

                    // Set before the 5% roll, so a missed roll does not get another chance this
                    // attempt.
                    nearEndLevelLineTold = true;

                    if (Random.Range(0f, 1f) < 0.05f)
                    {
                        satanSpeak(satan.fasterFaster);
                    }
                }

                // Speedrun time elapsed

                float skullTime = skullTimeForLevel(currentLevelMetadata);

                // Same pattern against the normal skull time: once past it, one 2% roll per
                // attempt. DLC2 levels are skipped.
                if (!timeElapsedLineTold && skullTime != -1 && currentLevelTime > skullTime && !LevelSelector.isDLC2(Game.currentLevel))
                {

                    timeElapsedLineTold = true;

                    if (Random.Range(0f, 1f) < 0.02f)
                    {
                        satanSpeak(satan.notYourFaultCauseYouReSlowMaybeYouReBornLikeThat);
                    }
                }
            }

        }
    }

    #endregion

    #region Subtitles

    public static void drawSubtitles()
    {

        // Draws only when there is text and a speaker. Update clears the speaker when a sequence
        // ends and stopSpeaking clears both, which hides the box.
        if (activeSubtitle != string.Empty
            && activeSpeaker != Speaker.NOONE)
        {
            // Every stash here is matched by the unstash at the end, so other UI drawing keeps its
            // own transform.
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);
            
            // Marty, and any other speaker besides Satan and Poseidon, is drawn in white.
            var subtitleColor = "white";
            if (activeSpeaker == Speaker.SATAN) {
                subtitleColor = "red";
            } else if (activeSpeaker == Speaker.POSEIDON) {
                subtitleColor = "#5584fa";
            }
            var speakerName = "Marty: ";
            if (activeSpeaker == Speaker.SATAN) speakerName = "Satan: ";
            else if (activeSpeaker == Speaker.POSEIDON) speakerName = "Poseidon: "; 
            var subtitle = speakerName + activeSubtitle;
            // The label below is placed inside SubtitlesPsd.subtitlesBackground_rect, so the
            // background must be drawn or updated first.
            SubtitlesPsd.draw_subtitlesBackground(0, 0, 0.5f, 1.0f, 1.0f, 1.0f);
            var fontSize = 30;
            if (GameSettings.isJapaneseLanguage())
            {
                fontSize = 28; //J subtitles are bigger than the UI, so we reduce it
            }
            SeumUI.label(SubtitlesPsd.subtitlesBackground_rect, subtitle, fontSize, TextAnchor.MiddleCenter, subtitleColor);

            SeumUI.unstashMatrix();
        }
    }

    public static void drawSubtitlesDLCIntro()
    {
        //this is a hack, we know it does not use Satan or Poseidon Subs.
        if (activeSubtitle != string.Empty)
        {
            SeumUI.stashAndReplaceMatrix(SeumUI.responsiveBottomCenter);

            var subtitleColor = "white";
            var subtitle = "Marty: " + activeSubtitle;
            SubtitlesPsd.draw_subtitlesBackground(0, 0, 0.5f, 1.0f, 1.0f, 1.0f);
            var fontSize = 30;
            if (GameSettings.isJapaneseLanguage())
            {
                fontSize = 28; //J subtitles are bigger than the UI, so we reduce it
            }
            SeumUI.label(SubtitlesPsd.subtitlesBackground_rect, subtitle, fontSize, TextAnchor.MiddleCenter, subtitleColor);

            SeumUI.unstashMatrix();
        }
    }

    /// <summary>
    /// Does nothing when subtitles are turned off in settings. A non-empty array replaces the queue
    /// and shows its first entry right away.
    /// </summary>
    public static void playSubtitles(Subtitle[] subtitles)
    {
        if (!GameSettings.settings.displaySubtitles) return;

        if (subtitles.Length > 0)
        {
            instance.activeSubtitles.Clear();
            instance.activeSubtitles.AddRange(subtitles);
            setNextSubtitle();
        }
    }

    #endregion

    #region Talk

    /// <summary>
    /// One line played as a sequence of one, with the same gates. It returns false when refused,
    /// which callers use to try a fallback.
    /// </summary>
    public static bool speak(OneLiner oneLiner, bool ignoreCurrentSpeaker = false)
    {
        return speakSequence(new[] { oneLiner }, ignoreCurrentSpeaker);
    }

    public static bool speakRandom(OneLiner[] oneLiners, bool ignoreCurrentSpeaker = false)
    {
        // Random.Range with int arguments excludes the upper bound, so each index from 0 to
        // Length-1 is equally likely. An array of 3 gives 0, 1 or 2.
        var index = Random.Range(0, oneLiners.Length);
        return speak(oneLiners[index], ignoreCurrentSpeaker);
    }

    /// <summary>
    /// The gates run in order, and any failure returns false without touching the current speech.
    /// ignoreCurrentSpeaker skips only the first gate; the spoken, state, speedrun and mute checks
    /// still apply.
    /// </summary>
    public static bool speakSequence(OneLiner[] oneLiners, bool ignoreCurrentSpeaker = false)
    {
        if (!ignoreCurrentSpeaker && isSpeaking()) return false;
        // Refused only if every line was already spoken. If at least one line is still new, the
        // whole sequence plays again, including lines that were spoken before.
        if (linesSpoken(oneLiners)) return false;
        // The gameplay-state filter only applies in the GAME state. In menus and on the map it is
        // skipped, and it would need currentGameManager there.
        if (instance.state == State.GAME && !linesHaveRightGameplayState(oneLiners)) return false;
        if (Game.isSpeedrun() && disabledInSpeedrun(oneLiners)) return false;
        if (instance.state != State.STRIP)
        {
            // In STRIP the voice mute and volume settings are ignored, since that state routes to
            // its own mixer group.
            if (AudioManager.muteVoices || AudioManager.voicesVolume < 0.01f) return false;
        }

        instance.activeSequence.Clear();
        instance.activeSequence.AddRange(oneLiners);

        // The dim lasts half a second longer than the audio itself. Two clips of 2.0s and 1.5s dim
        // music and sounds for 4.0s.
        var totalClipLength = 0.5f;    // we play more later
        foreach (var oneLiner in oneLiners) totalClipLength += oneLiner.clip.length;

        AudioManager.dimMusicTemporarily(totalClipLength);
        AudioManager.dimSoundsTemporarily(totalClipLength);

        // Only the first line is started here; Update starts each following line when the source
        // stops.
        startSpeaking(instance.activeSequence.First());

        return true;
    }

    private static void startSpeaking(OneLiner oneLiner)
    {
        // Recorded before playback, so lineSpoken already reports this line as spoken while it
        // plays. The record holds even if speech is stopped at once.
        saveOneLiner(oneLiner);

        instance.audioSource.clip = oneLiner.clip;
        instance.audioSource.volume = oneLiner.volume;
        // With the hellium setting on, only Marty's lines are pitched up, to 1.3.
        instance.audioSource.pitch = GameSettings.settings.hellium && oneLiner.speaker == Speaker.MARTY ? HELLIUM_PITCH : 1f;
        instance.audioSource.Play();

        activeSpeaker = oneLiner.speaker;

        playSubtitles(oneLiner.subtitles);
    }

    #endregion

    #region Subtitles

    /// <summary>
    /// Loads the head of activeSubtitles onto the screen and arms both counters. Callers must make
    /// sure the queue is not empty.
    /// </summary>
    private static void setNextSubtitle()
    {
        var subtitle = instance.activeSubtitles.First();
        activeSubtitle = Strings.getSubtitle(subtitle.name);
        // Marty's subtitles are shortened to match the raised pitch. A 4.0s subtitle is shown for
        // 3.0s under hellium.
        instance.subtitleCounter = subtitle.duration * (GameSettings.settings.hellium && activeSpeaker == Speaker.MARTY ? 0.75f : 1f); //if helium speed up
        instance.subtitlePauseCounter = PAUSE_BETWEEN_SUBTITLES;
    }

    #endregion Subtitles

    #region Internal

    /// <summary>
    /// NO_LIMIT lines fall through both branches and are never recorded. The Contains checks keep
    /// each clip name or id in its list once.
    /// </summary>
    private static void saveOneLiner(OneLiner oneLiner)
    {
        if (oneLiner.occurrence == OneLinerOccurrence.ONCE_PER_LEVEL_CHANGE)
        {
            if (!instance.oneLinersPerLevel.Contains(oneLiner.clip.name))
            {
                instance.oneLinersPerLevel.Add(oneLiner.clip.name);
            }

        }
        else if (oneLiner.occurrence == OneLinerOccurrence.ONCE_PER_ACCOUNT)
        {
            if (!Accounts.current.oneLinersPerAccount.Contains(oneLiner.id))
            {
                // Per-account records are keyed by id rather than clip name, unlike the per-level
                // list.
                Accounts.current.oneLinersPerAccount.Add((byte)oneLiner.id);
            }
        }
    }

    /// <summary>
    /// Speaking means the voice AudioSource is playing. A sequence counts as not speaking during
    /// the frame between two of its lines.
    /// </summary>
    public static bool isSpeaking()
    {
        return instance.audioSource.isPlaying;
    }

    /// <summary>
    /// Used by died to cut off only Marty, so a Satan or Poseidon line already playing carries on.
    /// </summary>
    private static bool isMartySpeaking()
    {
        return isSpeaking() && activeSpeaker == Speaker.MARTY;
    }

    /// <summary>
    /// Remaining time of the current line plus the full lengths of the queued ones. With a 3s line
    /// played for 1s and a 2s line queued, the result is 2 + 2 = 4. With no sequence it is 0.
    /// </summary>
    public static float timeLeftToSpeakOut()
    {
        var timeLeft = 0.0f;

        if (instance.activeSequence.Count > 0)
        {
            timeLeft = instance.activeSequence[0].clip.length - instance.audioSource.time;

            for (var i = 1; i < instance.activeSequence.Count; ++i)
            {
                timeLeft += instance.activeSequence[i].clip.length;
            }
        }

        return timeLeft;
    }

    /// <summary>
    /// Clears the line queue, the subtitles and the speaker, then stops the source. The null checks
    /// let it run even if Awake has not created these yet.
    /// </summary>
    public static void stopSpeaking()
    {
        if (instance.activeSequence != null)
        {
            instance.activeSequence.Clear();
        }

        activeSpeaker = Speaker.NOONE;

        if (instance.activeSubtitles != null)
        {
            instance.activeSubtitles.Clear();
        }
        activeSubtitle = string.Empty;

        if (instance.audioSource != null)
        {
            // The clip is cleared as well as stopped, so the source holds no reference to the old
            // line.
            instance.audioSource.clip = null;
            instance.audioSource.Stop();
        }
    }

    private static bool lineSpoken(OneLiner oneLiner)
    {
        if (oneLiner.occurrence == OneLinerOccurrence.NO_LIMIT)
        {
            return false;

        } else if (oneLiner.occurrence == OneLinerOccurrence.ONCE_PER_LEVEL_CHANGE)
        {
            return instance.oneLinersPerLevel.Contains(oneLiner.clip.name);

        } else
        {
            return Accounts.current.oneLinersPerAccount.Contains(oneLiner.id);
        }
    }

    /// <summary>
    /// True only if every line was spoken; an empty array counts as all spoken. speakSequence uses
    /// this, so a partly new sequence still plays.
    /// </summary>
    private static bool linesSpoken(OneLiner[] oneLiners)
    {
        foreach (var oneLiner in oneLiners)
        {
            if (!lineSpoken(oneLiner)) return false;
        }

        return true;
    }

    /// <summary>
    /// True as soon as any line was spoken. standingStill uses it to play Poseidon's idle lines
    /// only until the first of them has been heard.
    /// </summary>
    private static bool anyLineSpoken(OneLiner[] oneLiners)
    {
        foreach (var oneLiner in oneLiners)
        {
            if (lineSpoken(oneLiner)) return true;
        }

        return false;
    }

    private static bool lineHasRightGameplayState(OneLiner oneLiner)
    {
        // An empty gameplayStates array means any state is allowed. Otherwise the game manager's
        // current state must be in the array.
        return oneLiner.gameplayStates.Length == 0 || Array.IndexOf(oneLiner.gameplayStates, instance.currentGameManager.gameplayState) >= 0;
    }

    /// <summary>
    /// One line with the wrong state rejects the whole sequence.
    /// </summary>
    private static bool linesHaveRightGameplayState(OneLiner[] oneLiners)
    {
        foreach (var oneLiner in oneLiners)
        {
            if (!lineHasRightGameplayState(oneLiner)) return false;
        }

        return true;
    }

    /// <summary>
    /// One flagged line silences the whole sequence during a speedrun.
    /// </summary>
    private static bool disabledInSpeedrun(OneLiner[] oneLiners)
    {
        foreach (var oneLiner in oneLiners)
        {
            if (oneLiner.disableInSpeedrun) return true;
        }

        return false;
    }

    /// <summary>
    /// Turns the level's normal time into the units of calculateCurrentLevelTime by scaling by
    /// 0.001, so 45000 becomes 45.0. Zero or a negative value gives the -1 sentinel that Update
    /// checks for.
    /// </summary>
    private static float skullTimeForLevel(LevelMetadata.Record record)
    {
        if (record.normalTime <= 0) return -1.0f;

        return record.normalTime * 0.001f;
    }

    /// <summary>
    /// Same scaling for the record time. 30000 becomes 30.0, and a time that is not set returns -1.
    /// </summary>
    private static float uberSkullTimeForLevel(LevelMetadata.Record record)
    {
        if (record.uberTime <= 0) return -1.0f;

        return record.uberTime * 0.001f;
    }

    #endregion

    #region Events

    /// <summary>
    /// Must be called when a level loads. It sets the metadata and game manager used by Update and
    /// the sensors, and clears the per-level flag and the death count. The near-end and over-time
    /// flags are only reset by RestartLevelCallback.
    /// </summary>
    public static void levelChanged(int level, GameManager gameManager)
    {
        instance.currentLevelMetadata = LevelMetadata.levels[level];
        instance.currentGameManager = gameManager;
        instance.startLevelLineTold = false;
        instance.deathCount = 0;

        // The boss and secret-level lines are tried in that order. If the boss line starts,
        // speakRandom refuses the secret line because a line is already playing.
        if (LevelSelector.isBossLevel(level)) speakRandom(marty.bossLevel);
        // The secret-level line is only for bribenia levels the account has not finished yet.
        if (Array.IndexOf(LevelSelector.bribeniaLevels, level) >= 0 && !Accounts.current.levels[level].finished) speakRandom(marty.secretLevel);

        // A new list means ONCE_PER_LEVEL_CHANGE lines can play again on this level.
        instance.oneLinersPerLevel = new List<string>();

    }

    public static void levelFinishedWithoutSkull()
    {
        // 30% chance. DLC2 levels get Poseidon's line; elsewhere satanSpeak, which stays silent in
        // DLC1 levels.
        if (Random.Range(0f, 1f) < 0.3f)
        {
            if (LevelSelector.isDLC2(Game.currentLevel))
            {
                speak(poseidon.keelhaul);
            }
            else
            {
                satanSpeak(satan.tooSlowMortal);
            }
        }
    }

    public static void died()
    {
        // Counted before any line is chosen, so the death thresholds in Update see this death on
        // the next level start.
        instance.deathCount++;

        // Cuts Marty off so the reaction can start. A Satan or Poseidon line that is already
        // playing stays, and the reaction below is then refused.
        if (isMartySpeaking()) stopSpeaking();

        // Half volume when a voice reaction was chosen. It stays 0.5 even if that speak call is
        // refused, and only the no-line branches raise it to full.
        var deathGruntVolume = 0.5f;

        if (LevelSelector.isDLC2(Game.currentLevel))
        {
            // firstDeath sums deaths across the account. Endless mode never gets the first-death
            // line.
            if (firstDeath() && !Game.isEndless())
            {
                speakRandom(poseidon.inevitable);
            }
            else
            {
                // One roll across 10% bands: 0–0.1, 0.1–0.2 and 0.2–0.3 always pick a line.
                // 0.3–0.4 picks one only outside endless mode; otherwise that band falls to the
                // full-volume grunt.
                var randomFloat = Random.Range(0f, 1f);
                if (randomFloat < 0.1f)
                {
                    speakRandom(poseidon.drown);
                }
                else if (randomFloat < 0.2f)
                {
                    speakRandom(poseidon.good);
                }
                else if (randomFloat < 0.3f)
                {
                    speakRandom(poseidon.swimForMe);
                }
                else if (randomFloat < 0.4f && !Game.isEndless())
                {
                    speakRandom(poseidon.inevitable);
                }
                else
                {
                    deathGruntVolume = 1f;
                }
            }
        } 
        else if (firstDeath() && !Game.isEndless())
        {
            satanSpeak(satan.mmmBarbeque);
        } 
        else
        {
            // Same bands as the DLC2 branch, using Satan's lines.
            var randomFloat = Random.Range(0f, 1f);
            if (randomFloat < 0.1f)
            {
                satanSpeak(satan.yees);
            }
            else if (randomFloat < 0.2f)
            {
                satanSpeak(satan.excellentHahaha);
            }
            else if (randomFloat < 0.3f)
            {
                satanSpeak(satan.fatality);
            }
            else if (randomFloat < 0.4f && !Game.isEndless())
            {
                satanSpeak(satan.mmmBarbeque);
            }
            else
            {
                deathGruntVolume = 1.0f;
            }
        }

        // Sets the volume on every entry of the shared grunt list before a random one is played.
        // The volume stays on those definitions until the next death.
        var deathSound = LevelSelector.isDLC2(Game.currentLevel) ? AudioManager.sounds2D.yarrDeathGrunt : AudioManager.sounds2D.deathGrunt;
        foreach (var soundDef in deathSound)
        {
            soundDef.volume = deathGruntVolume;
        }
        
        AudioManager.playRandom2DSound(deathSound, false, GameSettings.settings.hellium ? HELLIUM_PITCH : 1f);
    }

    /// <summary>
    /// Walks the account's levels and adds up timesDied, stopping early once the total passes 1.
    /// Counts of 0, 1 and 0 give 1, which is true; 1 and 1 give 2, which is false on the second
    /// level.
    /// </summary>
    private static bool firstDeath()
    {
        var timesDied = 0;
        foreach (var levelData in Accounts.current.levels)
        {
            timesDied += levelData.timesDied;
            if (timesDied > 1) return false;
        }

        return true;
    }

    // Pickups

    public static void beerPickedUp()
    {

        // Six 10% bands with one roll, one band per line group. A roll of 0.6 or higher, 40% of
        // pickups, says nothing.
        var randomFloat = Random.Range(0f, 1f);

        if (randomFloat < 0.1f)
        {
            speak(marty.beerBottomsUp);

        }
        else if (randomFloat < 0.2f)
        {
            speak(marty.lifeIsTooShortToDrinkCheapBeer);

        }
        else if (randomFloat < 0.3f)
        {
            speak(marty.letsKickItToHighBeer);

        }
        else if (randomFloat < 0.4f)
        {
            speakRandom(marty.chug);

        }
        else if (randomFloat < 0.5f)
        {
            speakRandom(marty.manILoveCrafts);

        }
        else if (randomFloat < 0.6f)
        {
            speakRandom(marty.yeaa);
        }
    }

    public static void baconPickedUp()
    {

        // Unlike beer, bacon and presents try a line on every pickup; speak's own gates decide
        // whether it plays.
        speakRandom(marty.yeaa);
    }

    public static void presentPickedUp()
    {

        speakRandom(marty.yeaa);
    }

    public static void powerupPickedUp(PowerupType power)
    {

        // Stays false when the powerup has no line of its own, or when speak refused it, for
        // example because it was already spoken.
        var spoken = false;
        if (power == PowerupType.GRAVITY)
        {
            spoken = speak(marty.gravityOShitICanFly);

        }
        else if (power == PowerupType.TELEPORT)
        {
            spoken = speak(marty.teleportFinallyAFasterWayToGetToMyBeer);

        }
        else if (power == PowerupType.SPAWNING_PLATFORM)
        {
            spoken = speak(marty.spawnIWishItSpawnedBeer);

        }
        else if (power == PowerupType.SPLIT)
        {
            spoken = speak(marty.split);

        }
        else if (power == PowerupType.ROCKET)
        {
            spoken = speak(marty.rocketJump);

        }
        else if (power == PowerupType.ROAR)
        {
            spoken = speak(marty.roar);

        }
        else if (power == PowerupType.FLIP)
        {
            spoken = speak(marty.shadowWorld);
        }
        else if (power == PowerupType.ACROBATICS)
        {
            spoken = speakRandom(new[] { marty.thisThingHasAntiAntiGravity, marty.thisThingHasJumpAndJump, marty.isntDoubleJumpEnought });
        }

        // Fallback roll of 15%, followed by a coin flip that only counts in DLC1. In DLC1 the odds
        // are 7.5% for powerUnlimitedPower and 7.5% for iveGotThePower; elsewhere all 15% go to
        // iveGotThePower.
        if (!spoken && Random.Range(0f, 1f) < 0.15f)
        {
            if (Random.Range(0f, 1f) < 0.5f && LevelSelector.isDLC1(Game.currentLevel))
            {
                speak(marty.powerUnlimitedPower);
            }
            else
            {
                speakRandom(marty.iveGotThePower);
            }
        }
    }

    public static void triggerActivated(float playerDistance)
    {
        var randomFloat = Random.Range(0f, 1f);

        // Past 35 units there are two 15% bands for long shots; closer there are five 5% bands.
        // One roll picks the band, and the rest says nothing.
        if (playerDistance > 35f)
        {
            if (randomFloat < 0.15f)
            {
                speakRandom(marty.eagleEye);
            }
            else if (randomFloat < 0.3f)
            {
                speakRandom(marty.sniper);
            }
        }
        else
        {
            if (randomFloat < 0.05f)
            {
                speakRandom(marty.bullseye);
            }
            else if (randomFloat < 0.1f)
            {
                speak(marty.burnBabyBurn);
            }
            else if (randomFloat < 0.15f)
            {
                speakRandom(marty.slamDunkBaby);
            }
            else if (randomFloat < 0.2f)
            {
                speakRandom(marty.damnImGood);
            }
            else if (randomFloat < 0.25f)
            {
                speakRandom(marty.boomBaby);
            }
        }

        // Firewall Satan talk

        if (instance.currentLevelMetadata.name == "Firewall")
        {
            // Tried after the random line, so on this level it is refused if a line above just
            // started.
            speak(satan.firewallBreached);
        }
    }

    public static void levelFinished(bool skullWon, int score)
    {
        // score is used as a finishing rank from 0 up. 0, 1 and 2 get the place lines, 3 and 4 the
        // top-ten lines. Any other score only speaks when the skull was won.
        if (score == 0)
        {
            speakRandom(marty.firstPlace);
        }
        else if (score == 1)
        {
            speakRandom(marty.secondPlace);
        }
        else if (score == 2)
        {
            speakRandom(marty.thirdPlace);
        }
        else if (score == 3 || score == 4)
        {
            speakRandom(marty.firstTen);
        }
        else if (skullWon)
        {
            // Joining the four arrays makes every phrase equally likely, rather than every group.
            var goodPhrases = new List<OneLiner>();
            goodPhrases.AddRange(marty.fuckYeah);
            goodPhrases.AddRange(marty.hellYeah);
            goodPhrases.AddRange(marty.dominated);
            goodPhrases.AddRange(marty.godlike);

            speakRandom(goodPhrases.ToArray());
        }
    }

    public static void bouncedOff()
    {

        // 20% chance per bounce; rocketJumped uses the same lines at 30%.
        if (Random.Range(0f, 1f) < 0.2f)
        {
            speakRandom(marty.wohoo);
        }
    }

    public static void rocketJumped()
    {

        if (Random.Range(0f, 1f) < 0.3f)
        {
            speakRandom(marty.wohoo);
        }
    }

    public static void ridingRocket()
    {

        speak(marty.rocketRide);
    }

    public static void roarUsed()
    {

        if (Random.Range(0f, 1f) < 0.1f)
        {
            speakRandom(marty.roarUsage);
        }
    }

    public static void standingStill(float time)
    {

        // The whistle is checked first. If it starts, the idle lines below are refused in this
        // call because a line is playing.
        if (time > 15f && !lineSpoken(marty.whistle))
        {
            speak(marty.whistle);

        }

        if (LevelSelector.isDLC2(Game.currentLevel))
        {
            // In DLC2, Poseidon's idle lines play until any one of them has been spoken.
            if (time > 20f && !anyLineSpoken(poseidon.doSomething))
            {
                speakRandom(poseidon.doSomething);
            }
        } else if (time > 20f && !lineSpoken(satan.hiHowAreYouDoingMarty) && !lineSpoken(satan.martyHowYouDoing))
        {
            if (Random.Range(0f, 1f) < 0.5f)
            {
                satanSpeak(satan.hiHowAreYouDoingMarty);
            }
            else
            {
                satanSpeak(satan.martyHowYouDoing);
            }
        }
    }

    public static void crackedPlatformDestroyed()
    {

        if (instance.currentLevelMetadata.name == "Fall Through")
        {
            speak(marty.sledgeHammer);
        }
    }

    public static void ringTriggerActivated()
    {

        if (instance.currentLevelMetadata.name == "Quidditch")
        {
            speak(satan.fivePointsForSlytherin);
        }
    }

    public static void movingPlatformActivated()
    {

        if (instance.currentLevelMetadata.name == "Gunslinger")
        {
            speak(marty.iAmMotherFuckingFlamethrower);

        }
        else if (instance.currentLevelMetadata.name == "Leviathan")
        {
            speak(marty.iAmGravityGod);

        }
    }

    public static void fireballDestroyed()
    {

        if (Random.Range(0f, 1f) < 0.1f)
        {
            speakRandom(marty.fightingFireWithFire);
        }
    }

    public static void ritualPerformed()
    {
        speakRandom(marty.ritualPerformed);
    }

    public static void mapGoingDown(int floor)
    {
        var randomFloat = Random.Range(0f, 1f);

        // Below floor 4, 80% downWeGo; floors 4 to 6, 40%; floor 7 and up, 20%. The rest of each
        // band says gettingHotter.
        if (floor < 4)
        {
            if (randomFloat < 0.8f)
            {
                speakRandom(marty.downWeGo);
            }
            else
            {
                speakRandom(marty.gettingHotter);
            }
        }
        else if (floor < 7)
        {
            if (randomFloat < 0.4f)
            {
                speakRandom(marty.downWeGo);
            }
            else
            {
                speakRandom(marty.gettingHotter);
            }
        }
        else
        {
            if (randomFloat < 0.2f)
            {
                speakRandom(marty.downWeGo);
            }
            else
            {
                speakRandom(marty.gettingHotter);
            }
        }
    }

    public static void enteredShadowWorld()
    {
        speak(marty.shadowWorldFirstUse);
    }

    public static void multipleUseOfShadowWorld()
    {
        speak(marty.shadowWorldMultiple);
    }

    /// <summary>
    /// Sensor entry point: the string is a Marty or Satan field name, resolved by reflection.
    /// Inside this method the bool parameter hides the static marty property.
    /// </summary>
    public static void sensorTriggered(string oneLiner, bool marty)
    {
        OneLiner[] oneLiners = marty ? getMartyOneLinersByName(oneLiner) : getSatanOneLinersByName(oneLiner);
        if (oneLiners.Length == 0)
        {
            // An unknown name is logged and ignored, so a mistyped sensor name only shows up as a
            // warning.
            Debug.LogWarning((marty ? "Marty's" : "Satan's") + " oneliner '" + oneLiner + "' doesn't exist.");
            return;
        }

        // very specific cases

        var levelMetadata = instance.currentLevelMetadata;
        // Reads the level time through currentGameManager, so levelChanged must have run before
        // any sensor fires.
        var levelTime = instance.currentGameManager.calculateCurrentLevelTime();

        // Scaled without the -1 sentinel. An unset uberTime gives 0, and the Blink check below can
        // then never pass.
        var uberSkullTime = levelMetadata.uberTime * 0.001f;

        var randomFloat = Random.Range(0f, 1f);

        if (oneLiner == "doesThisPortalLeadToMyBeer")
        {
            if (randomFloat < 0.01f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "fasterThanLight" && levelMetadata.name == "Blink")
        {
            // Only on Blink, only while under 70% of the record time, and then a 30% roll. With
            // uberTime 20000 the level time must be below 14.0. On any other level this name falls
            // through to the last branch and plays without a roll.
            if (levelTime < uberSkullTime * 0.7f && randomFloat < 0.3f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "getTheFuckOutOfMyWayFireball")
        {
            if (randomFloat < 0.1f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "jihaJiha")
        {
            if (randomFloat < 0.2f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "setSails")
        {
            if (randomFloat < 0.2f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "incoming")
        {
            if (randomFloat < 0.3f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "iLoveSecrets")
        {
            // secretFound is set before speaking, so the line is tried only once per level data,
            // even if speak refuses it.
            var levelData = Game.getCurrentLevelData();
            if (!levelData.secretFound)
            {
                levelData.secretFound = true;

                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "watchIt")
        {
            // One roll serves every level check, with 10% on two levels and 20% on two others. Any
            // other level says nothing for this name.
            if (levelMetadata.name == "Devils Pass" && randomFloat < 0.1f)
            {
                speakRandom(oneLiners);
            }
            if (levelMetadata.name == "Saw Mill" && randomFloat < 0.1f)
            {
                speakRandom(oneLiners);
            }
            if (levelMetadata.name == "Gutenberg" && randomFloat < 0.2f)
            {
                speakRandom(oneLiners);
            }
            if (levelMetadata.name == "Fan" && randomFloat < 0.2f)
            {
                speakRandom(oneLiners);
            }
        }
        else if (oneLiner == "iMultitaskBetterThanWindows" && levelMetadata.name == "Going Under")
        {
            // Only after the gravity powerup was picked up on this level; on other levels this
            // name reaches the last branch.
            if (instance.currentGameManager.pickedUpPowerup(PowerupType.GRAVITY))
            {
                speakRandom(oneLiners);
            }
        } else
        {
            // Every other name, including the level-restricted names on other levels, is spoken
            // with no roll.
            speakRandom(oneLiners);
        }
    }

    #endregion

    #region Internal

    /// <summary>
    /// Satan is silent in DLC1 levels and on the one level isWorkshopLevelWithDLC1Environment
    /// matches; callers get no result back.
    /// </summary>
    private static void satanSpeak(OneLiner oneLiner)
    {
        var level = Game.currentLevel;
        if (isWorkshopLevelWithDLC1Environment(level) || LevelSelector.isDLC1(level)) return;
        speak(oneLiner);
    }

    private static void satanSpeak(OneLiner[] oneLiners)
    {
        var level = Game.currentLevel;
        if (isWorkshopLevelWithDLC1Environment(level) || LevelSelector.isDLC1(level)) return;
        speakRandom(oneLiners);
    }

    /// <summary>
    /// True only for level index 498 when its environmentId equals the index of "Hell7" in
    /// LevelMetadata.environments. If that name is missing, IndexOf gives -1 and the match depends
    /// on the stored id.
    /// </summary>
    private static bool isWorkshopLevelWithDLC1Environment(int level)
    {
        var isWorkshopLevelWithDLC1Environment = false;
        const int wildWest498 = 498; // levelNumber for Wild west
        const string environmentName = "Hell7";
        var hell7EnvironmentId = Array.IndexOf(LevelMetadata.environments, environmentName);
        if ( level == wildWest498 )
        {
            // there AREN'T two hell7 entries in LevelMetadata.environments, however,
            // we need to prevent Wild West to receive DLC1 texts in Vanilla, and set
            // and double check that the environment is hell 7
            isWorkshopLevelWithDLC1Environment = LevelMetadata.levels[level].environmentId == hell7EnvironmentId;  // it is the hell7 env.
        }
        return isWorkshopLevelWithDLC1Environment;
    }

    #endregion

    #region other Unity functions

    #region State

    /// <summary>
    /// Leaving any non-EMPTY state for a different one stops current speech. Setting the same state
    /// keeps it, as does the first call from EMPTY. The mixer output is re-chosen on every call.
    /// </summary>
    public static void changeState(State nextState)
    {
        if (instance.state != State.EMPTY & instance.state != nextState) stopSpeaking();

        instance.state = nextState;
        instance.audioSource.outputAudioMixerGroup = instance.state == State.STRIP ? instance.stripGroup : instance.voicesGroup;
    }

    #endregion

    #region Get

    /// <summary>
    /// Scans Marty's public fields for an exact, case-sensitive name. A single field comes back as
    /// a one-element array and an array field as itself. An unknown name returns an empty array,
    /// which sensorTriggered treats as missing.
    /// </summary>
    public static OneLiner[] getMartyOneLinersByName(string oneLinerName)
    {
        var fields = typeof(Marty).GetFields();
        foreach (var field in fields)
        {
            if (field.Name == oneLinerName)
            {
                var oneLinerOrOneLiners = field.GetValue(marty);
                if (oneLinerOrOneLiners is OneLiner)
                {
                    var oneLiner = (OneLiner)oneLinerOrOneLiners;
                    return new[] { oneLiner };
                }

                return (OneLiner[])oneLinerOrOneLiners;
            }
        }

        return new OneLiner[0];
    }

    /// <summary>
    /// Same lookup over Satan's fields, read from the satan instance.
    /// </summary>
    public static OneLiner[] getSatanOneLinersByName(string oneLinerName)
    {
        var fields = typeof(Satan).GetFields();
        foreach (var field in fields)
        {
            if (field.Name == oneLinerName)
            {
                var oneLinerOrOneLiners = field.GetValue(satan);
                if (oneLinerOrOneLiners is OneLiner)
                {
                    var oneLiner = (OneLiner)oneLinerOrOneLiners;
                    return new[] { oneLiner };
                }

                return (OneLiner[])oneLinerOrOneLiners;
            }
        }

        return new OneLiner[0];
    }

    /// <summary>
    /// Flattens every Marty field into one array, adding single lines directly and expanding the
    /// array fields.
    /// </summary>
    public static OneLiner[] getMartyOneLiners()
    {
        var oneLiners = new List<OneLiner>();

        var fields = typeof(Marty).GetFields();
        foreach (var field in fields)
        {
            var oneLinerOrOneLiners = field.GetValue(marty);
            if (oneLinerOrOneLiners is OneLiner)
            {
                oneLiners.Add((OneLiner)oneLinerOrOneLiners);
            }
            else
            {
                oneLiners.AddRange((OneLiner[])oneLinerOrOneLiners);
            }
        }

        return oneLiners.ToArray();
    }

    #endregion

    #endregion

    #region Editor debug

    /// <summary>
    /// Plays a sequence with every gate skipped: it stops current speech, then queues and dims as
    /// speakSequence does. startSpeaking still records each line as it starts.
    /// </summary>
    public static void DEBUG_speakSequence(OneLiner[] sequence)
    {
        stopSpeaking();

        instance.activeSequence.Clear();

        var totalClipLength = 0.5f;    // we play more later
        foreach (var oneliner in sequence)
        {
            totalClipLength += oneliner.clip.length;
            instance.activeSequence.Add(oneliner);
        }

        AudioManager.dimMusicTemporarily(totalClipLength);
        AudioManager.dimSoundsTemporarily(totalClipLength);

        startSpeaking(instance.activeSequence.First());
    }

    #endregion Editor debug
}
