/*
 * Runs the first-person player each frame. It reads Rewired input for look, movement, firing and
 * powers, passes movement to the CharacterMotor, and drives a CharacterView instantiated
 * separately (camera, hands, effects). Update picks one mode per frame, in this order: following a
 * teleport path, rewinding a split, sticking after a teleport, or normal play. It then applies
 * shake, blur, hand wobble, the trajectory preview and the walk sound, and LateUpdate places the
 * view from transforms captured in performFixedUpdate. Most power actions report to Replay before
 * they run, timestamps of -1 mean inactive, and RestartLevelCallback puts the state back to level
 * start.
 */
using Rewired;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
    /// <summary>
    /// Eight unit-length directions on the ground plane: four diagonals and four axes. handleInput
    /// snaps every non-zero move input to the one with the largest dot product, so how far an
    /// analog stick is pushed does not change the resulting direction's length.
    /// </summary>
    private static UnityEngine.Vector3[] availableDirections = new UnityEngine.Vector3[]
    {
        new UnityEngine.Vector3(1f, 0f, 1f).normalized,
        new UnityEngine.Vector3(-1f, 0f, 1f).normalized,
        new UnityEngine.Vector3(1f, 0f, -1f).normalized,
        new UnityEngine.Vector3(-1f, 0f, -1f).normalized,
        new UnityEngine.Vector3(-1f, 0f, 0f).normalized,
        new UnityEngine.Vector3(1f, 0f, 0f).normalized,
        new UnityEngine.Vector3(0f, 0f, -1f).normalized,
        new UnityEngine.Vector3(0f, 0f, 1f).normalized
    };
    /// <summary>
    /// Normal downward gravity. It is restored on restart, when a powerup is picked up and when the
    /// gravity power is released; gravityPower(true) applies its negation, so going up uses the
    /// same strength.
    /// </summary>
    public static Vector3 GRAVITY = new Vector3(0, -10, 0);

    /// <summary>
    /// Seconds of speed boost left. Update counts it down by frame time and applies the boost ratio
    /// while it stays above zero; pickupSpeedup sets it to ENDLESS_SPEEDUP_DURATION.
    /// </summary>
    public float speedUpSeconds = 0f;
    /// <summary>
    /// Skipped by Unity serialization, so it always starts at -1 rather than a value saved in the
    /// scene or prefab.
    /// </summary>
    [NonSerialized]
    public float edgeJumpTimestamp = -1f;

    public CharacterView characterView;
    private CharacterMotor motor;
    private CharacterController characterController;

    public GameObject projectileOrigin;
    public GameObject projectile;
    public GameObject projectileRocket;
    public GameObject projectileTeleport;
    /// <summary>
    /// Teleport projectile in flight. While it is set, the next Fire2 teleports along its path
    /// instead of shooting another projectile, and the hand shows the alternate teleport effect.
    /// </summary>
    public Projectile activeTeleportProjectile = null;
    public GameObject projectilePlatform;
    /// <summary>
    /// Platform projectile in flight. While it is set, the next Fire2 places a platform at its
    /// position and kills it; it also raises the slow-time signal from 0.04 to 0.06.
    /// </summary>
    public Projectile activePlatformProjectile = null;

    public PowerupType power = PowerupType.NONE;
    public bool teleportExitSignal = false;
    public bool teleportKillSignal = false;
    public GameObject teleportSignalObject = null;
    public Vector3 teleportSignalNormal = Vector3.zero;
    /// <summary>
    /// Path being replayed by followPathUpdate. While it is non-null, Update skips every other
    /// movement mode and keeps the motor disabled; followPathUpdate clears it through
    /// finishFollowPath.
    /// </summary>
    public ProjectilePath followPath = null;
    /// <summary>
    /// Seconds into the path, measured from the first point's timestamp rather than absolute
    /// projectile time.
    /// </summary>
    public float followPathTime = 0.0f;
    public float timeSampled = 0.0f;
    /// <summary>
    /// Index of the path point being approached. It only moves forward during playback, and
    /// startFollowingPath seeds it with the point nearest the player.
    /// </summary>
    public uint currentIndex = 0;
    /// <summary>
    /// Offset picked by startFollowingPath so the character capsule fits at the end of the path; it
    /// is added to every position set during playback.
    /// </summary>
    private Vector3 followPathOffset = Vector3.zero;
    /// <summary>
    /// Roars used since the last landing. The activation check caps it at 3, and it is cleared on
    /// grounding, landing, powerup pickup and restart; the hand plate shows the count.
    /// </summary>
    public int roarChargeCount = 0;
    /// <summary>
    /// Time of the last roar activation, -1 when no roar is pushing. A roar pushes for 0.5 seconds
    /// after this time unless Fire2 is released first.
    /// </summary>
    private float roarTimestamp = -1f;
    private float lastRocketTimestamp = -1f;
    public float shadowWorldTimestamp = -1f;
    /// <summary>
    /// Static freeze state shared by every instance. While freezeTimestamp is -1, freezeRatio stays
    /// at 1; once it is set, Update eases the ratio toward 0.01, and freezeTime adds frame time
    /// scaled by the ratio.
    /// </summary>
    public static float freezeTimestamp = -1f;
    public static float freezeRatio = 1f;
    public static float freezeTime = 0f;
    /// <summary>
    /// Static flag for which world is shown. The FLIP power toggles it, syncShadowObjects applies
    /// it to level objects, and restart clears it.
    /// </summary>
    public static bool inShadowWorld = false;
    /// <summary>
    /// Counts shadow-world toggles that each follow the previous one within 3 seconds; once it goes
    /// above 5, a one-liner plays.
    /// </summary>
    private static int shadowCounter = 0;
    public float startMegaGravityTimestamp = -1f;
    public float currentMegaGravityTimestamp = -1f;
    public bool tryingToUseMegaGravity = false;
    /// <summary>
    /// Pitch limits in degrees; rotationY is clamped to this range every frame in handleMouseLook.
    /// </summary>
    public float minimumY = -89f;
    public float maximumY = 89f;
    /// <summary>
    /// Start of the current screen shake, -1 before any. shakeInterval is its length, and
    /// shakeRotation is the per-frame offset that tiltCamera multiplies into the camera rotation.
    /// </summary>
    private float shakeTimestamp = -1f;
    private float shakeInterval = 0.7f;
    private Quaternion shakeRotation = Quaternion.identity;
    public static int bribeniaBloodSplatterOnPlatform = 0;
    public float portalPassTime = -1f;
    /// <summary>
    /// Time of the last show or hide change. Starting at -10 puts the hand animation factor at 40
    /// or more on the first frame, which Lerp clamps to 1, so the hand starts fully in its pose.
    /// </summary>
    public float handEqupiedTimestamp = -10f;
    private float teleportedInAirTime = -1f;
    private float beerPickedUpTime = -1f;
    private float waitForNextCycleTimestamp = -1f;
    /// <summary>
    /// Camera root transforms captured on fixed steps. LateUpdate reads an interpolated position
    /// from them so the view moves smoothly between physics steps.
    /// </summary>
    private TransformInterpolation viewInterpolation = new TransformInterpolation();

    /// <summary>
    /// Position and camera angles from the previous frame. Any change refreshes lastActionTime,
    /// which feeds the standing-still one-liners.
    /// </summary>
    private Vector3 lastPosition = Vector3.zero;
    private Vector3 lastLocalEulerAngles = Vector3.zero;

    /// <summary>
    /// Start of the sticking phase after teleporting out of a downward-facing surface, -1 when
    /// inactive. While it is set, Update runs the sticking branch instead of normal movement.
    /// </summary>
    private float stickedToWallTime = -1f;
    public bool bribeniaBackwards = true;
    public float slowTimeTimestamp = -1f;
    public float slowTimeResource = 5f;
    public const float slowTimeResourceMax = 5f;
    public const float slowTimeResourceActivateLevel = 0.4f;

    public static int bribeniaHeadbangDestroyed = 0;

    /// <summary>
    /// Sum of squared move input over the level, added every handleInput call and reset on restart.
    /// </summary>
    public static float bribeniaInputMovement = 0f;

    /// <summary>
    /// Boost length in seconds and speed multipliers: endless mode uses ENDLESS_SPEEDUP_STRENGTH,
    /// every other mode uses WORKSHOP_SPEEDUP_STRENGTH.
    /// </summary>
    public const float ENDLESS_SPEEDUP_DURATION = 1.5f;
    public const float ENDLESS_SPEEDUP_STRENGTH = 1.4f;
    public const float WORKSHOP_SPEEDUP_STRENGTH = 1.9f;
    /// <summary>
    /// Game session whose finish replay has already been started, so Replay.playFromStart runs once
    /// per finished session rather than every frame.
    /// </summary>
    private int lastReplaySessionPlaybackFinishId = -1;

    /// <summary>
    /// State for the level 180 gaze puzzle: the candle name being looked at, when gazing at it
    /// started, and when its lights were switched on (-1 when off).
    /// </summary>
    private string lastSecretHit;
    private int secretIndex;
    private float lastSecretHitTimestamp = -1f;
    private float turnOffTimestamp = -1f;
    /// <summary>
    /// Ring buffer of the last six candle choices, 0 for left and 1 for right, written at
    /// secretIndex modulo 6. correctStack holds the order that, read oldest first, triggers the
    /// secret.
    /// </summary>
    private int[] secretStack = new int[6] { -1, -1, -1, -1, -1, -1 };
    private int[] correctStack = new int[6] { 0, 1, 1, 0, 1, 0 };
    private GameObject lastHit = null;
    /// <summary>
    /// Yaw gathered in the air since the last full turn; ballerinaMultipler counts full turns in
    /// the current air time and sets the announcement text.
    /// </summary>
    private float ballerinaCounter = 0f;
    private int ballerinaMultipler = 0;
    public int ballerinaScore = 0;
    public int ballerinaBribeniaScore = 0;
    /// <summary>
    /// Times when pitch was last in the bottom band (below 10) and the top band (above 75); the
    /// gaps between them detect a headbang.
    /// </summary>
    private float headbangDownTimestamp = 0f;
    private float headbangUpTimestamp = 0f;
    /// <summary>
    /// Signed yaw since the last counted swim swing. Swings must alternate in direction to count
    /// after the first one.
    /// </summary>
    private float swimLikeFishInputSum = 0f;
    private const float swimLikeFishStartingLength = 5f;
    private const float swimLikeFishLength = 10f;
    private const float swimLikeFishMaxLength = 125f;
    /// <summary>
    /// Seconds without turning while moving; once it passes 0.2, the swim streak ends.
    /// </summary>
    private float restingTimeSum = 0f;
    private int swimLikeFishSwingCount = 0;
    /// <summary>
    /// Time the current swim streak began, set on its first swing; streak time added to swimTime is
    /// measured from here.
    /// </summary>
    private float startedSwimmingTimestamp = -1f;
    private bool lastSwingDirection = false;
    /// <summary>
    /// Total seconds of qualifying swim streaks this level, reset on restart.
    /// </summary>
    public float swimTime = 0f;
    /// <summary>
    /// Multiplier on vertical look input, 1 by default, so zero would lock pitch changes from the
    /// mouse.
    /// </summary>
    private int canRotateY = 1;
    /// <summary>
    /// Snapped move input from the last handleInput, in local space. Its z is also written into
    /// every replay record by recordPosition.
    /// </summary>
    private Vector3 directionVector = Vector3.zero;
    private bool walkSoundShouldPlayLastFrame;
    private WalkSound walkSound;

    /// <summary>
    /// Per-frame walk request: Update clears shouldPlay, handleInput sets it when moving on the
    /// ground, and updateWalkSound reads it. fadeSeconds sets how fast the loop fades out.
    /// </summary>
    class WalkSound
    {
        public float fadeSeconds = 0f;
        public bool shouldPlay = false;
    }

    private AudioSource walkAudioSource;

    private GameManager gameManager;

    /// <summary>
    /// Pitch in degrees, clamped to minimumY..maximumY. rotationX, by contrast, holds only this
    /// frame's yaw change, because yaw is applied to the body transform straight away.
    /// </summary>
    public float rotationY = 0F;
    public float rotationX = 0F;

    public GameObject cameraRoot;

    public float handMovementCounter = 0f;
    /// <summary>
    /// 1 when no wall is close on the right, lower near one. It blends the projectile start point
    /// from the middle shoot line toward the attractor line and bends the aim slightly.
    /// </summary>
    private float distanceFromWallToRightRatio = 0f;
    /// <summary>
    /// Extra hand tilt eased toward targetHandAngle. currentHeadOffsetY lifts the camera when
    /// standing near a ledge.
    /// </summary>
    private float currentHandAngle = 0f;
    private float targetHandAngle = 0f;
    private float currentHeadOffsetY = 0f;
    /// <summary>
    /// Camera root's local height at Start; tiltCamera adds the ledge offset and the motor's
    /// capsule offset to it every frame.
    /// </summary>
    private float originalHeadY = 0f;

    // Screen shake variables
    float shakeImpactVelocity = 0f;

    public GameObject landParticles;
    public GameObject landParticlesSmall;

    public bool handEqupied = false;

    const float helperYAxisMovingDelayDuration = 0.25f;
    const float helperYAxisReturnDelayDuration = 0.75f;
    const float helperYAxisSnapSpeed = 7f;
    const float helperYAxisSnapSpeedSlow = 2f;
    const float helperYAxisSnapSpeedFast = 10f;
    const float helperAxisMoveSpeed = 5f;
    const int returnFromTop = 1;
    const int returnFromBot = 2;

    private int returnYToCenter = 0;
    private float helperYAxisMovingDelay = 0;
    private float helperYAxisReturnDelay = 0;

    /// <summary>
    /// Both fields are declared on one line and share a type.
    /// </summary>
    private float originalFOV, originalSensitivity;

    /// <summary>
    /// Set when an air teleport is requested within 0.2 seconds of the previous one; Update shoots
    /// the queued projectile once that delay has passed.
    /// </summary>
    private bool teleportActivatedInAir = false;

    /// <summary>
    /// Makes the merge sound play once per split rewind; it is cleared when the rewind ends and on
    /// restart.
    /// </summary>
    private bool mergeSoundPlayed = false;
    /// <summary>
    /// Seconds one beer's blur lasts, measured from beerPickedUpTime.
    /// </summary>
    const float drunkennessDuration = 2.5f;

    /// <summary>
    /// Curve driving both blur amounts over the drunk time; drinkBeer picks it.
    /// </summary>
    AnimationCurve drunkBlurCurve;

    /// <summary>
    /// Time spent near an edge; it is declared here and read nowhere in this class.
    /// </summary>
    private float timeOnEdge = 0f;

    /// <summary>
    /// Seconds the motor stays off after sticking to a surface. Split sampling uses the same value
    /// as its interval, which gives 20 samples per second.
    /// </summary>
    const float STICKING_TIME = 0.05f;

    /// <summary>
    /// Seconds over which stickingFallCurve, sampled from 0 to 1, scales the fall speed cap back up
    /// after the stick.
    /// </summary>
    const float STICKING_FALL_TIME = 0.1f;
    public AnimationCurve stickingFallCurve;

    private float currentCameraTiltAngle = 0f;
    /// <summary>
    /// Extra FOV degrees earned from forward speed. tiltCamera also uses it as the camera's pitch
    /// angle, so a fast player's view dips slightly.
    /// </summary>
    private float cameraSpeedEffect = 0f;

    /// <summary>
    /// Normal fall speed cap, set to 20 in Start and restored after wall sticking and on restart.
    /// </summary>
    private float maxFallSpeed;

    /// <summary>
    /// The split buffer covers 3960 seconds at 20 samples per second, which is 79200 records. The
    /// static array is shared by all instances.
    /// </summary>
    const int SPLIT_FRAME_RECORD_SECONDS = 60 * 60 + 6 * 60;
    const int SPLIT_FRAME_SAMPLES_PER_SECOND = 20;
    struct SplitFrameRecord
    {
        public Vector3 position;
        public float rotationX;
        public float rotationY;
    };

    /// <summary>
    /// Number of records written since the split started; record 0 is always the split origin,
    /// written by doFire2.
    /// </summary>
    private int splitFrameCounter = 0;
    /// <summary>
    /// Time of the last split sample; a new one is taken once more than 0.05 seconds have passed.
    /// </summary>
    private float splitFrameLastSampleTimestamp = 0.0f;
    static private SplitFrameRecord[] splitFrameRecords = new SplitFrameRecord[SPLIT_FRAME_SAMPLES_PER_SECOND * SPLIT_FRAME_RECORD_SECONDS];
    public GameObject splitGhost = null;
    /// <summary>
    /// splitStarted is when the ghost was placed and splitTransitionStarted is when the rewind
    /// began. Their gap sets how long the rewind plays.
    /// </summary>
    private float splitTransitionStarted;
    private float splitStarted;
    public bool splitTransitionInProgress = false;
    public GameObject environmentEffect = null;

    /// <summary>
    /// Spawn pose from calculateAndAssignOriginalPositions. It is used at level start, on restart,
    /// and when the finish screen shows no replay.
    /// </summary>
    public Vector3 originalPosition;
    public Quaternion originalRotation;

    /// <summary>
    /// Declared but not assigned or read in this class.
    /// </summary>
    private Vector3 originalGravity;

    /// <summary>
    /// Seconds airborne under normal gravity, counted in performFixedUpdate. It drives the wind
    /// sound, the hand wobble and the wobble blur.
    /// </summary>
    private float timeInAir = 0f;
    /// <summary>
    /// Phase of the wobble sine; it advances at 10 radians per second while wobbling and is reset
    /// to 0 when the wobble stops.
    /// </summary>
    private float timeWobbling = 0f;
    /// <summary>
    /// Sway amplitude; it grows by 0.01 per second and is capped at 0.01, so the cap is reached
    /// after one second of wobbling.
    /// </summary>
    private float wobbleAmplitudeMagnifier = 0f;

    private const float wobbleSpeedMagnifier = 10f;
    private const float minTimeToWobble = 1.5f;

    /// <summary>
    /// Hand local X and Z when not wobbling. They are read again whenever the selected hand
    /// changes.
    /// </summary>
    private float originalHandPositionX;
    private float originalHandPositionZ;

    //Input
    public Player player;
    /// <summary>
    /// Last time the player moved, turned or shot. Update turns it into an idle duration for the
    /// one-liners.
    /// </summary>
    private float lastActionTime;

    /// <summary>
    /// Hand index seen on the previous frame, used to notice hand switches.
    /// </summary>
    private int lastFrameHand;

    /// <summary>
    /// Furthest Z reached in endless mode. It is static, so all instances share it, and the restart
    /// callback does not reset it.
    /// </summary>
    public static float metersRunned = 0f;

    /// <summary>
    /// Creates the view from a Resources prefab as its own root object, which is why OnDestroy
    /// destroys it explicitly. It also caches the hand rest positions, sibling components, Rewired
    /// player 0 and the starting camera transform. Because Update and Start use characterView, this
    /// setup must happen before them.
    /// </summary>
    private void Awake()
    {
        // First no-gravity sound, stored so that stopping the gravity loop before any was started
        // still has a sound to refer to.
        currentPlayingGravitySound = AudioManager.instance._sounds2D.noGravity[0];
        GameObject views = GameObject.Instantiate((GameObject)Resources.Load("Character/CharacterView"));
        characterView = views.GetComponent<CharacterView>();
        lastFrameHand = CharacterView.selectedHand;
        originalHandPositionX = characterView.hands[lastFrameHand].transform.localPosition.x;
        originalHandPositionZ = characterView.hands[lastFrameHand].transform.localPosition.z;
        characterController = GetComponent<CharacterController>();
        motor = GetComponent<CharacterMotor>();
        gameManager = GetComponent<GameManager>();

        player = ReInput.players.GetPlayer(0);

        // Starts the interpolation at the current camera transform so the first LateUpdate does
        // not slide the view from the origin.
        TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
        freezeTime = Time.time;

        // Game instance found in the scene, cached here.
        gameInstance = FindObjectOfType<Game>();
    }

    /// <summary>
    /// Runs when this component is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        // Removing the callback keeps the static restart list from calling into this destroyed
        // object.
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);

        // characterView is a separate root object, so destroying this component's object does not
        // remove it.
        if (characterView)
        {
            GameObject.Destroy(characterView.gameObject);
        }
    }

    private bool inited = false;
    private int replayRoarBlurSamplerState;

    /// <summary>
    /// Sets the spawn pose by mode. Level 498 keeps the previous values. Endless mode uses a fixed
    /// point and no rotation. Scenes other than Game, outside speedruns, use the current transform.
    /// Otherwise spawn point 0 from the level data is used, shifted by the level's position and
    /// keeping only its yaw.
    /// </summary>
    private void calculateAndAssignOriginalPositions()
    {
        if (Game.currentLevel == 498)
        {
            return;
        }

        if (Game.isEndless())
        {
            originalPosition = new Vector3(16f, 19f, 0f);
            originalRotation = Quaternion.identity;
            return;
        }

        Scene scene = SceneManager.GetActiveScene();
        if (!Game.isSpeedrun() && scene.name != "Game")
        {
            originalPosition = transform.position;
            originalRotation = transform.rotation;
            Debug.Log("NOTE(Karlo): Running outside Game.unity. Not using spawnpoints and level data!");
            return;
        }

        int index = 0;
        originalPosition = Game.levelData.spawnPointPositions[index] + Game.level.transform.position;
        originalRotation = Quaternion.Euler(0f, Game.levelData.spawnPointRotations[index].eulerAngles.y, 0f);
        // Level 126 turns the spawn yaw a further 45 degrees.
        if (Game.currentLevel == 126)
        {
            originalRotation = Quaternion.Euler(0f, Game.levelData.spawnPointRotations[index].eulerAngles.y + 45.00f, 0f);
        }
    }

    /// <summary>
    /// Registers the restart callback, loads the shadow material, builds the walk sound and reads
    /// the head height. inited is set before the final RestartLevelCallback call because that
    /// callback returns early until then.
    /// </summary>
    void Start()
    {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        // Static counter shared by all instances, cleared when the level starts.
        bribeniaBloodSplatterOnPlatform = 0;

        calculateAndAssignOriginalPositions();
        handMovementCounter = 0;
        shadowWorldOff = Resources.Load<Material>("Props/Materials/ShadowWorldOff");
        // Anti-aliasing is enabled at the top quality level and ambient occlusion from the normal
        // level up; Update checks both again every frame.
        characterView.playerCamera.GetComponent<Smaa.SMAA>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumUltra");
        characterView.playerCamera.GetComponent<SSAOPro>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumNormal");
        originalHeadY = cameraRoot.transform.localPosition.y;

        // The walk loop has its own 2D source on this object, so fading its volume does not touch
        // other sounds.
        walkAudioSource = AudioManager.create2DSource(gameObject);
        walkAudioSource.outputAudioMixerGroup = AudioManager.sounds2D.walk.mixerGroup;
        walkAudioSource.clip = AudioManager.sounds2D.walk.clip;
        walkSound = new WalkSound();
        // The walk loop fades out over a tenth of the clip's length.
        walkSound.fadeSeconds = AudioManager.sounds2D.walk.clip.length / 10f;

        updateHandEquiped();

        // Normal fall speed cap. The sticking phase scales it down, and it is restored afterwards.
        maxFallSpeed = 20.0f;

        inited = true;

        RestartLevelCallback();
    }

    /// <summary>
    /// Sets whether the hand is equipped. The time is stamped only on a real change, so calling it
    /// again with the same value does not restart the raise or lower animation.
    /// </summary>
    public void showHand(bool shown)
    {
        if (handEqupied != shown)
        {
            handEqupied = shown;
            handEqupiedTimestamp = Time.time;
        }
    }

    /// <summary>
    /// Rebuilds the selected hand's rotation every frame. It starts from the hand's original
    /// rotation, adds the eased hand angle along the hand's axis mask, and adds a hide offset of
    /// -50 degrees on those axes that is animated over 0.25 seconds.
    /// </summary>
    private void updateHandEquiped()
    {
        Vector3 angle = characterView.originalHandRotations[CharacterView.selectedHand].eulerAngles;

        Vector3 axises = CharacterView.angleChangeMasks[CharacterView.selectedHand];

        Vector3 hideAngle = -50f * axises;
        Vector3 hideCurrent = handEqupied ? Vector3.zero : hideAngle;

        // When raising, the offset lerps from -50 to 0; when lowering, from 0 to -50. Lerp clamps
        // its factor, so (Time.time - handEqupiedTimestamp) * 4 completes the move 0.25 seconds
        // after the change.
        angle += currentHandAngle * axises + Vector3.Lerp(hideAngle - hideCurrent, hideCurrent, (Time.time - handEqupiedTimestamp) * 4f);
        characterView.hands[CharacterView.selectedHand].transform.localRotation = Quaternion.Euler(angle);
    }

    /// <summary>
    /// Runs one physics step for the player. While aiming at level start, it holds the player at
    /// spawn and picks the power. In play, it steps the motor, counts air time and records the
    /// camera for interpolation. In any other state, it resets the interpolation.
    /// </summary>
    public void performFixedUpdate()
    {
        if (gameManager.gameplayState == GameManager.GameplayState.START_LEVEL_AIM)
        {
            //spawning to original position here, then Update will do the interpolation if active
            transform.localPosition = originalPosition;

            // The power comes from the speedrun mutator, or from the level mutator for
            // single-player runs started as new, daily, editor or workshop levels with a non-zero
            // mutator; otherwise there is none.
            power = PowerupType.NONE;
            if (Game.isSpeedrun())
            {
                power = LevelSelector.avaliableMutators[Speedrun.settings.mutator];
            }
            else
            {
                if (Game.isSinglePlayer() &&
                        (
                            Game.startedFrom == StartedFrom.NEW_LEVEL ||
                            Game.startedFrom == StartedFrom.DAILY_LEVEL ||
                            Game.startedFrom == StartedFrom.LEVEL_EDITOR ||
                            Game.startedFrom == StartedFrom.WORKSHOP
                        ) &&
                    LevelSelector.currentLevelMutator != 0 )
                {
                    power = LevelSelector.avaliableMutators[LevelSelector.currentLevelMutator];
                }
                else
                {
                    power = PowerupType.NONE;
                }
            }

            // Any replay still playing is stopped before the level starts.
            if (Replay.playing)
            {
                Replay.stopPlayback();
            }
        }

        // The motor steps only once the first input has arrived and the game is running, so the
        // player does not fall before input.
        if (GameManager.firstInputReceived && gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
        {
            motor.performFixedUpdate();

            // Air time counts only while falling under normal gravity with an active motor;
            // reversed gravity or being grounded resets it to zero.
            if (!motor.grounded && motor.isActiveAndEnabled && Physics.gravity.y < 0f)
            {
                timeInAir += Time.deltaTime;
            }
            else
            {
                timeInAir = 0f;
            }

            // Adds this step's camera transform as an interpolation sample and returns, skipping
            // the reset below.
            TransformInterpolation.addFixedUpdate(viewInterpolation, cameraRoot.transform);
            return;
        }

        // Outside play the interpolation restarts at the current transform, so LateUpdate does not
        // slide the view from a stale position.
        TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
    }

    /// <summary>
    /// Sends one replay sample: position, body yaw, pitch and forward input.
    /// </summary>
    public void recordPosition()
    {
        Replay.record(transform.position, transform.rotation.eulerAngles.y, rotationY, directionVector.z);
    }

    /// <summary>
    /// Level 180 gaze puzzle. Looking at a candle for over a second records its side and lights it
    /// for two seconds. When the lights turn off, the last six choices are compared with
    /// correctStack, and a full match activates the secret trigger.
    /// </summary>
    private void level180Secret()
    {
        if (Game.currentLevel == 180)
        {
            RaycastHit hit;
            // There is no raycast while a candle is lit. A ray that hits nothing within 100 leaves
            // the gaze state unchanged, while hitting any other object clears it.
            if (turnOffTimestamp < 0f && Physics.Raycast(characterView.playerCamera.transform.position, characterView.playerCamera.transform.forward, out hit, 100f))
            {
                if (hit.collider.gameObject.name == "candleLeft")
                {
                    // The gaze timer restarts only when the target changes, so looking steadily at
                    // one candle keeps its start time.
                    if (lastSecretHit != "candleLeft")
                    {
                        lastHit = hit.collider.gameObject;
                        lastSecretHitTimestamp = Time.time;
                        lastSecretHit = "candleLeft";
                    }
                }
                else if (hit.collider.gameObject.name == "candleRight")
                {
                    if (lastSecretHit != "candleRight")
                    {
                        lastHit = hit.collider.gameObject;
                        lastSecretHitTimestamp = Time.time;
                        lastSecretHit = "candleRight";
                    }
                }
                else
                {
                    lastSecretHitTimestamp = -1f;
                    lastSecretHit = "";
                }
            }

            // A gaze of over 1 second pushes the candle's value into the ring, advances the index
            // and turns on every child of the hit candle.
            if (lastSecretHitTimestamp >= 0f && Time.time - lastSecretHitTimestamp > 1f && turnOffTimestamp < 0f)
            {
                if (lastSecretHit == "candleLeft")
                {
                    secretStack[secretIndex % 6] = 0;
                    secretIndex++;
                }

                if (lastSecretHit == "candleRight")
                {
                    secretStack[secretIndex % 6] = 1;
                    secretIndex++;
                }

                for (int i = 0; i < lastHit.transform.childCount; i++)
                {
                    lastHit.transform.GetChild(i).gameObject.SetActive(true);
                }

                turnOffTimestamp = Time.time;
            }

            // Two seconds after lighting, the children are switched off, the gaze state is cleared
            // and the sequence is checked.
            if (turnOffTimestamp >= 0f && Time.time - turnOffTimestamp > 2f)
            {
                for (int i = 0; i < lastHit.transform.childCount; i++)
                {
                    lastHit.transform.GetChild(i).gameObject.SetActive(false);
                }

                turnOffTimestamp = -1f;
                lastHit = null;
                lastSecretHit = "";
                lastSecretHitTimestamp = -1f;

                string str = "";
                for (int i = 0; i < 6; i++)
                {
                    str += secretStack[i] + " ";
                }

                bool secretFound = true;

                // At least six entries are needed. The last six, oldest first, are compared with
                // correctStack; for example, secretIndex 8 checks slots 2, 3, 4, 5, 0, 1 against
                // correctStack[0..5].
                if (secretIndex >= 6)
                {
                    int j = 0;
                    for (int i = secretIndex - 6; i < secretIndex; i++)
                    {
                        if (correctStack[j] != secretStack[i % 6])
                        {
                            secretFound = false;
                            break;
                        }
                        j++;
                    }
                }
                else
                {
                    secretFound = false;
                }

                if (secretFound)
                {
                    // A match activates the trigger component under the object with this name.
                    GameObject.Find("secretTriggerYYY").GetComponentInChildren<TriggerObject>().activate();
                }
            }
        }
    }

    /// <summary>
    /// Per-frame driver. Nothing runs while the menu is shown. Early work that holds even without
    /// focus comes first: effects, the freeze clock, replay and split sampling. Then look, the
    /// movement mode and input, and finally shake, blur, wobble, the preview and the walk sound.
    /// </summary>
    void Update()
    {
        if (Hud.showMenu)
        {
            return;
        }

        // Cleared every frame. Only handleInput sets it again, so any frame without movement input
        // lets the walk loop fade.
        walkSound.shouldPlay = false;

        syncShadowWorldIntensity();

        // The trail object is switched on when a roar starts. Afterwards only its emission follows
        // the roar vector, active above magnitude 0.1 (0.01 squared).
        bool roarTrailActive = motor.roarVector.sqrMagnitude > 0.01f;

        if (roarTrailActive != characterView.roarTrail.activeSelf && roarTrailActive)
        {
            characterView.roarTrail.SetActive(true);
        }

        var roarTrailEmission = characterView.roarTrail.GetComponent<ParticleSystem>().emission;
        roarTrailEmission.enabled = roarTrailActive;

        // Any change in position or camera angle counts as activity for the idle timer.
        if (lastPosition != transform.position)
        {
            lastActionTime = Time.time;
        }
        lastPosition = transform.position;

        if(lastLocalEulerAngles != cameraRoot.transform.localEulerAngles)
        {
            lastActionTime = Time.time;
        }
        lastLocalEulerAngles = cameraRoot.transform.localEulerAngles;

        float timeSinceLastAction = Time.time - lastActionTime;

        OneLiners.standingStill(timeSinceLastAction);

        // Replay speed keeps its value only in the REPLAY state and is forced back to 1 in every
        // other state.
        Replay.replaySpeed = gameManager.gameplayState == GameManager.GameplayState.REPLAY ? Replay.replaySpeed : 1f;

        // After freezeTimestamp is set, freezeRatio eases from 1 to 0.01 over half a second. For
        // example, 0.25 seconds in gives Lerp(1, 0.01, 0.5) = 0.505, and freezeTime then advances
        // at half speed.
        freezeRatio = freezeTimestamp < 0 ? 1f : Mathf.Lerp(1f, 0.01f, (Time.time - freezeTimestamp) * 2f);
        freezeTime += Time.deltaTime * freezeRatio;

        level180Secret();

        if (Game.isEndless())
        {
            // In endless mode the environment follows the player on X and Z and keeps its own
            // height.
            Game.environment.transform.localPosition = new Vector3(transform.position.x, Game.environment.transform.localPosition.y, transform.position.z);
        }

        // Swaps the hand between its idle and floating animations when gravity points up or down.
        Animation handAnimation = characterView.hands[CharacterView.selectedHand].GetComponentInChildren<Animation>();
        if (handAnimation.IsPlaying("Idle") && Physics.gravity.y > 0.0f)
        {
            handAnimation.Play("GravityFly", PlayMode.StopAll);
        }
        else if (handAnimation.IsPlaying("GravityFly") && Physics.gravity.y < 0.0f)
        {
            handAnimation.Play("Idle", PlayMode.StopAll);
        }

        // Once the win UI has faded in, the replay is started once per game session.
        if (gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL && lastReplaySessionPlaybackFinishId != gameManager.gameSessionId && Hud.winUIFinishedFadingIn)
        {
            lastReplaySessionPlaybackFinishId = gameManager.gameSessionId;
            //play from level start doesn't have great coverage
            Replay.playFromStart();
        }

        // After the win UI or in replay mode, the replay drives the transform; without a replay
        // the player is held at the spawn pose.
        if ((gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL && Hud.winUIFinishedFadingIn) || gameManager.gameplayState == GameManager.GameplayState.REPLAY)
        {
            if (Replay.replay == null)
            {
                transform.localPosition = originalPosition;
                transform.rotation = originalRotation;
            }
            else
            {
                Replay.simulateStep(this, Time.deltaTime);
            }
        }

        if (!characterView.hands[CharacterView.selectedHand].activeSelf)
        {
            characterView.hands[CharacterView.selectedHand].SetActive(true);
        }

        // Each power selects a hand effect index, with a second index while its projectile, ghost
        // or reversed gravity is active; -1 clears the effect.
        if (power == PowerupType.GRAVITY) characterView.applyHandEffect(Physics.gravity.y < 0f ? 2 : 3);
        else if (power == PowerupType.TELEPORT) characterView.applyHandEffect(activeTeleportProjectile != null ? 1 : 0);
        else if (power == PowerupType.SPLIT) characterView.applyHandEffect(splitGhost != null ? 7 : 6);
        else if (power == PowerupType.SPAWNING_PLATFORM) characterView.applyHandEffect(activePlatformProjectile != null ? 5 : 4);
        else if (power == PowerupType.FLIP) characterView.applyHandEffect(8);
        else if (power == PowerupType.ROCKET) characterView.applyHandEffect(10);
        else if (power == PowerupType.ROAR) characterView.applyHandEffect(12);
        else if (power == PowerupType.ACROBATICS) characterView.applyHandEffect(14);
        else characterView.applyHandEffect(-1);

        // Checked again every frame so quality changes take effect at once.
        characterView.playerCamera.GetComponent<SSAOPro>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumNormal");
        characterView.playerCamera.GetComponent<Smaa.SMAA>().enabled = UnityUtils.checkQualityLevelMoreOrEqual("SeumUltra");

        // While a split ghost exists and no rewind runs, a pose is sampled every 0.05 seconds. If
        // the next slot would be the last one in the buffer, the rewind starts instead of writing.
        if (splitTransitionInProgress == false && splitGhost != null && Time.time - splitFrameLastSampleTimestamp > STICKING_TIME)
        {
            splitFrameLastSampleTimestamp = Time.time;
            int index = splitFrameCounter;
            splitFrameCounter++;
            if((splitFrameCounter + 1) < splitFrameRecords.Length)
            {
                splitFrameRecords[index].position = transform.position;
                splitFrameRecords[index].rotationX = transform.rotation.eulerAngles.y;
                splitFrameRecords[index].rotationY = rotationY;
            }
            else
            {
                splitRewind();
            }
        }

        // Without focus, or while the debug HUD captures the mouse, look, movement and every later
        // effect in this method are skipped for the frame.
        if (!Game.inFocus || DebugHud.isCapturingMouse())
        {
            return;
        }

        // Mouse look and the base FOV apply in every state except finishing, failing, replay and
        // speedrun done.
        if (gameManager.gameplayState != GameManager.GameplayState.FINISH_LEVEL &&
            gameManager.gameplayState != GameManager.GameplayState.FAIL_LEVEL &&
            gameManager.gameplayState != GameManager.GameplayState.REPLAY &&
            gameManager.gameplayState != GameManager.GameplayState.SPEEDRUN_DONE)
        {
            handleMouseLook();
            characterView.applyFov(GameSettings.settings.fov);
        }


        // The camera roll eases back to level while failing or aiming at level start.
        if (gameManager.gameplayState == GameManager.GameplayState.FAIL_LEVEL ||
            gameManager.gameplayState == GameManager.GameplayState.START_LEVEL_AIM)
        {
            tiltCamera(newTiltAngle: 0);
        }
        else if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME || gameManager.gameplayState == GameManager.GameplayState.FAIL_LEVEL ||
            gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL || gameManager.gameplayState == GameManager.GameplayState.REPLAY)
        {
            //override for teleport
            if (followPath != null)
            {
                // The motor stays off while the path plays, so its velocity does not fight the
                // positions set directly.
                motor.enabled = false;
                followPathUpdate();
                // followPathUpdate clears followPath when it finishes, so this block runs on the
                // frame the teleport ends.
                if (followPath == null)
                {
                    shakeScreen(0.5f, 0.2f);
                    AudioManager.play2DSound(AudioManager.sounds2D.teleport, false, 1f);
                    characterView.changePlate(power);

                    // A zero normal means no surface was recorded; a y below 0.01 covers surfaces
                    // facing sideways or down.
                    if (teleportSignalNormal != Vector3.zero && teleportSignalNormal.y < 0.01f)
                    {
                        //if you teleported OUT of the ground, that mean you were upsidedown, stick to the ground!
                        stickedToWallTime = Time.time;
                        teleportSignalNormal = Vector3.zero;
                        //disable movement fot the first second so you stick to the wall
                        motor.enabled = false;
                        motor.SetVelocity(Vector3.zero);
                    }
                }
            }
            else if (splitTransitionInProgress == true)
            {
                // The rewind length grows with the split's duration: Lerp(0.2, 0.75, duration *
                // 0.2). So 2 seconds of split rewinds in 0.42 seconds, and 5 seconds or more in
                // 0.75 seconds.
                float splitTransitionTime = Time.time - splitTransitionStarted;
                float splitDurationTime = splitTransitionStarted - splitStarted;
                float splitTargetReturnTime = Mathf.Lerp(0.2f, helperYAxisReturnDelayDuration, splitDurationTime * 0.2f);

                if (splitTransitionTime < splitTargetReturnTime)
                {
                    float ratio = (Time.time - splitTransitionStarted) / splitTargetReturnTime;

                    motor.enabled = false;
                    // Records are read newest first. With 100 records and ratio 0.5, firstIndex is
                    // 50, so records 49 and 48 are blended by the fractional part; the last one
                    // reached is record 0, the origin.
                    int firstIndex = (int)(splitFrameCounter * ratio);
                    int secondIndex = Mathf.Min(firstIndex + 1, splitFrameCounter - 1);
                    float subRatio = splitFrameCounter * ratio - firstIndex;

                    SplitFrameRecord firstRecord = splitFrameRecords[splitFrameCounter - 1 - firstIndex];
                    SplitFrameRecord secondRecord = splitFrameRecords[splitFrameCounter - 1 - secondIndex];

                    transform.position = Vector3.Lerp(firstRecord.position, secondRecord.position, subRatio);
                    transform.rotation = Quaternion.Slerp(Quaternion.Euler(0.0f, firstRecord.rotationX, 0.0f), Quaternion.Euler(0.0f, secondRecord.rotationX, 0.0f), subRatio);
                    // Pitch is rebuilt from the recorded rotationY, negated the same way
                    // handleMouseLook negates it.
                    cameraRoot.transform.localRotation = Quaternion.Slerp(Quaternion.Euler(-firstRecord.rotationY, 0.0f, 0.0f), Quaternion.Euler(-secondRecord.rotationY, 0.0f, 0.0f), subRatio);
                    rotationY = Mathf.LerpAngle(firstRecord.rotationY, secondRecord.rotationY, subRatio);
                }
                else if (splitTransitionTime < splitTargetReturnTime + 0.3f)
                {
                    motor.enabled = false;
                    transform.position = splitFrameRecords[0].position;
                    characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 1 - (splitTransitionTime - splitTargetReturnTime) / 0.3f;
                    if (!mergeSoundPlayed)
                    {
                        AudioManager.play2DSound(AudioManager.sounds2D.split, false, 1.0f);
                        AudioManager.stopGhostlyAmbientSound();
                        AudioManager.stop2DSound(AudioManager.sounds2D.rewind);
                        mergeSoundPlayed = true;
                    }
                }
                else
                {
                    // The rewind is done: the ghost is removed, the motor restarts from rest, and
                    // the transition time is set far into the past.
                    Destroy(splitGhost);
                    splitGhost = null;
                    motor.SetVelocity(Vector3.zero);
                    motor.enabled = true;
                    splitTransitionStarted = float.MinValue;
                    splitTransitionInProgress = false;
                    characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 0f;
                    mergeSoundPlayed = false;
                }

                // Shooting stays possible during the rewind, but movement input is not read.
                if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
                {
                    handleHandInput();
                }
            }
            else if (stickedToWallTime != -1f)
            {
                // The motor stays disabled for the first 0.05 seconds after the teleport ends. For
                // the next 0.1 seconds it runs with its fall cap scaled by stickingFallCurve, and
                // then the normal cap returns and the phase ends.
                float currentSticktedTime = Time.time - stickedToWallTime;
                if (currentSticktedTime > STICKING_TIME)
                {
                    if (currentSticktedTime < (STICKING_TIME + STICKING_FALL_TIME))
                    {
                        motor.enabled = true;
                        float normalTime = currentSticktedTime - STICKING_TIME;
                        float curveAmplitude = stickingFallCurve.Evaluate(normalTime / STICKING_FALL_TIME);
                        motor.movement.maxFallSpeed = curveAmplitude * maxFallSpeed;
                    }
                    else
                    {
                        stickedToWallTime = -1f;
                        motor.movement.maxFallSpeed = maxFallSpeed;
                    }
                }

                //time delay for teleport if jumped right after a teleport switching
                if (teleportActivatedInAir && Time.time - teleportedInAirTime > 0.2f)
                {
                    // Shoots the queued air teleport once 0.2 seconds have passed since the last
                    // teleport.
                    shootTeleportProjectileInAir();
                }

                if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
                {
                    handleHandInput();
                    handleInput();
                }
            }
            else
            {
                // Normal play: the motor is re-enabled every frame and input is read while the
                // game is running.
                motor.enabled = true;

                //time delay for teleport if jumped right after a teleport switching
                if (teleportActivatedInAir && Time.time - teleportedInAirTime > 0.2f)
                {
                    shootTeleportProjectileInAir();
                }

                if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
                {
                    handleHandInput();
                    handleInput();
                }
            }
        }

        // Shake falloff from 1 at the start to 0 at the end. It is built every frame and sampled
        // by the elapsed fraction of shakeInterval.
        var cameraShakeImpactCurveCurve = new AnimationCurve(
            new Keyframe(0.0f, 1.0f, -2.713226f, -2.713226f),
            new Keyframe(1.0f, 0.0f, -0.02366515f, -0.02366515f)
        );
        var shakeElapsedTime = Time.time - shakeTimestamp;
        float shakeStrength = 1.0f;
        // Shake applies only within shakeInterval and outside slow time. Its angles are a random
        // point in the unit sphere times the impact times the falloff; otherwise the offset is
        // identity.
        if (shakeTimestamp > 0f && shakeElapsedTime < shakeInterval && slowTimeTimestamp < 0)
        {
            var t = shakeElapsedTime / shakeInterval;
            var strength = UnityEngine.Random.insideUnitSphere * shakeStrength * shakeImpactVelocity * cameraShakeImpactCurveCurve.Evaluate(t);
            shakeRotation = Quaternion.Euler(strength.x, strength.y, strength.z);
        }
        else
        {
            shakeRotation = Quaternion.identity;
        }

        // While the beer time lasts, both blurs follow drunkBlurCurve, with the gaussian blur at
        // 70 percent; afterwards both are turned off.
        float timeSinceBeerPickup = Time.time - beerPickedUpTime;
        if (beerPickedUpTime > 0f && timeSinceBeerPickup < drunkennessDuration)
        {
            float t = timeSinceBeerPickup / drunkennessDuration;
            float drunknessSample = drunkBlurCurve.Evaluate(t);
            characterView.motionBlur.blurAmount = drunknessSample;
            characterView.gaussianBlur.Amount = drunknessSample * 0.7f;
        }
        else
        {
            characterView.motionBlur.enabled = false;
            characterView.gaussianBlur.enabled = false;
        }

        // The boost is set every frame it lasts and returns to 1 once the seconds run out.
        if (speedUpSeconds > 0)
        {
            if (Game.isEndless())
            {
                motor.speedBoostRatio = ENDLESS_SPEEDUP_STRENGTH;
            }
            else
            {
                motor.speedBoostRatio = WORKSHOP_SPEEDUP_STRENGTH;
            }

            speedUpSeconds -= Time.deltaTime;
        }
        else
        {
            motor.speedBoostRatio = 1.0f;
        }

        // Wind fades in after 2.1 seconds in the air or during roar blur. It fades out only in the
        // non-wobble branch below, and only without roar blur.
        if (timeInAir > 2.1f || characterView.radialBlurStrengthRoar > 0f)
        {
            AudioManager.fadeIn2DSound(AudioManager.sounds2D.wind, true);
        }

        // After 1.5 seconds airborne in play, the hand sways. X follows a sine around the rest X;
        // vertical jitter from a randomized cosine is added only after 3 seconds in the air.
        if (timeInAir > 1.5f && gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
        {
            float currentPositionX = Mathf.Sin(timeWobbling) * wobbleAmplitudeMagnifier;
            timeWobbling += Time.deltaTime * wobbleSpeedMagnifier;
            wobbleAmplitudeMagnifier += Time.deltaTime * 0.01f;
            if (wobbleAmplitudeMagnifier > 0.01f)
            {
                wobbleAmplitudeMagnifier = 0.01f;
            }
            currentPositionX += originalHandPositionX;

            float currentHandHeight = characterView.hands[CharacterView.selectedHand].transform.localPosition.y;

            float currentPositionY = Mathf.Cos(timeWobbling + UnityEngine.Random.Range(0f, 1f));
            currentPositionY *= wobbleAmplitudeMagnifier;
            currentPositionY += currentHandHeight;
            if (timeInAir < 3.0f)
            {
                characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(currentPositionX,
                    currentHandHeight, originalHandPositionZ);
            }
            else
            {
                characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(currentPositionX,
                    currentPositionY, originalHandPositionZ);
            }

            // The wobble blur ramps from 0 at 1.5 seconds in the air to full at 2.5 seconds, and
            // stays at 0 while an air teleport is queued.
            characterView.radialBlurStrengthWobble = teleportActivatedInAir == true ? 0 : Mathf.Min(1, (timeInAir - minTimeToWobble));
        }
        else
        {
            timeWobbling = 0f;
            characterView.radialBlurStrengthWobble = 0;

            if (!(characterView.radialBlurStrengthRoar > 0f))
            {
                AudioManager.fadeOut2DSound(AudioManager.sounds2D.wind);
            }
        }

        // On level 136, falling below -150 kills the player in a speedrun and otherwise starts the
        // level numbered 13 higher.
        if (!motor.grounded && Game.currentLevel == 136 && transform.position.y < -150f)
        {
            if (Game.isSpeedrun())
            {
                gameManager.killPlayer();
            }
            else
            {
                Game.startLevel(Game.currentLevel + 13);
            }
        }

        // Keeps the furthest Z reached; moving back does not lower it.
        if (Game.isEndless() && transform.position.z > metersRunned)
        {
            metersRunned = transform.position.z;
        }

        // Switching hands reads the new hand's rest position, which the wobble uses as its base,
        // and refreshes the power plate.
        if (lastFrameHand != CharacterView.selectedHand)
        {
            lastFrameHand = CharacterView.selectedHand;
            originalHandPositionX = characterView.hands[lastFrameHand].transform.localPosition.x;
            originalHandPositionZ = characterView.hands[lastFrameHand].transform.localPosition.z;
            characterView.changePlate(power);
        }

        // With drunk mode on and its taunt found, a beer is drunk every frame, which keeps the
        // blur running for as long as the setting stays on.
        if (GameSettings.settings.drunkMode && Accounts.current.levels[LevelMetadata.BRIBENIA_DRUNK_MODE].tauntFound)
        {
            beerPickedUpTime = Time.time;
            drinkBeer();
        }

        updateHandEquiped();

        // Slow time sets the global time signal to 0.04, or to 0.06 while a platform projectile is
        // flying; otherwise it is 1.
        if (slowTimeTimestamp > 0f)
        {
            Game.slowTimeModifierSignal = activePlatformProjectile == null ? 0.04f : 0.06f;
        }
        else
        {
            Game.slowTimeModifierSignal = 1f;
        }

        // The trajectory preview uses the same aim as spawnProjectile: speed 25, a start point
        // blended by wall distance, a 0.225 upward lift and a slight leftward bias near walls.
        const float speed = 25f;
        float speedModifier = 1f;

        Vector3 middle = characterView.middleShootLine.transform.position;
        Vector3 attract = characterView.attractorShootLine.transform.position;
        Vector3 start = Vector3.Lerp(middle, attract, distanceFromWallToRightRatio);

        Vector3 front = characterView.playerCamera.transform.forward;
        Vector3 side = characterView.playerCamera.transform.right;

        float verticalLook = Vector3.Dot(front.normalized, Vector3.up);
        float verticalOffset = 0.225f;
        // Looking steeply down fades the lift. At a vertical dot of -0.925 it becomes 0.225 *
        // (0.075 / 0.15)^2 = 0.05625, and it reaches zero looking straight down.
        if (verticalLook < -0.85)
        {
            verticalOffset *= Mathf.Pow((1.0f + verticalLook) / 0.15f, 2.0f);
        }

        Vector3 velocity = (front + Vector3.up * verticalOffset - side * 0.008f * distanceFromWallToRightRatio).normalized * speed * speedModifier;

        if (characterView.trail)
        {
            characterView.trail.GetComponent<ProjectileTrail>().trailStartTime = Time.time;

            Vector3 collisionPosition = Vector3.zero;
            Vector3 collisionNormal = Vector3.up;

            bool teleportHasEnoughCharges = true;

            if (power == PowerupType.TELEPORT && player.GetButton(RewiredActions.Fire2))
            {
                // Air teleports fly slower: the factor 1 / (n * 0.5 + 1) gives 1, 0.67 and 0.5 for
                // 0, 1 and 2 used teleports, the same factor shootTeleportProjectileInAir applies.
                // At 3, no preview is drawn.
                velocity *= 1.0f / (motor.teleportsUsedInAir * 0.5f + 1);

                if (motor.teleportsUsedInAir >= 3)
                {
                    teleportHasEnoughCharges = false;
                }
            }

            float modifier = 1f;
            // Matches the 0.75 update modifier given to a real platform projectile.
            if (power == PowerupType.SPAWNING_PLATFORM && player.GetButton(RewiredActions.Fire2))
            {
                modifier = 0.75f;
            }

            // Fills the view's path with the predicted flight and reports whether it hits
            // something, with the hit point and normal.
            bool drawHit = Projectile.generatePath(characterView.path, start, velocity, modifier, gameObject, false, out collisionPosition, out collisionNormal);
            // The preview and its hit marker show only during slow time and while teleport charges
            // remain.
            bool drawEstimation = slowTimeTimestamp > 0 && teleportHasEnoughCharges;

            characterView.trailHit.SetActive(drawHit && drawEstimation);

            if (drawHit)
            {
                characterView.trailHit.transform.localScale = Vector3.one * 2f;
                characterView.trailHit.transform.position = collisionPosition;
                characterView.trailHit.transform.rotation = Quaternion.LookRotation(collisionNormal);
            }
            characterView.trail.SetActive(drawEstimation);
        }

        updateWalkSound();
    }

    /// <summary>
    /// Runs after every Update. It places the view at the fixed-step interpolated position but
    /// takes the camera root's rotation as it is, so look input is not delayed.
    /// </summary>
    void LateUpdate()
    {
        characterView.transform.position = TransformInterpolation.interpolatePosition(viewInterpolation);
        characterView.transform.rotation = cameraRoot.transform.rotation;
    }

    /// <summary>
    /// Returns true when a capsule the size of the character controller, grown by its skin width,
    /// placed at position, overlaps a non-trigger collider outside the CharacterCollision and
    /// Projectile layers. A result of true means the spot is occupied.
    /// </summary>
    private bool checkCharacterCapsule(Vector3 position)
    {
        int layerMask = ~(1 << LayerMask.NameToLayer("CharacterCollision") | 1 << LayerMask.NameToLayer("Projectile"));

        Vector3 relativeUp = Vector3.up * (characterController.height * 0.5f + characterController.skinWidth);
        Vector3 capsulePoint1 = position - relativeUp;
        Vector3 capsulePoint2 = position + relativeUp;

        return Physics.CheckCapsule(capsulePoint1, capsulePoint2, characterController.radius + characterController.skinWidth, layerMask, QueryTriggerInteraction.Ignore);
    }

    /// <summary>
    /// Prepares a teleport along a projectile path. With trimming, end points are dropped until the
    /// capsule fits at the last one, trying the head, center and feet offsets in that order, and
    /// the offset that fits is kept for playback. Playback then starts at the point nearest the
    /// player.
    /// </summary>
    public void startFollowingPath(ProjectilePath path, bool trimToEmptyPosition)
    {
        Vector3[] centerOffsets = new Vector3[]
        {
            new Vector3(0.0f, characterController.height * 0.5f, 0.0f),
            new Vector3(0.0f, 0.0f, 0.0f),
            new Vector3(0.0f, -characterController.height * 0.5f, 0.0f)
        };

        if (trimToEmptyPosition)
        {
            bool emptyPositionFound = false;
            // If no point fits, the count drops to 0 and followPathUpdate ends the teleport at
            // once without moving the player.
            while(path.count > 0 && !emptyPositionFound)
            {
                foreach(Vector3 offset in centerOffsets)
                {
                    if(checkCharacterCapsule(path.points[path.count - 1].position + offset) == false)
                    {
                        followPathOffset = offset;
                        emptyPositionFound = true;
                        break;
                    }
                }

                if (!emptyPositionFound)
                {
                    path.count--;
                }
            }
        }

        followPath = path;
        followPathTime = 0f;
        currentIndex = 0;

        float shortestDistance = float.MaxValue;

        // Playback starts at the nearest point so the teleport does not run back through path
        // already behind the player.
        for (uint i = 0; i < followPath.count; ++i)
        {
            float distance = Vector3.SqrMagnitude(followPath.points[i].position - gameObject.transform.position);
            if (distance < shortestDistance)
            {
                shortestDistance = distance;
                followPathTime = followPath.points[i].timeStamp - followPath.points[0].timeStamp;
                currentIndex = i;
            }
        }
    }

    /// <summary>
    /// Samples floatArray at percent, clamped to 0..1, with linear interpolation, and returns one
    /// minus the value. For example, a 5-entry array at 0.5 gives linearIndex 2.0, so the result is
    /// 1 - floatArray[2].
    /// </summary>
    public static float sampleArray(float[] floatArray, float percent)
    {
        float linearIndex = Mathf.Clamp01(percent) * (floatArray.Length - 1);
        int floatIndex = (int)(linearIndex);
        if (floatIndex + 1 < floatArray.Length)
        {
            return 1.0f - Mathf.Lerp(floatArray[floatIndex], floatArray[floatIndex + 1], linearIndex - floatIndex);
        }
        else
        {
            // A percent of 1 lands on the last entry, which has no neighbour to blend with.
            return 1.0f - floatArray[floatIndex];
        }
    }

    /// <summary>
    /// Teleport radial blur profile, sampled by followPathUpdate over normalized path time;
    /// sampleArray inverts each value.
    /// </summary>
    static float[] curveSamples = new float[]
    {
        0.97f, 0.965f, 0.955f, 0.95f, 0.945f, 0.935f, 0.93f, 0.92f, 0.915f, 0.905f, 0.895f, 0.885f, 0.875f, 0.87f, 0.855f, 0.85f, 0.835f, 0.82f, 0.81f, 0.795f, 0.775f, 0.765f, 0.76f, 0.745f, 0.735f, 0.72f, 0.715f, 0.705f, 0.69f, 0.68f, 0.67f, 0.665f, 0.65f, 0.64f, 0.62f, 0.615f, 0.6f, 0.585f, 0.575f, 0.57f, 0.555f, 0.55f, 0.535f, 0.525f, 0.51f, 0.505f, 0.485f, 0.475f, 0.465f, 0.455f, 0.45f, 0.435f, 0.425f, 0.415f, 0.405f, 0.395f, 0.385f, 0.375f, 0.365f, 0.36f, 0.35f, 0.34f, 0.33f, 0.32f, 0.31f, 0.305f, 0.295f, 0.29f, 0.285f, 0.27f, 0.265f, 0.26f, 0.25f, 0.245f, 0.24f, 0.23f, 0.23f, 0.22f, 0.215f, 0.2f, 0.195f, 0.19f, 0.185f, 0.175f, 0.17f, 0.165f, 0.155f, 0.15f, 0.14f, 0.135f, 0.13f, 0.13f, 0.125f, 0.12f, 0.115f, 0.115f, 0.11f, 0.105f, 0.105f, 0.1f, 0.1f, 0.095f, 0.09f, 0.09f, 0.085f, 0.085f, 0.08f, 0.075f, 0.075f, 0.075f, 0.07f, 0.065f, 0.065f, 0.065f, 0.06f, 0.06f, 0.055f, 0.055f, 0.05f, 0.05f, 0.05f, 0.05f, 0.05f, 0.045f, 0.045f, 0.045f, 0.045f, 0.04f, 0.04f, 0.04f, 0.04f, 0.04f, 0.04f, 0.035f, 0.04f, 0.035f, 0.035f, 0.035f, 0.035f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.03f, 0.035f, 0.035f, 0.035f, 0.04f, 0.045f, 0.05f, 0.055f, 0.065f, 0.07f, 0.08f, 0.095f, 0.1f, 0.115f, 0.13f, 0.15f, 0.165f, 0.19f, 0.21f, 0.23f, 0.255f, 0.27f, 0.295f, 0.335f, 0.37f
    };

    /// <summary>
    /// Ends the teleport and clears its blur; Update reacts to the null path on the same frame.
    /// </summary>
    private void finishFollowPath()
    {
        followPath = null;
        characterView.radialBlurStrengthTeleport = 0;
    }

    /// <summary>
    /// Moves the player along followPath by its timestamps, between the two points around the
    /// current time. Paths with zero points end at once without moving, and paths with one point
    /// snap to it.
    /// </summary>
    private void followPathUpdate()
    {
        PathPoint[] points = followPath.points;

        if (followPath.count == 0)
        {
            finishFollowPath();
            return;
        }

        if (followPath.count == 1)
        {
            transform.position = points[0].position + followPathOffset;

            finishFollowPath();
            return;
        }

        float duration = points[followPath.count - 1].timeStamp - points[0].timeStamp;
        // Playback runs faster than the projectile flew. For a duration of 0.5 seconds or more,
        // the speed is duration * 3, so every such teleport takes 1/3 second; shorter ones run at
        // 1.5x, so 0.3 seconds takes 0.2.
        float playSpeed = Mathf.Max(duration * 3f, 1.5f);

        followPathTime += Time.deltaTime * playSpeed;
        float normalTime = followPathTime / duration;

        characterView.radialBlurStrengthTeleport = sampleArray(curveSamples, normalTime);

        // Snaps exactly to the end point instead of stopping between samples.
        if (followPathTime >= duration)
        {
            transform.position = points[followPath.count - 1].position + followPathOffset;

            finishFollowPath();
            return;
        }

        float currentTime = followPathTime + points[0].timeStamp;
        // Moves forward to the first point later than the current time; the last point stops the
        // loop.
        while (points[currentIndex].timeStamp <= currentTime && currentIndex + 1 < followPath.count)
        {
            currentIndex++;
        }

        if (currentIndex > 0)
        {
            // Blends between the previous point and the current one by where the current time
            // falls between their timestamps.
            float localTime = (currentTime - points[currentIndex - 1].timeStamp) / (points[currentIndex].timeStamp - points[currentIndex - 1].timeStamp);
            transform.position = Vector3.Lerp(points[currentIndex - 1].position, points[currentIndex].position, localTime) + followPathOffset;
        }
        else
        {
            transform.position = points[currentIndex].position + followPathOffset;
        }
    }

    /// <summary>
    /// Applies mouse look. Yaw turns the body at once and pitch goes to the camera root. Along the
    /// way it tracks the airborne spin (ballerina), headbang and swim gestures that post
    /// announcements and achievements.
    /// </summary>
    private void handleMouseLook()
    {
        // The Mirror modifier flips horizontal look, matching the flipped movement in handleInput.
        float updateSignX = Game.hasModifier(ModifierType.Mirror) ? -1 : 1;
        float mouseX = player.GetAxis("Look Horizontal") * updateSignX;
        float mouseY = player.GetAxis("Look Vertical");

        float sensitivity = GameSettings.settings.mouseSensitivity;
        float sensitivityY = GameSettings.settings.mouseSensitivity;

        // Slow time cuts both look sensitivities to 30 percent.
        if (slowTimeTimestamp > 0)
        {
            sensitivity *= 0.3f;
            sensitivityY *= 0.3f;
        }
        
       
        // Yaw is applied to the body immediately, so rotationX is only this frame's change.
        rotationX = mouseX * sensitivity;
        transform.Rotate(0f, rotationX, 0f);

        if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
        {
            // Spin counting runs only in the air in play, and not with the gravity or roar power;
            // landing or using those powers resets both counters.
            if (!motor.grounded && power != PowerupType.GRAVITY && power != PowerupType.ROAR)
            {
                ballerinaCounter += rotationX;
                if (Mathf.Abs(ballerinaCounter) > 360f)
                {
                    // Zeroes the counter after a full turn so each further 360 degrees counts
                    // again.
                    ballerinaCounter -= Mathf.Sign(ballerinaCounter) * Mathf.Abs(ballerinaCounter);
                    ballerinaMultipler++;
                    ballerinaScore++;

                    GameObject rope = GameObject.Find("rope");
                    // Turns made while the last ground was the object named rope also raise the
                    // bribenia score.
                    if ((rope != null) && (motor.movement.lastHitGround == rope))
                    {
                        ballerinaBribeniaScore++;
                        Debug.Log(ballerinaBribeniaScore);
                    }

                    if (ballerinaMultipler <= 1)
                    {
                        Hud.postAnnouncement(Strings.UI.ballerina + "!");
                    }
                    else
                    {
                        Hud.postAnnouncement(Strings.UI.ballerina + " " + ballerinaMultipler.ToString() + "X!");
                    }

                    Hud.isBallerinaOverlayVisible = true;
                    Hud.ballerinaOverlayTime = 0;

                    SeumSteam.saveAchievement("Balerina");
                }
            }
            else
            {
                ballerinaCounter = 0;
                ballerinaMultipler = 0;
            }
        }

        // Pitch input is scaled by sensitivity, the vertical look modifier and canRotateY, then
        // clamped.
        rotationY += mouseY * sensitivityY * GameSettings.settings.mouseLookModifierY * canRotateY;
        rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

        // Holding slow time pulls pitch toward level at 500 degrees per second.
        if (player.GetButton(RewiredActions.Slow_Time))
        {
            rotationY = Mathf.MoveTowards(rotationY, 0f, Time.deltaTime * 500f);
        }

        // Reset each frame; the swim check below sets it again while a streak holds.
        Hud.isSwimLikeFishOverlayVisible = false;
        if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME)
        {
            if (rotationY > 75f) // Top
            {
                headbangUpTimestamp = Time.time;
            }
            else if (rotationY < 10f) //Bottom
            {
                // A headbang needs pitch to rise from the bottom band to the top within 0.4
                // seconds and drop back within 0.12 seconds. For example, bottom at 1.0, top at
                // 1.3 and back at 1.38 gives 0.3 and 0.08, which counts.
                if (headbangUpTimestamp > headbangDownTimestamp)
                {
                    float downTime = headbangUpTimestamp - headbangDownTimestamp;
                    float upTime = Time.time - headbangUpTimestamp;

                    if (downTime < 0.4f && upTime < 0.12f)
                    {
                        Hud.postAnnouncement(Strings.UI.headbang + "!!!");

                        // A fireball is shot from slightly above and ahead of the camera and named
                        // so collision rules can tell it apart.
                        Projectile createdProjectile = Projectile.shoot(gameObject, projectile, characterView.playerCamera.transform.position + (Vector3.up * characterController.height * 0.4f) + (characterView.playerCamera.transform.forward * 0.3f), transform.position, characterView.playerCamera.transform.forward);
                        createdProjectile.name = "HeadbangProjectile";
                        CollisionRule.reportCollision("HeadbnagProjectileSelfdestruct", createdProjectile.gameObject, createdProjectile.gameObject, createdProjectile.transform.position, Vector3.up);
                        Hud.isHeadbangOverlayVisible = true;

                        SeumSteam.saveAchievement("headbanger");
                    }
                }

                headbangDownTimestamp = Time.time;
            } 

            // Swim streak: counts alternating turns while moving. The first swing needs over 5
            // degrees; later ones need over 10 degrees in the opposite direction.
            if (rotationX != 0 && motor.inputMoveDirection != Vector3.zero)
            {
                swimLikeFishInputSum += rotationX;

                if (swimLikeFishSwingCount < 1 && Mathf.Abs(swimLikeFishInputSum) > swimLikeFishStartingLength)
                {
                    swimLikeFishSwingCount++;
                    swimLikeFishInputSum = 0.0f;
                    lastSwingDirection = swimLikeFishInputSum > 0.0f;
                    restingTimeSum = 0.0f;

                    startedSwimmingTimestamp = Time.time;
                }
                else if (isDiferentFromLastSwingDirection(swimLikeFishInputSum) && Mathf.Abs(swimLikeFishInputSum) > swimLikeFishLength)
                {
                    swimLikeFishSwingCount++;
                    swimLikeFishInputSum = 0.0f;
                    lastSwingDirection = !lastSwingDirection;
                    restingTimeSum = 0.0f;
                }

                // Turning 125 degrees one way or pitching beyond 35 ends the streak; more than 14
                // swings adds its time to swimTime.
                if (Mathf.Abs(swimLikeFishInputSum) >= swimLikeFishMaxLength || Mathf.Abs(rotationY) > 35f)
                {
                    if (swimLikeFishSwingCount > 14)
                    {
                        swimTime += Time.time - startedSwimmingTimestamp;
                    }
                    swimLikeFishInputSum = 0.0f;
                    swimLikeFishSwingCount = 0;
                }
            }
            else
            {
                // Stopping the turn for over 0.2 seconds ends the streak; more than 7 swings adds
                // its time.
                restingTimeSum += Time.deltaTime;
                if (restingTimeSum > 0.2f)
                {
                    if (swimLikeFishSwingCount > 7)
                    {
                        swimTime += Time.time - startedSwimmingTimestamp;
                    }
                    swimLikeFishInputSum = 0.0f;
                    swimLikeFishSwingCount = 0;
                }
            }

            // Checked every frame, so the announcement is posted on each frame the count stays at
            // 7 or more.
            if (swimLikeFishSwingCount >= 7)
            {
                Hud.postAnnouncement(Strings.UI.salmon + "!");
                Hud.isSwimLikeFishOverlayVisible = true;
                SeumSteam.saveAchievement("Fish");
            }
        }

        // Negated because a positive X Euler angle pitches the camera down.
        cameraRoot.transform.localEulerAngles = new Vector3(-rotationY, 0f, 0f);
    }

    /// <summary>
    /// Compares the sign of the sum with the stored direction; a zero sum counts as negative.
    /// </summary>
    private bool isDiferentFromLastSwingDirection(float newInputSum)
    {
        return (newInputSum > 0.0f) != lastSwingDirection;
    }

    /// <summary>
    /// Moves current toward target by at most movement and never past it. For example, 0 toward 6
    /// by 1.6 gives 1.6, and 5 toward 6 by 1.6 gives 6.
    /// </summary>
    private float scalarMoveWithSpeed(float current, float target, float movement)
    {
        float difference = target - current;
        if(difference == 0)
        {
            return target;
        }

        float absDifference = Mathf.Abs(difference);
        return current + (difference / absDifference) * Mathf.Min(movement, absDifference);
    }

    /// <summary>
    /// Reads movement and jump input and hands it to the motor. It also sets the hand and head
    /// offsets near ledges, the speed FOV boost, the environment particle speed and the camera
    /// roll. Update calls it only in the running game.
    /// </summary>
    private void handleInput()
    {
        float tilt = 0;

        // Jump is cleared and then ORed with the button, so it reflects only this frame.
        motor.inputJump = false;

        float updateSignX = Game.hasModifier(ModifierType.Mirror) ? -1 : 1;

        float moveX = player.GetAxis("Move Horizontal") * updateSignX;
        // AlwaysRun forces full forward input whatever the stick reads.
        float moveZ = Game.hasModifier(ModifierType.AlwaysRun) ? 1f : player.GetAxis("Move Vertical");
        directionVector = new Vector3(moveX, 0, moveZ);

        // Any forward input clears bribeniaBackwards for the rest of the level; only restart sets
        // it again.
        if (directionVector.z > 0f)
        {
            bribeniaBackwards = false;
        }

        bribeniaInputMovement += directionVector.sqrMagnitude;

        // Snaps to the nearest of the eight directions. For example, (0.9, 0, 0.3) normalizes to
        // (0.949, 0, 0.316); its dot of 0.949 with (1, 0, 0) beats 0.894 with the forward-right
        // diagonal, so it becomes pure right.
        if (directionVector != Vector3.zero)
        {
            float dotForBest = 0f;
            Vector3 normalizedDirection = directionVector.normalized;
            foreach (Vector3 possibleDirection in availableDirections)
            {
                float dot = Vector3.Dot(possibleDirection, normalizedDirection);
                if (dot > dotForBest)
                {
                    dotForBest = dot;
                    directionVector = possibleDirection;

                }
            }
        }

        // Diagonals, with x near ±0.707, tilt too: left input rolls +2 degrees and right input -2.
        if (directionVector.x < -0.5f)
        {
            tilt = 2;
        }
        else if (directionVector.x > 0.5f)
        {
            tilt = -2;
        }
        else
        {
            tilt = 0;
        }

        walkSound.shouldPlay = directionVector != Vector3.zero && motor.grounded;

        //Input
        motor.inputMoveDirection = transform.rotation * directionVector;
        motor.inputJump |= player.GetButton("Jump");
        
        // Jump press and release times go to the motor for its own timing.
        if (player.GetButtonUp("Jump"))
        {
            motor.inputJumpUpTimestamp = Time.time;
        }

        if (player.GetButtonDown("Jump"))
        {
            motor.inputJumpDownTimestamp = Time.time;
        }

        // With acrobatics in the air, the second jump is requested by holding jump and stays
        // requested until the motor performs it; after that the particles are hidden.
        if (power == PowerupType.ACROBATICS)
        {
            if (!motor.grounded)
            {
                motor.secondJump = !motor.didSecondJump && (motor.secondJump || player.GetButton("Jump"));
                if (motor.didSecondJump)
                {
                    characterView.acrobaticsSecondJumpParticles.ForEach(x => x.SetActive(false));
                }
            }
        }
        else
        {
            motor.secondJump = false;
        }

        targetHandAngle = 0;
        currentHeadOffsetY = 0;

        // On the ground the hand bob advances with forward input. Within 0.6 of an edge, the hand
        // tilts to 5 and the head lifts by up to 0.15; for example, 0.3 from the edge gives 0.075.
        if (motor.grounded)
        {
            handMovementCounter += directionVector.z * Time.deltaTime;

            var edgeDistance = motor.calculateEdgeDistance();
            // Landing stops any mega-jump loop still playing.
            AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);

            float barrierDistance = 0.6f;

            if (edgeDistance < barrierDistance)
            {
                targetHandAngle = 5;
                currentHeadOffsetY = Mathf.Lerp(0.0f, 0.15f, (barrierDistance - edgeDistance) / barrierDistance);
            }
        }
        else
        {
            targetHandAngle = 6;
        }

        // Eases the hand angle toward its target at 100 degrees per second.
        currentHandAngle = scalarMoveWithSpeed(currentHandAngle, targetHandAngle, 100 * Time.deltaTime);

        // Replay playback sets hand positions itself, so the bob is skipped then.
        if (!Replay.playing)
        {
            animateHandPosition();
        }

        //Camera Speed Effects

        float fovMaxIncrease = 2.0f; // Is a judgement call that can be set by designers
        float fovMaxVelocity = 5.0f;
        float fovMaxSpeed = 1000.0f;

        // FOV boost from forward speed: subtract 2, clamp to 0..9, normalize, square, and multiply
        // by 2 degrees. For example, a forward speed of 8 gives 6/9, squared 0.444, about 0.89
        // degrees.
        float speedInForward = Mathf.Clamp(Vector3.Dot(motor.movement.velocity, characterView.playerCamera.transform.forward) - 2, 0, 9.0f);
        float normalizedForwardSpeed = speedInForward / 9.0f;

        float fovInput = fovMaxIncrease * normalizedForwardSpeed * normalizedForwardSpeed - cameraSpeedEffect;

        // The boost rises at most 5 degrees per second and falls at 1000, which is effectively at
        // once.
        float fovRate = fovInput < 0.0f ? fovMaxSpeed : fovMaxVelocity;
        float normalizedFovInput = Mathf.Sign(fovInput) * Mathf.Min(fovRate * Time.deltaTime, Mathf.Abs(fovInput));
        cameraSpeedEffect += normalizedFovInput;

        // Environment particles run faster with the boost: at the full 2 degrees they simulate 4
        // times real time.
        float delta = (1.0f + (cameraSpeedEffect / fovMaxIncrease) * 3.0f) * Time.deltaTime;
        if (environmentEffect)
        {
            var environmentParticles = environmentEffect.GetComponentsInChildren<ParticleSystem>();
            foreach (var p in environmentParticles)
            {
                p.Simulate(delta, true, false);
            }
        }

        float fov = GameSettings.settings.fov + cameraSpeedEffect;

        characterView.applyFov(fov);

        tiltCamera(newTiltAngle: tilt);
    }

    /// <summary>
    /// Bobs the selected hand up and down by a sine of handMovementCounter with amplitude 0.025,
    /// keeping its Z. Hand 1 is left alone.
    /// </summary>
    public void animateHandPosition()
    {
        if (CharacterView.selectedHand == 1)
            return;
        Vector3 originalPos = characterView.handOriginalPositions[CharacterView.selectedHand];
        characterView.hands[CharacterView.selectedHand].transform.localPosition = new Vector3(originalPos.x,
            originalPos.y + Mathf.Sin(handMovementCounter * 12f) * 0.025f,
            characterView.hands[CharacterView.selectedHand].transform.localPosition.z);
    }

    /// <summary>
    /// Eases the roll toward newTiltAngle at 9 degrees per second, sets the camera's local rotation
    /// from the speed pitch, the roll and the shake, and sets the head height from the ledge offset
    /// and the motor's capsule offset.
    /// </summary>
    private void tiltCamera(float newTiltAngle = 0)
    {
        float rotationSpeed = 9.0f;

        float inputTiltAngle = newTiltAngle - currentCameraTiltAngle;
        float normalizeTiltAngle = Mathf.Sign(inputTiltAngle) * Mathf.Min(rotationSpeed * Time.deltaTime, Mathf.Abs(inputTiltAngle));
        currentCameraTiltAngle += normalizeTiltAngle;

        var finalRotation = Quaternion.Euler(cameraSpeedEffect, 0, currentCameraTiltAngle);
        characterView.playerCamera.transform.localRotation = finalRotation * shakeRotation;

        cameraRoot.transform.localPosition = new Vector3(cameraRoot.transform.localPosition.x,
            originalHeadY + currentHeadOffsetY + motor.capsuleVerticalOffsetToCylinder,
            cameraRoot.transform.localPosition.x);
    }

    /// <summary>
    /// Shoots a fireball and counts it. The counter stops at int.MaxValue so it cannot wrap; the
    /// achievement is saved at 666 and again on every later shot.
    /// </summary>
    public void shootFireball()
    {
        lastActionTime = Time.time;
        spawnProjectile(projectile);

        AudioManager.playRandom2DSound(AudioManager.sounds2D.fireball);

        if (Accounts.current.fireballsShotCount < int.MaxValue)
        {
            Accounts.current.fireballsShotCount += 1;
        }

        if(Accounts.current.fireballsShotCount >= 666)
        {
            SeumSteam.saveAchievement("Fire666times");
        }
    }

    /// <summary>
    /// Flips the global Physics.gravity, which every rigidbody in the scene feels. Going up
    /// ungrounds the player and reports UNGROUND to replay if they were grounded; going down stops
    /// the loop started in doFire2.
    /// </summary>
    public void gravityPower(bool goUp)
    {
        if (goUp)
        {
            Physics.gravity = -GRAVITY;

            if (motor.grounded)
            {
                Replay.reportEvent(ReplayEvent.UNGROUND, 0);
            }

            motor.grounded = false;
        }
        else
        {
            Physics.gravity = GRAVITY;
            AudioManager.stopLooping2DSound(currentPlayingGravitySound);
        }
    }

    /// <summary>
    /// Loop started by the gravity Fire2, kept so the release can stop it.
    /// </summary>
    public AudioManager.Sound currentPlayingGravitySound;

    /// <summary>
    /// Fires a rocket with a 3D trail sound attached to the projectile. An angle modifier of 0
    /// removes the lift and wall bias, so it flies straight along the camera, starting 1.3 ahead at
    /// 0.228 speed.
    /// </summary>
    public void rocketPower()
    {
        lastRocketTimestamp = Time.time;

        AudioManager.playRandom2DSound(AudioManager.sounds2D.fireball);

        Projectile projectile = spawnProjectile(projectileRocket, 0.228f, 0.0f, 1.3f);
        AudioSource source = AudioManager.create3DSource(projectile.gameObject, true);
        AudioManager.play3DSound(source, AudioManager.sounds3D.rocketTrail);
    }

    /// <summary>
    /// Applies one roar event from input or replay. GROUNDED clears the charges, the DEACTIVATE
    /// events end the push, and ACTIVATE uses a charge and starts the 0.5-second push; the blur
    /// events set or clear the roar radial blur.
    /// </summary>
    public void roarPower(RoarEvent eventType)
    {
        if (eventType == RoarEvent.GROUNDED)
        {
            roarChargeCount = 0;
            characterView.changePlate(PowerupType.ROAR, -1, roarChargeCount);
        }
        else if (eventType == RoarEvent.DEACTIVATE || eventType == RoarEvent.DEACTIVATE_BOUNCE)
        {
            roarTimestamp = -1f;
        }
        else if (eventType == RoarEvent.ACTIVATE)
        {
            roarChargeCount++;
            characterView.changePlate(PowerupType.ROAR, -1, roarChargeCount);
            roarTimestamp = Time.time;

            AudioManager.playRandom2DSound(AudioManager.sounds2D.roarStart);

            OneLiners.roarUsed();
        }

        if (eventType == RoarEvent.BLUR_ACTIVATE)
        {
            characterView.radialBlurStrengthRoar = 0.7f;
        }
        else if (eventType == RoarEvent.BLUR_DEACTIVATE)
        {
            characterView.radialBlurStrengthRoar = 0f;
        }
    }

    public static int bribeniaMetalSigns = 0;

    /// <summary>
    /// Switches between worlds, refreshes the overlay and every shadow object, and plays the toggle
    /// sound. A toggle within 3 seconds of the previous one adds to the quick-use count.
    /// </summary>
    public void shadowWorldPower(bool isInShadowWorld)
    {
        if (Time.time - shadowWorldTimestamp > 3f)
        {
            shadowCounter = 0;
        }
        else
        {
            shadowCounter++;
        }

        inShadowWorld = isInShadowWorld;
        shadowWorldTimestamp = Time.time;
        syncShadowWorldIntensity();
        syncShadowObjects();
        AudioManager.playClean2DSound(AudioManager.sounds2D.shadowWorld);
        if (isInShadowWorld)
        {
            OneLiners.enteredShadowWorld();
        }

        if (shadowCounter > 5)
        {
            OneLiners.multipleUseOfShadowWorld();
        }
    }

    /// <summary>
    /// The overlay intensity is the seconds since the last toggle, or 1000 before any, with the
    /// effect index chosen by the world. Once out of the shadow world for over a second, the effect
    /// is disabled; syncShadowObjects enables it again.
    /// </summary>
    private void syncShadowWorldIntensity()
    {
        var shadowWorldEffect = characterView.weaponCamera.GetComponent<ShadowWorldOverlayEffect>();
        float intensity = shadowWorldTimestamp < 0.0f ? 1000 : (Time.time - shadowWorldTimestamp);
        shadowWorldEffect.intensity = intensity;
        shadowWorldEffect.activeEffect = inShadowWorld ? 0 : 1;
        if (!inShadowWorld && intensity > 1f)
        {
            shadowWorldEffect.enabled = false;
        }
    }

    /// <summary>
    /// Recursively shows or hides one object tree for the current world: a part belongs when
    /// isEnabled equals isShadow. Colliders are toggled, some emitters stopped and cleared, listed
    /// names switched wholesale, and other renderers swapped to the off material. index walks the
    /// material caches.
    /// </summary>
    void syncShadowWorldObjectAttributes(Transform parent, bool isEnabled, bool isShadow, ref int index)
    {
        bool isShadowTypeDesired = (isEnabled && isShadow) || (!isEnabled && !isShadow);
        Collider c = parent.GetComponent<Collider>();
        if (c != null)
        {
            c.enabled = isShadowTypeDesired;
        }

        Renderer render = null;
        render = parent.GetComponent<MeshRenderer>();
        // Looks for a mesh, then a skinned mesh, then a particle renderer that draws a mesh.
        if (render == null)
        {
            render = parent.GetComponent<SkinnedMeshRenderer>();
        }
        if (render == null)
        {
            var particleRenderer = parent.GetComponent<ParticleSystemRenderer>();
            if (particleRenderer != null && particleRenderer.mesh != null)
            {
                render = particleRenderer;
            }
        }

        if (parent.gameObject.name == "taunt" || parent.gameObject.TryGetComponent<SpeedCapsule>(out SpeedCapsule testCapsule))
        {
            var particleEmission = parent.GetComponent<ParticleSystem>();
            if (particleEmission != null)
            {
                var emission = particleEmission.emission;
                emission.enabled = isShadowTypeDesired;

                if(!isShadowTypeDesired)
                {
                    particleEmission.Clear();
                }
            }
        }

        // A powerup that has already disappeared stays hidden in either world.
        var powerup = parent.GetComponent<Powerup>();
        if (powerup != null)
        {
            if (powerup.dissapeared)
            {
                isShadowTypeDesired = false;
            }
        }

        if (disableRendererSet.Contains(parent.gameObject.name))
        {
            parent.gameObject.SetActive(isShadowTypeDesired);
        }
        else if (render != null && render.materials.Length > 0)
        {
            // Materials are cached by traversal order. The first time a renderer is reached, its
            // originals and replacements are stored at the next index, so every call must walk the
            // same objects in the same order.
            if (index == originalShadowMaterials.Count)
            {
                originalShadowMaterials.Add(render.materials);

                Material[] createdArray = new Material[render.materials.Length];
                for (var i = 0; i < createdArray.Length; i++)
                {
                    // Cutout materials get their own copy of the off material, with their main
                    // texture as the cutoff, so their shape survives; the rest share the off
                    // material.
                    if (originalShadowMaterials[index][i].GetTag("RenderType", false, "Regular") == "TransparentCutout")
                    {
                        createdArray[i] = new Material(shadowWorldOff);
                        createdArray[i].SetTexture("_CutoffTex", originalShadowMaterials[index][i].GetTexture("_MainTex"));
                    }
                    else
                    {
                        createdArray[i] = shadowWorldOff;
                    }
                }
                replacementShadowMaterials.Add(createdArray);
            }

            render.materials = isShadowTypeDesired ? originalShadowMaterials[index] : replacementShadowMaterials[index];
            index++;
        }

        for (var i = 0; i < parent.childCount; i++)
        {
            syncShadowWorldObjectAttributes(parent.GetChild(i), isEnabled, isShadow, ref index);
        }
    }

    /// <summary>
    /// Loaded in Start and used as the replacement for hidden objects.
    /// </summary>
    private Material shadowWorldOff;
    List<Material[]> originalShadowMaterials = new List<Material[]>();
    List<Material[]> replacementShadowMaterials = new List<Material[]>();

    /// <summary>
    /// Objects with these names are switched with SetActive instead of swapping materials.
    /// </summary>
    HashSet<string> disableRendererSet = new HashSet<string>()
    {
        "BlueLightTop",
        "BlueLightMiddle",
        "BlueLightBottom",
        "InnerGlow",
        "PTdnoPortala (1)",
        "PTdnoPortala (2)",
        "Particles",
        "SubEmitter"
    };

    /// <summary>
    /// Walks every registered shadow world object, and its linked object if it has one, with one
    /// running index into the material caches; destroyed entries are skipped.
    /// </summary>
    void syncShadowObjects()
    {
        int index = 0;
        characterView.weaponCamera.GetComponent<ShadowWorldOverlayEffect>().enabled = true;

        var shadowObjects = Game.shadowWorldObjects;
        foreach (ShadowWorld shadowObject in shadowObjects)
        {
            if (shadowObject)
            {
                bool isShadow = shadowObject.worldType == ShadowWorld.ShadowWorldClassifier.SHADOW_WORLD;
                syncShadowWorldObjectAttributes(shadowObject.transform, inShadowWorld, isShadow, ref index);

                var link = shadowObject.GetComponent<TransformInterpolationLink>();
                if (link != null && link.link != null)
                {
                    syncShadowWorldObjectAttributes(link.link.transform, inShadowWorld, isShadow, ref index);
                }
            }
        }
    }

    /// <summary>
    /// Reads firing and power buttons each frame in play. It also measures the wall distance on the
    /// right for the shoot point, runs roar charging and blur, and handles gravity, acrobatics,
    /// flip, rocket and hand gesture inputs. Actions report to Replay before they run.
    /// </summary>
    private void handleHandInput()
    {
        const float maxDistanceFromWall = 0.6f;

        float newDistanceFromWallToRightRatio = 1f;
        Vector3 checkDirection = characterView.playerCamera.transform.right;

        float radius = characterController.radius;
        float skin = characterController.skinWidth;

        // Wall check to the right of the camera within 0.6. Each hit gives 0.2 + 0.8 * (distance
        // minus radius and skin) / 0.6, capped by the current ratio and clamped to 0..1; 0.3 of
        // clearance gives 0.6.
        RaycastHit[] raycastHits = Physics.RaycastAll(new Ray(characterView.playerCamera.transform.position, checkDirection), maxDistanceFromWall);
        foreach (var hit in raycastHits)
        {
            if (hit.collider.gameObject == motor.gameObject)
            {
                continue;
            }

            float realDistance = hit.distance - radius - skin;
            newDistanceFromWallToRightRatio = Mathf.Clamp01(Mathf.Min(distanceFromWallToRightRatio, 0.2f + 0.8f * (realDistance / 0.6f)));
        }

        // The ratio eases toward the new value at 4 per second.
        distanceFromWallToRightRatio = Mathf.MoveTowards(distanceFromWallToRightRatio, newDistanceFromWallToRightRatio, Time.deltaTime * 4);

        bool fireIsHoldSlowTime = false;
        if (Game.isGamepad() && fireIsHoldSlowTime)
        {
            if (!player.GetButton(RewiredActions.Fire1) && !player.GetButton(RewiredActions.Fire2) && player.GetButtonDown(RewiredActions.Fire1Alt))
            {
                slowTimeTimestamp = -1f;
                Replay.reportEvent(ReplayEvent.FIRE1);
                shootFireball();
            }
            else if (player.GetButton(RewiredActions.Fire1))
            {
                slowTimeTimestamp = Time.unscaledTime;
            }
            else if (player.GetButtonUp(RewiredActions.Fire1))
            {
                Replay.reportEvent(ReplayEvent.FIRE1);
                shootFireball();
                slowTimeTimestamp = -1f;
            }
            else if (!player.GetButton(RewiredActions.Fire2))
            {
                slowTimeTimestamp = -1f;
            }
        }
        else
        {
            // This branch clears slow time and shoots a fireball on a press of either Fire1
            // binding.
            slowTimeTimestamp = -1f;
            if (player.GetButtonDown(RewiredActions.Fire1) || player.GetButtonDown(RewiredActions.Fire1Alt))
            {
                Replay.reportEvent(ReplayEvent.FIRE1);
                shootFireball();
            }
        }

        if (Game.isGamepad() && fireIsHoldSlowTime)
        {
            if (!player.GetButton(RewiredActions.Fire1) && !player.GetButton(RewiredActions.Fire2) && player.GetButtonDown(RewiredActions.Fire2Alt))
            {
                slowTimeTimestamp = -1f;

                Replay.reportEvent(ReplayEvent.FIRE2);
                doFire2();
            }
            else if (power == PowerupType.SPAWNING_PLATFORM)
            {
                if (activePlatformProjectile == null && power == PowerupType.SPAWNING_PLATFORM)
                {
                    bool fire2Available = waitForNextCycleTimestamp < 0f || Time.unscaledTime - waitForNextCycleTimestamp > 0.5f;
                    fire2Available = true;
                    if (player.GetButton(RewiredActions.Fire2) && fire2Available)
                    {
                        slowTimeTimestamp = Time.unscaledTime;
                    }
                    else if (player.GetButtonUp(RewiredActions.Fire2) && fire2Available)
                    {
                        Replay.reportEvent(ReplayEvent.FIRE2);
                        doFire2();
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = Time.unscaledTime;
                    }
                    else if (!player.GetButton(RewiredActions.Fire1) && fire2Available)
                    {
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = -1f;
                    }
                }
                else
                {
                    bool fire2Available = true;
                    if (player.GetButton(RewiredActions.Fire2) && fire2Available)
                    {
                        slowTimeTimestamp = Time.unscaledTime;
                    }
                    else if (player.GetButtonUp(RewiredActions.Fire2) && fire2Available)
                    {
                        Replay.reportEvent(ReplayEvent.FIRE2);
                        doFire2();
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = Time.unscaledTime;
                    }
                    else if (!player.GetButton(RewiredActions.Fire1) && fire2Available)
                    {
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = -1f;
                    }
                }
            }
            else if (power == PowerupType.TELEPORT)
            {
                if (activeTeleportProjectile == null && power == PowerupType.TELEPORT && motor.teleportsUsedInAir < 3)
                {
                    bool fire2Available = waitForNextCycleTimestamp < 0f || Time.unscaledTime - waitForNextCycleTimestamp > helperYAxisMovingDelayDuration;
                    if (player.GetButton(RewiredActions.Fire2) && fire2Available)
                    {
                        slowTimeTimestamp = Time.unscaledTime;
                    }
                    else if (player.GetButtonUp(RewiredActions.Fire2) && fire2Available)
                    {
                        Replay.reportEvent(ReplayEvent.FIRE2);
                        doFire2();
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = Time.unscaledTime;
                    }
                    else if (!player.GetButton(RewiredActions.Fire1) && fire2Available)
                    {
                        slowTimeTimestamp = -1f;
                        waitForNextCycleTimestamp = -1f;
                    }
                }
                else
                {
                    if (player.GetButtonDown(RewiredActions.Fire2))
                    {
                        Replay.reportEvent(ReplayEvent.FIRE2);
                        doFire2();
                        waitForNextCycleTimestamp = Time.unscaledTime;
                    }
                }
            }
            else
            {
                if (player.GetButtonDown(RewiredActions.Fire2))
                {
                    Replay.reportEvent(ReplayEvent.FIRE2);
                    doFire2();
                }
            }
        }
        else
        {
            // This branch clears slow time and runs the power on a press of either Fire2 binding.
            slowTimeTimestamp = -1f;
            if (player.GetButtonDown(RewiredActions.Fire2) || player.GetButtonDown(RewiredActions.Fire2Alt))
            {
                Replay.reportEvent(ReplayEvent.FIRE2);
                doFire2();
            }
        }

        // Standing on the ground with roar charges used resets them, once the roar has been
        // running over 0.01 seconds and Fire2 is not held.
        if (motor.grounded && roarChargeCount != 0)
        {
            if (roarTimestamp < 0f || Time.time - roarTimestamp > 0.01f)
            {
                if (power == PowerupType.ROAR && !player.GetButton(RewiredActions.Fire2))
                {
                    Replay.reportEvent(ReplayEvent.ROAR, 3);
                    roarPower(RoarEvent.GROUNDED);
                }
            }
        }

        float roarElapsedTime = Time.time - roarTimestamp;
        // For 0.5 seconds after activation, the roar vector moves toward 70 along the camera's
        // forward at 300 per second; releasing Fire2 ends the push early.
        if (roarTimestamp > 0f && roarElapsedTime < 0.5f)
        {
            motor.roarVector = Vector3.MoveTowards(motor.roarVector, 1f * cameraRoot.transform.forward * 70, Time.deltaTime * 300f);
            if (player.GetButtonUp(RewiredActions.Fire2))
            {
                Replay.reportEvent(ReplayEvent.ROAR, 1);
                roarPower(RoarEvent.DEACTIVATE);
            }
        }
        else
        {
            // Otherwise it decays at 200 per second, and a new roar needs a Fire2 press with fewer
            // than 3 charges used.
            motor.roarVector = Vector3.MoveTowards(motor.roarVector, Vector3.zero, Time.deltaTime * 200f);
            if (power == PowerupType.ROAR && player.GetButtonDown(RewiredActions.Fire2) && roarChargeCount < 3)
            {
                Replay.reportEvent(ReplayEvent.ROAR, 0);
                roarPower(RoarEvent.ACTIVATE);
            }
        }

        // The blur and its replay state are set only outside playback. The blur reaches 0.7 at a
        // roar magnitude of 2.02 or more; the state is 2 above 0.665 and 1 otherwise, reported
        // only on change.
        if (Replay.eventHandlingAllowed())
        {
            characterView.radialBlurStrengthRoar = Mathf.Clamp01(motor.roarVector.magnitude * 0.5f - 0.01f) * 0.7f;
            if (power == PowerupType.ROAR)
            {
                int newState = characterView.radialBlurStrengthRoar > (0.7f * 0.95f) ? 2 : 1;

                if (newState != replayRoarBlurSamplerState)
                {
                    replayRoarBlurSamplerState = newState;
                    Replay.reportEvent(ReplayEvent.ROAR, newState == 2 ? 4 : 5);
                }
            }
        }

        if (power == PowerupType.ROCKET && player.GetButtonDown(RewiredActions.Fire2))
        {
            // Rockets have a 0.15-second cooldown.
            if (lastRocketTimestamp < 0f || Time.time - lastRocketTimestamp > 0.15f)
            {
                Replay.reportEvent(ReplayEvent.ROCKET);
                rocketPower();
            }
        }

        if (power == PowerupType.FLIP && player.GetButtonDown(RewiredActions.Fire2))
        {
            // The requested world is the opposite of the current one and is reported before it is
            // applied.
            bool isShadowWorldActive = !inShadowWorld;
            Replay.reportEvent(ReplayEvent.FLIP, isShadowWorldActive ? 1 : 0);
            shadowWorldPower(isShadowWorldActive);
        }

        // Gravity is reported and applied every frame while the power is held: up while Fire2 is
        // down, normal otherwise.
        if (power == PowerupType.GRAVITY)
        {
            if (player.GetButton(RewiredActions.Fire2))
            {
                Replay.reportEvent(ReplayEvent.GRAVITY_POWER, 1);
                gravityPower(true);
            }
            else
            {
                Replay.reportEvent(ReplayEvent.GRAVITY_POWER, 2);
                gravityPower(false);
            }
        }

        // Holding Fire2 with acrobatics in the air requests mega gravity and starts its loop on
        // the first frame of the hold. Holding it on the ground only moves the start time, which
        // performLand compares against.
        if (power == PowerupType.ACROBATICS)
        {
            if (player.GetButton(RewiredActions.Fire2))
            {
                if (!motor.grounded)
                {
                    if (!tryingToUseMegaGravity)
                    {
                        AudioManager.playClean2DSound(AudioManager.sounds2D.megaJumpLoop, loop: true);
                        startMegaGravityTimestamp = Time.time;
                    }

                    motor.doMegaGravity = true;
                    currentMegaGravityTimestamp = Time.time;
                }
                else
                {
                    startMegaGravityTimestamp = Time.time;
                }
                tryingToUseMegaGravity = true;
            }
            else
            {
                if (tryingToUseMegaGravity)
                {
                    AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
                }
                tryingToUseMegaGravity = false;
                motor.doMegaGravity = false;
            }
        }
        else
        {
            tryingToUseMegaGravity = false;
            if (tryingToUseMegaGravity)
            {
                AudioManager.stopLooping2DSound(AudioManager.sounds2D.megaJumpLoop);
            }
        }

        // Plays the metal gesture, saves an achievement on level 90, and on level 63 marks the
        // sign the player stands on.
        if (player.GetButtonDown(RewiredActions.MetalFingers))
        {
            characterView.handAnimations[CharacterView.selectedHand].Stop();
            characterView.handAnimations[CharacterView.selectedHand].Play("Metal", PlayMode.StopAll);
            characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");

            if (Game.currentLevel == 90)
            {
                SeumSteam.saveAchievement("HailSatan");
            }

            if (Game.currentLevel == 63)
            {
                GameObject lastHitGround = motor.movement.lastHitGround;
                if (lastHitGround && lastHitGround.name.StartsWith("ppp"))
                {
                    // Object names after the prefix are 1-based, and each sets its own bit in
                    // bribeniaMetalSigns.
                    int index = int.Parse(lastHitGround.name.Remove(0, "ppp".Length)) - 1;
                    bribeniaMetalSigns |= 1 << index;
                    Debug.Log(index.ToString() + " " + (1 << index).ToString());
                }
            }
        }

        // The F6 gesture needs its taunt found and hand 0 selected.
        if ((Input.GetKeyDown(KeyCode.F6) || player.GetButtonDown("Use Power Up Up")) &&
            Accounts.current.levels[LevelMetadata.BRIBENIA_F6_GESTURE].tauntFound &&
                characterView.getCurrentHand() == 0)
        {
            characterView.handAnimations[CharacterView.selectedHand].Stop();
            characterView.handAnimations[CharacterView.selectedHand].Play("Fuck", PlayMode.StopAll);
            characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");
        }
    }

    /// <summary>
    /// Runs the Fire2 action of the current power. Teleport shoots a projectile or jumps to an
    /// existing one, platform shoots or places, gravity starts its loop, and split places the ghost
    /// or rewinds.
    /// </summary>
    public void doFire2()
    {
        lastActionTime = Time.time;
        if (power == PowerupType.TELEPORT)
        {
            // A teleport uses a charge and follows the projectile's path, trimmed so the player
            // fits at its end.
            if (activeTeleportProjectile)
            {
                startFollowingPath(activeTeleportProjectile.path, true);
                motor.teleportsUsedInAir++;
                characterView.chargesActive = 3 - motor.teleportsUsedInAir;
                teleportedInAirTime = Time.time;
                activeTeleportProjectile.kill();
                activeTeleportProjectile = null;
            }
            else
            {
                characterView.changePlate(power, teleportCharges: 3 - motor.teleportsUsedInAir - 1);

                // With no air teleports used, it shoots at full speed. In the air, a shot within
                // 0.2 seconds of the last teleport is queued for Update to fire after the delay.
                if (motor.teleportsUsedInAir == 0)
                {
                    activeTeleportProjectile = spawnProjectile(projectileTeleport);

                    AudioManager.playRandom2DSound(AudioManager.sounds2D.teleportProjectile);

                }
                else if (motor.teleportsUsedInAir < 3)
                {
                    if (Time.time - teleportedInAirTime > 0.2f)
                    {
                        shootTeleportProjectileInAir();
                    }
                    else
                    {
                        teleportActivatedInAir = true;
                    }
                }
            }
        }
        else if (power == PowerupType.SPAWNING_PLATFORM)
        {
            // The first press shoots the platform projectile; the second places a platform where
            // it is.
            if (!activePlatformProjectile)
            {
                activePlatformProjectile = spawnProjectile(projectilePlatform);
                activePlatformProjectile.updateModifier = 0.75f;

                AudioManager.playRandom2DSound(AudioManager.sounds2D.teleportProjectile);
            }
            else
            {
                Vector3 position = activePlatformProjectile.transform.position;

                GameObject platform = GameObject.Instantiate(Resources.Load<GameObject>("Props/SpawningPlatformPowerupPrefab"));
                // The platform goes one unit below the projectile, parented to the level's
                // transient container.
                platform.transform.position = position - Vector3.up;
                platform.transform.parent = Game.transientLevelContainer.transform;

                activePlatformProjectile.kill();
                activePlatformProjectile = null;
            }
        }
        else if (power == PowerupType.GRAVITY)
        {
            // Gravity itself flips in handleHandInput; this press only starts the looping sound
            // that gravityPower(false) stops.
            currentPlayingGravitySound = AudioManager.playCleanRandom2DSound(AudioManager.sounds2D.noGravity, true);
        }
        else if (power == PowerupType.SPLIT)
        {
            // Presses during a rewind are ignored. The first press records the current pose as
            // record 0 and starts sampling; a second press rewinds.
            if(splitTransitionInProgress == false)
            {
                if (splitGhost == null)
                {
                    GameObject prefab = Resources.Load<GameObject>("Props/SplitLocationMarker");
                    splitGhost = GameObject.Instantiate(prefab);
                    splitGhost.transform.parent = Game.transientLevelContainer.transform;
                    characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 1.0f;
                    splitGhost.transform.position = transform.position + new Vector3(0f, 0.5f, 0f);
                    splitFrameRecords[0].position = transform.position;
                    splitFrameRecords[0].rotationX = transform.rotation.eulerAngles.y;
                    splitFrameRecords[0].rotationY = rotationY;
                    splitFrameCounter = 1;
                    splitFrameLastSampleTimestamp = Time.time;
                    splitStarted = Time.time;
                    AudioManager.play2DSound(AudioManager.sounds2D.split, false, 1.0f);
                    AudioManager.playGhostlyAmbientSound();
                }
                else
                {
                    splitRewind();
                }
            }
        }
    }

    /// <summary>
    /// Starts the speed boost, re-arms the second jump and consumes the capsule.
    /// </summary>
    public void pickupSpeedup(GameObject speedup)
    {
        speedUpSeconds = ENDLESS_SPEEDUP_DURATION;

        motor.didSecondJump = false;
        characterView.acrobaticsSecondJumpParticles.ForEach(x => x.SetActive(true));

        var capsule = speedup.GetComponent<SpeedCapsule>();
        capsule.pickup();
    }

    /// <summary>
    /// Switches to a picked-up power. It is ignored during replay playback, ends any open split by
    /// rewinding, records the pickup in the account, resets gravity and the second jump, and
    /// reports the pickup to replay.
    /// </summary>
    public void pickupPowerup(Powerup powerupComponent, bool byProjectile)
    {
        if (!Replay.eventHandlingAllowed())
        {
            return;
        }

        if (power == PowerupType.SPLIT && !splitTransitionInProgress && splitGhost != null)
        {
            splitRewind();
        }

        if (powerupComponent.power == PowerupType.GRAVITY)
        {
            Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_GRAVITY;
        }
        if (powerupComponent.power == PowerupType.TELEPORT)
        {
            Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_TELEPORT;
        }
        if (powerupComponent.power == PowerupType.SPAWNING_PLATFORM)
        {
            Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_SPLIT;
        }
        if (powerupComponent.power == PowerupType.SPLIT)
        {
            Accounts.current.powerupsPickedUp |= Accounts.POWERUP_PICKED_SPAWN;
        }
        if (powerupComponent.power == PowerupType.ROAR)
        {
            roarChargeCount = 0;
        }

        // The achievement needs every flag in POWERUP_PICKED_ALL to be set.
        if (Accounts.current.powerupsPickedUp == Accounts.POWERUP_PICKED_ALL)
        {
            SeumSteam.saveAchievement("AllPowers");
        }
        
        gravityPower(false); // This will disable long-psy-cool-sound.

        motor.didSecondJump = false;
        characterView.acrobaticsSecondJumpParticles.ForEach(x => x.SetActive(true));

        power = powerupComponent.power;
        powerupComponent.pickup(byProjectile);

        // Pickups by projectile and by touch are reported as separate events, with the powerup's
        // replay id.
        if (byProjectile)
        {
            Replay.reportEvent(ReplayEvent.PICKUP_PROJECTILE, Replay.safeId(powerupComponent.gameObject));
        }
        else
        {
            Replay.reportEvent(ReplayEvent.PICKUP, Replay.safeId(powerupComponent.gameObject));
        }
    }

    /// <summary>
    /// Appends the current pose as the newest record, which the rewind plays first, and starts the
    /// transition in Update.
    /// </summary>
    public void splitRewind()
    {
        splitFrameRecords[splitFrameCounter].position = transform.position;
        splitFrameRecords[splitFrameCounter].rotationX = transform.rotation.eulerAngles.y;
        splitFrameRecords[splitFrameCounter].rotationY = rotationY;
        splitFrameCounter++;
        splitTransitionStarted = Time.time;
        splitTransitionInProgress = true;
        AudioManager.play2DSound(AudioManager.sounds2D.rewind, false, 1.0f);
    }

    /// <summary>
    /// Clears the queued air teleport and shoots with speed scaled down by the air teleports
    /// already used.
    /// </summary>
    private void shootTeleportProjectileInAir()
    {
        teleportedInAirTime = -1f;
        teleportActivatedInAir = false;
        float modifier = 1.0f / (motor.teleportsUsedInAir * 0.5f + 1);
        activeTeleportProjectile = spawnProjectile(projectileTeleport, modifier);
    }

    /// <summary>
    /// Plays the attack animation and shoots projectileType from the blended shoot point. The
    /// velocity is computed from the camera and modifiers and attached to the replay event, or
    /// taken from replay data during playback, so a replayed shot matches the recorded one.
    /// </summary>
    private Projectile spawnProjectile(GameObject projectileType, float speedModifier = 1.0f, float angleModifier = 1.0f, float aheadModifier = 0.0f)
    {
        characterView.handAnimations[CharacterView.selectedHand].Stop();
        characterView.handAnimations[CharacterView.selectedHand].Play("Attack", PlayMode.StopAll);
        characterView.handAnimations[CharacterView.selectedHand].PlayQueued("Idle");

        Vector3 middle = characterView.middleShootLine.transform.position;
        Vector3 attract = characterView.attractorShootLine.transform.position;
        Vector3 start = Vector3.Lerp(middle, attract, distanceFromWallToRightRatio);

        Vector3 front = characterView.playerCamera.transform.forward;
        Vector3 side = characterView.playerCamera.transform.right;
        int dataReadyForUseId = Replay.projectileDataReadyForUseId();
        Vector3 velocity;
        if (dataReadyForUseId == -1)
        {
            float verticalLook = Vector3.Dot(front.normalized, Vector3.up);
            float verticalOffset = 0.225f;
            if (verticalLook < -0.85)
            {
                verticalOffset *= Mathf.Pow((1.0f + verticalLook) / 0.15f, 2.0f);
            }

            velocity = (front + Vector3.up * verticalOffset * angleModifier - side * 0.008f * distanceFromWallToRightRatio * angleModifier).normalized * 25f * speedModifier;
            Replay.attachProjectileDataToLastEvent(velocity);
        }
        else
        {
            velocity = Replay.projectileData(dataReadyForUseId);
        }

        var createdProjectile = Projectile.shoot(gameObject, projectileType, start + velocity.normalized * aheadModifier, transform.position, velocity);
        // A slow player (under 10 speed) gets an early trail start time on the projectile.
        if (GetComponent<CharacterMotor>().movement.velocity.sqrMagnitude < 100f)
        {
            createdProjectile.initialTrailParticleSpawnTime = 0.01f;
        }
        return createdProjectile;
    }

    Game gameInstance;
    /// <summary>
    /// Puts everything back to level-start state: timers, gestures, powers, gravity, teleport and
    /// split state, blur, sounds and the spawn pose. It is ignored until Start has run.
    /// </summary>
    private void RestartLevelCallback()
    {
        if (!inited)
        {
            return;
        }

        lastRocketTimestamp = -1f;
        shadowWorldTimestamp = -1f;
        // Leaves the shadow world and restores every shadow object's materials and colliders.
        inShadowWorld = false;
        syncShadowObjects();
        freezeTime = Time.time;
        roarChargeCount = 0;
        slowTimeResource = 5f;
        slowTimeTimestamp = -1f;
        roarTimestamp = -1f;
        freezeTimestamp = -1f;
        freezeRatio = 1f;
        speedUpSeconds = 0f;
        bribeniaBackwards = true;
        swimLikeFishInputSum = 0;
        restingTimeSum = 0;
        swimLikeFishSwingCount = 0;
        lastSwingDirection = false;
        swimTime = 0.0f;
        startedSwimmingTimestamp = -1.0f;
        bribeniaHeadbangDestroyed = 0;
        bribeniaInputMovement = 0.0f;
        bribeniaMetalSigns = 0;

        // Spawn positions are worked out before the player is placed below.
        calculateAndAssignOriginalPositions();

        swimTime = 0f;
        startedSwimmingTimestamp = -1f;
        ballerinaBribeniaScore = 0;
        beerPickedUpTime = -1f;
        characterView.motionBlur.enabled = false;
        characterView.gaussianBlur.enabled = false;

        var characterMotor = GetComponent<CharacterMotor>();
        characterMotor.SetVelocity(Vector3.zero);
        characterMotor.movement.maxFallSpeed = maxFallSpeed;
        characterMotor.cleanup();

        characterView.acrobaticsSecondJumpParticles.ForEach(x => x.SetActive(true));
        characterView.playerCamera.transform.localRotation = Quaternion.identity;


        // After the win UI has faded in, the position is left to the replay; the rotation is reset
        // anyway.
        if (!Hud.winUIFinishedFadingIn)
        {
            transform.localPosition = originalPosition;
        }
        transform.rotation = originalRotation;

        ballerinaScore = 0;
        ballerinaCounter = 0f;
        rotationY = 0f;
        #region SpeedrunMutator
        // Picks the power the same way performFixedUpdate does at level start.
        power = PowerupType.NONE;
        if (Game.isSpeedrun())
        {
            power = LevelSelector.avaliableMutators[Speedrun.settings.mutator];
        }
        else
        {
            if (Game.isSinglePlayer() &&
                    (
                        Game.startedFrom == StartedFrom.NEW_LEVEL ||
                        Game.startedFrom == StartedFrom.DAILY_LEVEL ||
                        Game.startedFrom == StartedFrom.LEVEL_EDITOR ||
                        Game.startedFrom == StartedFrom.WORKSHOP
                    ) &&
                LevelSelector.currentLevelMutator != 0)
            {
                power = LevelSelector.avaliableMutators[LevelSelector.currentLevelMutator];
            }
            else
            {
                power = PowerupType.NONE;
            }
        }
        #endregion
        // Gravity returns to normal for the whole scene.
        Physics.gravity = GRAVITY;
        followPath = null;
        teleportExitSignal = false;
        teleportKillSignal = false;
        teleportSignalObject = null;
        teleportSignalNormal = Vector3.zero;

        currentCameraTiltAngle = 0f;
        cameraSpeedEffect = 0f;

        characterMotor.teleportsUsedInAir = 0;
        characterView.chargesActive = 3 - characterMotor.teleportsUsedInAir;

        teleportedInAirTime = -1f;
        teleportActivatedInAir = false;
        stickedToWallTime = -1f;

        mergeSoundPlayed = false;

        // Stops every looping 2D sound, including wind and gravity loops.
        AudioManager.stopLooped2DSounds();

        characterView.radialBlurStrengthRoar = 0;
        characterView.radialBlurStrengthTeleport = 0;
        characterView.radialBlurStrengthWobble = 0;
        replayRoarBlurSamplerState = 0;

        // Ends any split: clears its buffer count, ghost, transition and overlay.
        splitFrameCounter = 0;
        Destroy(splitGhost);
        splitGhost = null;
        splitTransitionStarted = float.MinValue;
        splitTransitionInProgress = false;
        characterView.weaponCamera.GetComponent<GhostOverlayEffect>().intensity = 0.0f;

        // Environment particles are prewarmed by one second and restarted.
        if (environmentEffect)
        {
            environmentEffect.transform.localPosition = Vector3.zero;
            var environmentParticles = environmentEffect.GetComponentsInChildren<ParticleSystem>();
            foreach (var p in environmentParticles)
            {
                p.Simulate(1.0f, true, true);
                p.Play();
            }
        }

        // Reset last so the view snaps to the restart pose instead of interpolating to it.
        TransformInterpolation.initTo(viewInterpolation, cameraRoot.transform);
    }

    /// <summary>
    /// Being crushed kills the player.
    /// </summary>
    private void OnSquish()
    {
        gameManager.killPlayer(null, true);
    }

    /// <summary>
    /// Landing: ignored during replay playback, it resets roar and teleport charges and refreshes
    /// the plate. With showEffect, it spawns landing particles and, by impact, shakes the screen
    /// and plays mega-landing or foot sounds.
    /// </summary>
    public void performLand(bool showEffect, float impact = -1.0f)
    {
        if(!Replay.eventHandlingAllowed())
        {
            return;
        }

        roarChargeCount = 0;
        motor.teleportsUsedInAir = 0;
        characterView.chargesActive = 3 - motor.teleportsUsedInAir;
        characterView.changePlate(power, teleportCharges: -1);
        if (showEffect)
        {
            bool megaJump = false;
            Vector3 currentVelocity = new Vector3(motor.movement.velocity.x, 0, motor.movement.velocity.z);
            // Particles spawn ahead of the player, one unit along the horizontal velocity and 0.8
            // below. The forward offset shrinks by the cosine of a downward pitch; looking up does
            // not change it.
            Vector3 upsideDownOffset = new Vector3(transform.forward.x, 0, transform.forward.z) * Mathf.Cos(Mathf.Min(0, rotationY) * Mathf.Deg2Rad) * 0.5f;
            Vector3 spawnPosition = transform.position + upsideDownOffset + currentVelocity.normalized * 1.0f - Vector3.up * (0.8f);

            if (impact > 0f)
            {
                GameObject parts = Instantiate(landParticles, spawnPosition, Quaternion.Euler(-90, 0, 0));
                parts.transform.parent = Game.transientLevelContainer.transform;

                // A mega landing needs the acrobatics hold, an impact over 0.5 and a hold of over
                // 0.5 seconds; it adds 2 to the shake and replaces the foot sounds.
                if (tryingToUseMegaGravity && impact > 0.5f && Time.time - startMegaGravityTimestamp > 0.5f)
                {
                    AudioManager.playRandom2DSound(AudioManager.sounds2D.megaGravityLand);
                    OneLiners.speakRandom(OneLiners.marty.kaboom);
                    megaJump = true;
                }

                shakeScreen(impact + (megaJump ? 2 : 0), 0.7f);
            }
            else
            {
                GameObject parts = Instantiate(landParticlesSmall, spawnPosition, Quaternion.Euler(-90, 0, 0));
                parts.transform.parent = Game.transientLevelContainer.transform;
            }

            if (gameManager.gameplayState == GameManager.GameplayState.IN_GAME && !megaJump)
            {
                AudioManager.playRandom2DSound(AudioManager.sounds2D.landFoot);
                AudioManager.playRandom2DSound(AudioManager.sounds2D.landGrunt, pitch: GameSettings.settings.hellium ? OneLiners.HELLIUM_PITCH : 1);
            }
        }
    }

    /// <summary>
    /// Receives the landed object and the fall speed from parameters. Surfaces that kill or bounce
    /// suppress the effects, and the landing is reported to replay.
    /// </summary>
    void OnLand(object[] parameters)
    {
        GameObject hit = (GameObject)parameters[0];
        float maxFallSpeedPlayer = (float)parameters[1];

        if (hit == null)
        {
            //Trying to debug land event problems. Either hit would be null, or there would be uncaught exceptions before.
            Debug.Log("NOTE(Karlo): Landing object should always exist... So this is a bug!");
        }

        bool effect = true;
        if (hit)
        {
            CollisionRule rule = hit.GetComponent<CollisionRule>();
            if (rule)
            {
                if (rule.canKill || rule.isBounce)
                {
                    effect = false;
                }
            }
        }

        // Impact stays 0 below 82 percent of the maximum fall speed and rises to 1 at it. Falling
        // at 15 with a cap of 20 gives 0.75 and an impact of 0, so only the small particles spawn.
        AnimationCurve curve = new AnimationCurve(
            new Keyframe(0.0f, 0.0f, 0f, 0f),
            new Keyframe(0.82f, 0f, 0f, 0f),
            new Keyframe(1.0f, 1f, 6.086063f, 6.086063f)
        );

        float impact = motor.movement.maxFallSpeed;
        float impactNormalized = curve.Evaluate(Mathf.Abs(maxFallSpeedPlayer) / impact);

        characterView.acrobaticsSecondJumpParticles.ForEach(x => x.SetActive(true));
        performLand(effect, impactNormalized);
        Replay.reportEvent(ReplayEvent.ON_LAND, effect ? 1 : 0);
    }

    /// <summary>
    /// Starts a shake unless screen shake is turned off in settings.
    /// </summary>
    public void shakeScreen(float impact = 1.0f, float duration = 0.7f)
    {
        if (GameSettings.settings.screenshake)
        {
            shakeTimestamp = Time.time;
            shakeImpactVelocity = impact;
            shakeInterval = duration;
        }
    }

    /// <summary>
    /// Starts the beer blur, switching to the second curve when already drunk. The blurs are
    /// enabled only if fullscreen effects are on, and Update turns them off when the time runs out.
    /// </summary>
    public void drinkBeer()
    {
        float timeSinceBeerPickup = Time.time - beerPickedUpTime;

        if (beerPickedUpTime > 0f && timeSinceBeerPickup < drunkennessDuration)
        {
            drunkBlurCurve = characterView.gaussianBlurCurve2;
        }
        else
        {
            drunkBlurCurve = characterView.gaussianBlurCurve;
        }

        beerPickedUpTime = Time.time;
        characterView.gaussianBlur.enabled = GameSettings.settings.fullscreenEffects;
        characterView.motionBlur.enabled = GameSettings.settings.fullscreenEffects;
    }

    /// <summary>
    /// Counts the jump, capped at int.MaxValue, saves the achievement from 666 on, and plays the
    /// second-jump or normal grunt at helium pitch if set.
    /// </summary>
    void OnJump(bool isSecondJump)
    {
        if (Accounts.current.jumpCount < int.MaxValue)
        {
            Accounts.current.jumpCount += 1;
        }

        if(Accounts.current.jumpCount >= 666)
        {
            SeumSteam.saveAchievement("Jump666times");
        }

        if (isSecondJump)
        {
            AudioManager.playRandom2DSound(AudioManager.sounds2D.doubleJump, pitch: GameSettings.settings.hellium ? OneLiners.HELLIUM_PITCH : 1);
        }
        else
        {
            AudioManager.playRandom2DSound(AudioManager.sounds2D.jumpGrunt, pitch: GameSettings.settings.hellium ? OneLiners.HELLIUM_PITCH : 1);
        }
    }

    /// <summary>
    /// Runs the walk loop from the frame's request. It fades the volume when walking stops, varies
    /// pitch and volume as walking starts and at each step point, stops at a step point once faded,
    /// and starts the loop again when walking resumes.
    /// </summary>
    void updateWalkSound()
    {
        if (walkAudioSource.isPlaying)
        {
            if (!walkSound.shouldPlay)
            {
                // The volume falls by 1/fadeSeconds per second; with fadeSeconds a tenth of the
                // clip, silence comes a tenth of the clip length after walking stops.
                float volumeFade = walkAudioSource.volume - (1 / walkSound.fadeSeconds * Time.deltaTime);

                walkAudioSource.volume = Mathf.Max(volumeFade, 0.0f);
            }

            // On the first frame of walking, pitch and volume are randomized again.
            if (walkSound.shouldPlay && !walkSoundShouldPlayLastFrame)
            {
                AudioManager.randomizeSoundPitch(walkAudioSource);
                AudioManager.randomizeSoundVolume(walkAudioSource, AudioManager.sounds2D.walk);
            }

            // Near the clip's middle or end, within a tolerance based on frame rate, the loop
            // stops if walking has ended, otherwise it varies pitch and volume so steps sound
            // different.
            float fps = 1.0f / Time.deltaTime;
            float delta = AudioManager.sounds2D.walk.clip.samples / fps * 2;

            float halfTime = AudioManager.sounds2D.walk.clip.samples / 2;
            bool onHalfTime = Mathf.Abs(walkAudioSource.timeSamples - halfTime) < delta;
            bool onFullTime = Mathf.Abs(walkAudioSource.timeSamples - AudioManager.sounds2D.walk.clip.samples) < delta;
            if (onHalfTime || onFullTime)
            {
                if (!walkSound.shouldPlay)
                {
                    walkAudioSource.Stop();
                }

                AudioManager.randomizeSoundPitch(walkAudioSource);
                AudioManager.randomizeSoundVolume(walkAudioSource, AudioManager.sounds2D.walk);
            }
        }
        else
        {
            // The loop starts only while walking is requested.
            if (walkSound.shouldPlay)
            {
                walkAudioSource.Play();
            }
        }

        // Remembered so the next frame can tell when walking starts.
        walkSoundShouldPlayLastFrame = walkSound.shouldPlay;
    }
}
