/*
 * Runs single-level play: Awake picks one start mode (endless, speedrun, editor file, imported
 * Blender folder, daily level or the account's last level), builds the level, environment and
 * character into static GameObject slots, and applies the level's modifiers. Other code asks for a
 * level switch through startLevel, which only stores the index in a signal field; LateUpdate
 * carries it out, waiting for an outro transition first when a different level is entered. Static
 * state such as currentLevel, level, levelData, levelObjects and activeModifiers is shared with
 * the rest of the game, so each loader destroys the previous containers before it creates new
 * ones. Every frame the class also drives endless-mode spawning, the fog and mirror modifiers,
 * cursor focus, time scale and a typed-letter check.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using System.Text;
using System.IO;
using Steamworks;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using Renderer=UnityEngine.Renderer;

public class Game : MonoBehaviour
{
    private enum InputType : int
    {
        KeyboardAndMouse,
		Gamepad,
    }

    private struct Sphere
    {
        public Vector3 position;
        public float radius;
    }

    public static int assetProcessors = 0;

    /// <summary>
    /// When true and no earlier start mode in Awake applies, the account's last played level is
    /// loaded.
    /// </summary>
    public bool autoLoadLevel = true;

    public GameObject triggerTrail;
    public GameObject character;
    /// <summary>
    /// Crusher prop used by endless mode; createCrusher records its starting world position so a
    /// restart can move it back instead of spawning another.
    /// </summary>
    public static GameObject endlessModeCrusher;
    private static Vector3 endlessModeCrusherOriginalPosition;
    /// <summary>
    /// Parsed data for the loaded level, set by each loader; changeLevel and the Blender loader
    /// read its removeEnvironment spheres to carve pieces out of the environment.
    /// </summary>
    public static Level levelData;

    // Currently loaded level index.
    public static int currentLevel = -1;

    /// <summary>
    /// Sizes dlcAssets, and tryToLoadDlc probes folders dlc1 up to this count.
    /// </summary>
    public const int DLC_COUNT = 3;

    /// <summary>
    /// Index queued by startLevel, or -1 when nothing is pending; LateUpdate consumes it and resets
    /// it to -1.
    /// </summary>
    private static int changeLevelSignal = -1;
    /// <summary>
    /// Index waiting for the outro transition to end before changeLevel runs; -1 when idle, and
    /// startLevel ignores new requests while it is set.
    /// </summary>
    private static int changeLevelSignalAfterTransition = -1;
    /// <summary>
    /// Root of the loaded level geometry; every loader destroys it and assigns a new one.
    /// </summary>
    public static GameObject level = null;
    /// <summary>
    /// Effects instance owned by syncEffectPrefab and parented under environmentContainer; endless
    /// and editor loads keep their effects in a local variable instead.
    /// </summary>
    private static GameObject effects = null;
    private static GameObject environmentContainer = null;
    /// <summary>
    /// Forces the next changeLevel or Blender load to rebuild the environment even when the same
    /// level is reloaded; each rebuild clears it.
    /// </summary>
    public static bool environmentDirty = false;

    public static GameObject transientLevelContainer = null; //Container for objects created at runtime (platforms, pickups, etc)
    public static GameObject environment = null;
    /// <summary>
    /// Lookup from LevelObjectId.id to its component, indexed directly by id, so ids must stay
    /// below 100000; entries left by earlier levels are only overwritten, never cleared.
    /// </summary>
    public static LevelObjectId[] levelObjects = new LevelObjectId[100000];
    /// <summary>
    /// Refreshed by each loader from the ShadowWorld components under the level root.
    /// </summary>
    public static ShadowWorld[] shadowWorldObjects = new ShadowWorld[0];
    public static List<float> thisLevelPreviousTimes = new List<float>(); //Holds all the times when the player has completed the level
    /// <summary>
    /// True while the game holds the cursor; commonLateUpdate sets time scale to 0 while it is
    /// false.
    /// </summary>
    public static bool inFocus = false;

    /// <summary>
    /// Bit flags of ModifierType; hasModifier tests them, and daily, editor and imported levels
    /// overwrite them before loading.
    /// </summary>
    public static ModifierType activeModifiers = (ModifierType)0;

    /// <summary>
    /// Endless-mode generator, replaced with a freshly seeded one on every start and restart.
    /// </summary>
    static ProcGen.Algorithm procGenAlg = null;
    /// <summary>
    /// Number of generation units kept built ahead of the player; runEndlessModeSpawner divides the
    /// player's z by 4 to compare positions in the same units.
    /// </summary>
    static int endlessModeSpawnDistance = 100;
    public static ProcGen.Algorithm.EndlessModeType endlessModeType = ProcGen.Algorithm.EndlessModeType.Classic;

    // Custom Blender levels list for arrows
    public static string loadCustomBlenderLevelPath = null;
    /// <summary>
    /// Last imported Blender path, kept after Awake clears loadCustomBlenderLevelPath so F5 can
    /// import the same folder again.
    /// </summary>
    public static string loadCustomBlenderLevelPathReload = null;


    public static StartedFrom startedFrom = StartedFrom.DEFAULT;

    //Stored the path of a custom level when loading from the level editor
    public static string loadCustomLevelPath = null;

    /// <summary>
    /// Workshop level id and revision; getCurrentLevelData keys saved progress by the id and resets
    /// that progress when the revision changes.
    /// </summary>
    public static ulong ugcLevelId = 0;
    public static ulong ugcLevelRev = 0;
    public static string ugcLevelName = string.Empty;

    /// <summary>
    /// One loaded asset bundle per DLC slot, or null while its file is absent; hasDLC reads these
    /// entries and changeLevel searches them in slot order.
    /// </summary>
    public static AssetBundle[] dlcAssets = new AssetBundle[DLC_COUNT];
    public static uint[] dlcSteamIds = {
        713560,
        1949040,
        0,
    };

    /// <summary>
    /// Mirrors the last OnApplicationFocus value.
    /// </summary>
    public static bool applicationHasFocus = false;

    public delegate void RestartLevelCallbackDelegate();
    /// <summary>
    /// Callbacks run on each restart; being a HashSet, a delegate added twice runs only once, and
    /// Awake clears the set so subscribers from an earlier scene do not carry over.
    /// </summary>
    public static HashSet<RestartLevelCallbackDelegate> restartLevelCallbacks = new HashSet<RestartLevelCallbackDelegate>();
    /// <summary>
    /// Time.fixedTime at which the latest restart takes effect, offset included; -1 before any
    /// restart.
    /// </summary>
    public static float restartTimestamp = -1f;
    public static float restartTimestampOffset = -1f;

    /// <summary>
    /// Keeps the full-game achievement from being saved more than once per session.
    /// </summary>
    private static bool fullGameAchievementSaved = false;

    /// <summary>
    /// One-frame time-scale multiplier: commonLateUpdate applies it and then sets it back to 1, so
    /// a caller has to set it every frame to keep time slowed.
    /// </summary>
    public static float slowTimeModifierSignal = 1.0f;
	
	/// <summary>
	/// Pre-filled with 18 spaces so the buffer length stays fixed at 18 while letters shift through
	/// it.
	/// </summary>
	static StringBuilder builder = new StringBuilder("                  ", 18); // [SEUM-1489] Holds the last typed letters.

    /// <summary>
    /// Keeps dlcAssets in step with the files on disk: it loads a bundle whose file has appeared,
    /// unloads one whose file has gone and leaves the rest alone, so calling it repeatedly is
    /// harmless. Built-in DLCs are read from StreamingAssets, the others from a DLC folder beside
    /// the data folder.
    /// </summary>
    public static void tryToLoadDlc()
    {
        string dir = Path.GetDirectoryName(Application.dataPath);
        
        for (int i = 0; i < DLC_COUNT; i++) {
            // Folder names are one-based: slot 0 reads dlc1, slot 2 reads dlc3.
            string dlcPath = Path.Combine(dir, "DLC", "dlc" + (i + 1));
            bool builtinDLC = LevelSelector.builtinDLCs.Contains((DLC)i);
            if (builtinDLC) {
                dlcPath = Path.Combine(Application.streamingAssetsPath, "DLC", "dlc" + (i + 1));
            }
            bool canLoadDlc = File.Exists(dlcPath);
            if (dlcAssets[i] == null && canLoadDlc) {
                dlcAssets[i] = AssetBundle.LoadFromFile(dlcPath);
            }
			else if (dlcAssets[i] != null && !canLoadDlc) {
                // Unload(true) also unloads assets already loaded from the bundle, so objects
                // built from it lose them.
                dlcAssets[i].Unload(true);
                dlcAssets[i] = null;
            }
    	}
    }

    /// <summary>
    /// Setup shared by Awake and OnEnable, so each step here has to tolerate running twice; an
    /// account is only chosen while Accounts.current is still null.
    /// </summary>
    public static void commonInit()
    {
        SeumSteam.init();
        tryToLoadDlc();

        if (Accounts.current == null)
        {
            // With a Steam user the account is keyed by that user's id; without one the account
            // store picks one itself.
            if (SeumSteam.userId != 0)
            {
                Accounts.current = Accounts.useAccount(SeumSteam.playerName, "alt_id_" + SeumSteam.userId);
            } else {
                Accounts.current = Accounts.tryToPickAGoodAccount();
            }

            // Accounts saved before these lists existed get empty ones, and game data is flushed
            // once if any list had to be created.
            bool bSaveAtEnd = false;
            if (Accounts.current.leaderboardsToWatch == null)
            {
                Accounts.current.leaderboardsToWatch = new List<WatchLeaderboard>();
                bSaveAtEnd = true;
            }
            if (Accounts.current.dailyLevelsToWatch == null)
            {
                Accounts.current.dailyLevelsToWatch = new List<WatchDaily>();
                bSaveAtEnd = true;
            }
            if (Accounts.current.remoteConfigViewedNews == null)
            {
                Accounts.current.remoteConfigViewedNews = new List<int>();
                bSaveAtEnd = true;
            }
            if (bSaveAtEnd) Accounts.flushGameData();
        }


        DebugHud.init();
        SimpleTransition.init();
        GameSettings.init();
        LeaderboardsBackend.init();
        LevelMetadata.init();
        Options.init();

        // Instantiates the audio manager prefab only when none exists, so repeated calls do not
        // create duplicates.
        if (AudioManager.instance == null)
        {
            GameObject.Instantiate(Resources.Load<GameObject>("Audio/AudioManager"));
        }
    }

    void OnApplicationFocus(bool focusStatus)
    {
        applicationHasFocus = focusStatus;
    }

    /// <summary>
    /// Chooses the start mode in a fixed priority: endless scene, speedrun scene, editor or
    /// workshop file, imported Blender folder, daily level, then the last played level; only the
    /// first match runs.
    /// </summary>
    void Awake()
    {
        // Cleared first so restart callbacks registered by the previous scene do not run on this
        // scene's restarts.
        restartLevelCallbacks.Clear();

        commonInit();
        Options.toggleForceVSync(false);

        // Resetting these before any load makes the loaders treat the first level as new, so the
        // character and environment get created.
        currentLevel = -1;
        changeLevelSignal = -1;
        changeLevelSignalAfterTransition = -1;

        if (OneLiners.instance != null)
        {
            OneLiners.changeState(OneLiners.State.GAME);
        }

        if (isEndless())
        {
            // Random.Range with int bounds excludes the upper bound, so any int except
            // int.MaxValue can become the seed.
            initEndlessMode(UnityEngine.Random.Range(int.MinValue, int.MaxValue));
            SeumRichPresence.getInstance().setRichPressenceInGame(499);
        }
        else if (isSpeedrun())
        {
            Speedrun.resetProgress();
            changeLevel(Speedrun.getFirstLevel());
        }
        else if (!string.IsNullOrEmpty(loadCustomLevelPath))
        {
            // Reads the file's objects and settings into level 498.
            loadLevelFromEditor(loadCustomLevelPath);
            if(startedFrom == StartedFrom.WORKSHOP)
            {
                // Workshop starts clear the path after loading so a later load of this scene does
                // not reopen the same file.
                loadCustomLevelPath = "";
                SeumRichPresence.getInstance().setRichPressenceCustomLevel(LevelMetadata.levels[498].name);
            }
        }
        else if (!string.IsNullOrEmpty(loadCustomBlenderLevelPath))
        {
            levelLoadCustomBlenderLevel(loadCustomBlenderLevelPath);
            // The path moves to the reload field and is cleared, so the next scene load starts
            // normally unless F5 copies it back.
            loadCustomBlenderLevelPathReload = loadCustomBlenderLevelPath;
            loadCustomBlenderLevelPath = null;
            SeumRichPresence.getInstance().setRichPressenceCustomLevel(LevelMetadata.levels[497].name);
        }
        else if (startedFrom == StartedFrom.DAILY_LEVEL)
        {
            // Mutator and modifiers come from the same daily entry as the level and are set before
            // changeLevel, which can still reset the mutator to 0 when the level does not allow
            // mutators.
            LevelSelector.currentLevelMutator = DailyLevel.getCurrentDayOffsetLevel().mutator;
            activeModifiers = (ModifierType)DailyLevel.getCurrentDayOffsetLevel().modifiers;
            changeLevel(DailyLevel.getCurrentDayOffsetLevel().level);
        }
        else if (autoLoadLevel)
        {
            changeLevel(Accounts.current.lastLevel);
        }

        lockMouseReleaseBuild();

        // Checked again after loading so whichever level actually ended up loaded decides whether
        // a mutator may stay.
        if (currentLevel != -1 && !LevelSelector.canUseMutatorsOnLevel(currentLevel))
        {
            LevelSelector.currentLevelMutator = 0;
        }
    }

    void OnEnable()
    {
        commonInit();
        // Runs after commonInit so the Steam connection it sets up is available.
        SeumSteam.checkForPreviouslyGainedAchievements();
    }

    public static void lockMouseReleaseBuild()
    {
        // When running from editor this will for some reason respond instantly.
        // So we lock mouse separately from Step integration code.
        if (!Application.isEditor) {
            // Will be unlocked in commonIntegration unless input focus in lost.
            GameCursor.lockCursor();
            // Focus is set together with the lock so commonLateUpdate runs time at full speed from
            // the first frame.
            inFocus = true;
        }
    }

	// There is a usecase where we need to "force load" for a material (like paintings from hell boss) so that we don't have to modify optimized arena
	public static void scanAndReplaceMaterials(Transform transform,string preferedEnvironment,bool forceLoad=false)
    {
		// Depth-first walk: the transform itself is processed, then each child in order with the
		// same environment and forceLoad flag.
		scanAndReplaceMaterialsSingle(transform, preferedEnvironment, forceLoad);
    
    	for(int i=0;i<transform.childCount;++i)
        {
            scanAndReplaceMaterials(transform.GetChild(i), preferedEnvironment, forceLoad);
        }
    }
	
	/// <summary>
	/// Replaces each material on the object's MeshRenderer, or on its TrailRenderer when there is
	/// no MeshRenderer, with a same-named material from the environment's Resources folders,
	/// keeping the original when nothing matches. Example: environment Hell3 and material Stone try
	/// Levels/Environments/Hell3/Stone, then Props/Environments/Hell3/Stone. Hell1 with forceLoad
	/// reads the shared Levels/Materials and Props/Materials folders instead.
	/// </summary>
	public static void scanAndReplaceMaterialsSingle(Transform transform,string preferedEnvironment,bool forceLoad=false)
	{
			Renderer renderer = transform.gameObject.GetComponent<MeshRenderer>();
			// Trail renderers also have materials
			if (renderer == null)
			{
				renderer = transform.gameObject.GetComponent<TrailRenderer>();
			}
			if(renderer != null)
			{
				int materialCount = renderer.sharedMaterials.Length;
				
				// Built as a new array and assigned back whole because the sharedMaterials getter
				// returns a copy; null source slots are skipped and stay null here.
				Material[] newMaterials = new Material[materialCount];
				for(int i=0;i<materialCount;++i)
				{
					Material material = renderer.sharedMaterials[i];

					// material may be null, which will cause the prefab to warn that it overwrites a material
					if (material == null)
						continue;

                    string materialName = material.name;
					if(preferedEnvironment == "Hell1" && forceLoad)
					{
						Material loadedMaterial = Resources.Load<Material>("Levels/Materials/"+materialName);
						if (loadedMaterial == null)
                        {
                            loadedMaterial = Resources.Load<Material>("Props/Materials/" + materialName);
                        }
						if (loadedMaterial != null)
						{
							newMaterials[i] = loadedMaterial;
						}
						else
						{
							newMaterials[i] = material;
						}
					}
					else
					{
						Material loadedMaterial = Resources.Load<Material>("Levels/Environments/"+preferedEnvironment+"/"+materialName);
	                    if (loadedMaterial == null)
	                    {
	                        loadedMaterial = Resources.Load<Material>("Props/Environments/" + preferedEnvironment + "/" + materialName);
	                    }	
						if(loadedMaterial != null)
						{
							newMaterials[i] = loadedMaterial;
						}
						else
						{				
							newMaterials[i] = material;
						}
					}
				}
				renderer.sharedMaterials = newMaterials;
			}
	}

    /**
	Returns environment path from LevelMetadata considering hell levels
	*/
    public static string suggestedEnvrionmentForLevel(int level)
    {
        // Blender levels started from the editor skip the lookup and return Hell plus the
        // environment id stored in their record, which levelLoadCustomBlenderLevel writes; this
        // branch tests currentLevel rather than the level argument.
        if (startedFrom == StartedFrom.LEVEL_EDITOR && currentLevel == 497)
        {
            return "Hell" + LevelMetadata.levels[currentLevel].environmentId;
        }

        // Default is first environment, replaced by the zone's environment if the level has a zone.
        string environment = LevelMetadata.environments[0];

        // Zones are one-based in metadata: zone 3 reads zoneEnvironment[2], while zone 0 gives -1
        // and keeps environments[0].
        int zoneId = LevelMetadata.levels[level].zone - 1;
        if (zoneId >= 0)
        {
            environment = LevelSelector.zoneEnvironment[zoneId];
        }

        // Stays -1 unless the level appears in a DLC group; when several DLCs list it, the last
        // one scanned wins, and only DLC 0 and 1 return early below.
        int dlcIndex = -1;

        // check if the level belongs to a DLC
        for (int dlcId = 0; dlcId < LevelSelector.dlcLevels.Length; dlcId++)
        {
            for (int levelIndex = 0; levelIndex < LevelSelector.dlcLevels[dlcId].Length; levelIndex++)
            {
                if (Array.IndexOf(LevelSelector.dlcLevels[dlcId][levelIndex], level) != -1) {
                    dlcIndex = dlcId;
                }
            }
        }

        if (dlcIndex == 0)
        {
            return "Hell7";
        }
        else if (dlcIndex == 1)
        {
            return "Hell8";
        }

        // Secret and bribenia levels use the second environment, but an environmentId set on the
        // record is checked last and so takes precedence over zone, secret and default choices.
        if(Array.IndexOf(LevelSelector.secretLevels, level) != -1 || Array.IndexOf(LevelSelector.bribeniaLevels, level) != -1)
        {
            environment = LevelMetadata.environments[1];
        }

        LevelMetadata.Record levelRecord = LevelMetadata.levels[level];
        if (levelRecord.environmentId != -1)
        {
            environment = LevelMetadata.environments[levelRecord.environmentId];
        }
        return environment;
    }

    /// <summary>
    /// Replaces the effects child of environmentContainer with the current level's effects prefab,
    /// preferring a Low variant at or below the lowest quality level and falling back to the normal
    /// one. Nothing happens until environmentContainer exists; once it does, old effects are
    /// destroyed even when no new prefab is found.
    /// </summary>
    public static void syncEffectPrefab()
    {
        if (!environmentContainer) return;
        string suggestedEnvironment = suggestedEnvrionmentForLevel(currentLevel);
        GameObject effectsPrefab = null;
        if(UnityUtils.checkQualityLevelLessOrEqual("SeumLowest"))
		{
			effectsPrefab = Resources.Load<GameObject>("Environment/Effects"+suggestedEnvironment+"Low");
		}
        if (effectsPrefab == null)
        {
            effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + suggestedEnvironment);
        }
        if (effects) {
            // Destroy is deferred to the end of the frame, so both old and new effects exist
            // briefly.
            Destroy(effects);
            effects = null;
        }
        if (effectsPrefab) {
            effects = GameObject.Instantiate(effectsPrefab);
            if (effects) {
                effects.transform.SetParent(environmentContainer.transform, false);
            }
        }
    }

    /// <summary>
    /// Loads a level by index: the mesh is searched in the loaded DLC bundles and then in
    /// Resources, instantiated at the metadata position, and the environment and character are
    /// rebuilt unless the same level is reloaded outside speedrun. A reload keeps the character and
    /// environment and only reopens the transition; a missing level redirects to another index
    /// instead.
    /// </summary>
    public void changeLevel(int levelIndex, bool addCharacter = true, bool addEnvironment = true)
    {
        SeumRichPresence.getInstance().setRichPressenceInGame(levelIndex);
        // The mutator is kept on the level selector even when that level disallows mutators.
        if (!LevelSelector.canUseMutatorsOnLevel(levelIndex) && !LevelSelector.isLevelSelector(levelIndex))
        {
            LevelSelector.currentLevelMutator = 0;
        }

        //Clear all times of when the player completed the previous level
        thisLevelPreviousTimes.Clear();

        GameObject levelObject = null;


        //Check DLCs
        for (int i = 0; i < dlcAssets.Length; i++)
        {
            // Each bundle is tried in order and the first one holding Level_N.fbx wins; levelData
            // is read from the same bundle, and when no bundle has the mesh the Resources branch
            // below assigns levelData again.
            if (dlcAssets[i] != null)
            {
                levelObject = dlcAssets[i].LoadAsset<GameObject>("Assets/DLC" + (i + 1) + "/_Resources/Levels/Level_" + levelIndex + ".fbx");
                levelData = Level.loadLevelFromAssetBundle(dlcAssets[i], "Assets/DLC" + (i + 1) + "/_Resources/Levels/Level_" + levelIndex + ".sap.bytes");

                if (levelObject != null)
                {
                    break;
                }
            }

        }

        //If not in any DLC, check base game
        //Check levels resources folder
        if (levelObject == null)
        {
            string levelPath = "Levels/Level_" + levelIndex;
            levelObject = Resources.Load<GameObject>(levelPath);

            if (levelObject != null)
            {
                // The level's data file shares the Resources path with .sap appended, e.g.
                // Levels/Level_12.sap.
                levelData = Level.loadLevelFromResource(levelPath + ".sap");
            }
        }

        if (levelObject == null)
        {
            changeLevel(61); //Load main menu if the level is missing
            return;
        }



        int previousLevelIndex = currentLevel;
        currentLevel = levelIndex;

        // Speedrun always counts as a new level, so the character and environment are rebuilt even
        // when the index repeats.
        bool sameLevelAsLastTime = !isSpeedrun() && previousLevelIndex == currentLevel && previousLevelIndex != -1;

        // DestroyImmediate removes the old objects now, so GameObject.Find calls further down
        // cannot return leftovers from the previous level.
        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        if (!sameLevelAsLastTime)
        {
            DestroyImmediate(character);

        }
        if (!sameLevelAsLastTime || environmentDirty)
        {
            DestroyImmediate(environmentContainer);
        }
        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";



        LevelMetadata.Record levelRecord = LevelMetadata.levels[levelIndex];
        level = Instantiate(levelObject, levelRecord.position, Quaternion.identity) as GameObject;
        Debug.Log(level.name);

        // Update level objects dict.
        foreach (var levelObjectId in level.GetComponentsInChildren<LevelObjectId>()) {
            // Ids baked into the level index the shared table directly.
            levelObjects[levelObjectId.id] = levelObjectId;
        }

        //Setup shadow world objects
        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();

        //Remove HLK signs if in a speedrun
        if(isSpeedrun())
        {
            for(int i = 1; i <= 4; i++)
            {
                // Looks for direct children named HLK1 to HLK4 and destroys any that exist.
                Transform hlkSign = level.transform.Find("HLK" + i.ToString());
                if(hlkSign)
                {
                    Destroy(hlkSign.gameObject);
                }
            }
        }


        String suggestedEnvrionment = suggestedEnvrionmentForLevel(levelIndex).ToString();
        // Materials are swapped on the freshly instantiated level before the environment is built.
        scanAndReplaceMaterials(level.transform, suggestedEnvrionment);

		// We always want taunt model loaded but the challenge is hidden
		if( (isSpeedrun() && !Speedrun.settings.beersRequired) || (!isSpeedrun() && Accounts.current.levels[levelIndex].tauntFound) ) {
			// Runs when the taunt was already found, or in a speedrun without required beers; both
			// spellings of each name are tried.
			GameObject tauntObject = GameObject.Find("Taunt");
			if(!tauntObject) tauntObject = GameObject.Find("taunt");
			if(tauntObject) Destroy(tauntObject);

			// Check if the taunt view model needs to be destroyed too
			GameObject viewModel = GameObject.Find("Taunt_viewClone");
			if (!viewModel) viewModel = GameObject.Find("taunt_viewClone");
			if (viewModel) Destroy(viewModel);
		}
			
        if (addEnvironment)
        {
            // The same rebuild rule as the destroy step above, so a container is only created
            // after the old one was removed.
            if (!sameLevelAsLastTime || environmentDirty)
            {
                GameObject environmentPrefab = Resources.Load<GameObject>("Environment/" + suggestedEnvrionment) as GameObject;
                RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + suggestedEnvrionment);
				
                GameObject environment = Instantiate(environmentPrefab);
                environmentContainer = new GameObject(); // Wrapper sets environment's rotation.
                environmentContainer.name = "EnvironmentContainer";
                // The level record's rotation is applied to the wrapper, leaving the environment
                // prefab's own transform untouched.
                environmentContainer.transform.rotation = levelRecord.environmentRotation;
                
                // Called after environmentContainer is assigned because syncEffectPrefab returns
                // early without it.
                syncEffectPrefab();
                environment.transform.SetParent(environmentContainer.transform, false);

                /* Remove underlying arena from the level to fit in more custom levels. */

                // Collect environment elements.
                var meshColliders = new List<MeshCollider>();
                // Only direct children tagged RemovableEnvironment get temporary convex trigger
                // colliders, so Physics.OverlapSphere can report them.
                foreach (Transform child in environment.transform)
                {
                    if (child.gameObject.tag == "RemovableEnvironment")
                    {
                        var meshCollider = child.gameObject.AddComponent<MeshCollider>();
                        meshCollider.convex = true;
                        meshCollider.isTrigger = true;
                        meshColliders.Add(meshCollider);
                    }
                }

                // Destroy collided elements.
                for (int j = 0; j < levelData.removeEnvironment.Length; j++)
                {
                    // Every tagged piece touched by any sphere in levelData.removeEnvironment is
                    // destroyed, making room for the level's own geometry.
                    foreach (var hit in Physics.OverlapSphere(levelData.removeEnvironment[j].position,
                            levelData.removeEnvironment[j].radius))
                    {
                        if (hit.gameObject.tag == "RemovableEnvironment")
                        {
                            Destroy(hit.gameObject);
                        }
                    }
                }

                // Cleanup.
                foreach (var meshCollider in meshColliders)
                {
                    // The temporary colliders are only needed for the overlap tests; Destroy
                    // removes them at the end of the frame.
                    Destroy(meshCollider);
                }

                environmentDirty = false;
            }
        }

        if (addCharacter)
        {
            //Add character
            if (!sameLevelAsLastTime)
            {
                // A new character is spawned only for a new level, and the intro transition starts
                // with it.
                GameObject characterObject = Resources.Load<GameObject>("Character/Character") as GameObject;
                character = Instantiate(characterObject);
                LevelTransition.startIntro(1);
            }
            else
            {
                LevelTransition.forceOpen();
            }

            // The character's environment effect is replaced even when the character is kept,
            // because a dirty environment may have changed on reload.
            FPSInputController fpsInputController = character.GetComponent<FPSInputController>();
            if (fpsInputController.environmentEffect)
            {
                Destroy(fpsInputController.environmentEffect);
            }
            GameObject characterEffectPrefab = Resources.Load<GameObject>("Environment/Character" + suggestedEnvrionment);
            if (characterEffectPrefab)
            {
                fpsInputController.environmentEffect = Instantiate(characterEffectPrefab);
                fpsInputController.environmentEffect.transform.parent = character.transform;
            }
        }

        if (character)
        {
            // Tells OneLiners which level started, together with the character's GameManager.
            OneLiners.levelChanged(currentLevel, character.GetComponent<GameManager>());
        }

        if (!LevelSelector.isLevelSelector(currentLevel)) {
            // Needs character to exist, since init_Modifiers reads its camera.
            init_Modifiers();
        }
	}

    /// <summary>
    /// Same build steps as changeLevel, but the geometry, name, times and environment come from an
    /// imported folder and always occupy index 497. A new metadata record is written into slot 497
    /// so later lookups of levels[497] see this level, and modifiers and mutator are taken from the
    /// imported data.
    /// </summary>
    public void levelLoadCustomBlenderLevel(string name, bool addCharacter = true, bool addEnvironment = true) {
        // Clears any pending switch so LateUpdate does not replace the imported level right after
        // it loads.
        changeLevelSignal = -1;

        int previousLevelIndex = currentLevel;
        currentLevel = 497;

        // Reloading an imported level keeps the character and environment unless environmentDirty
        // is set.
        bool sameLevelAsLastTime = !isSpeedrun() && previousLevelIndex == currentLevel && previousLevelIndex != -1;

		int levelIndex = currentLevel;

        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        if (!sameLevelAsLastTime)
        {
            DestroyImmediate(character);

        }
        if (!sameLevelAsLastTime || environmentDirty)
        {
            DestroyImmediate(environmentContainer);
        }
        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";



		RuntimeLevelImport.ModLevel customLevelData = RuntimeLevelImport.loadLevel(name);

        level = customLevelData.level;

        // The data file is read from Level.sap inside the same folder, and its name is replaced by
        // the imported name.
        levelData = Level.loadLevelFromFile(name+"/Level.sap");
        levelData.name = customLevelData.name;

        // Spawn position is fixed at (0, 10, 0) with no rotation, and mutators from other zones
        // are allowed.
        LevelMetadata.levels[497] = new LevelMetadata.Record(
			customLevelData.name, customLevelData.skullTime, customLevelData.uberTime,
			new Vector3(0, 10, 0), Quaternion.identity, customLevelData.environment, canUseOtherZonesMutators: true);

		activeModifiers = (ModifierType)customLevelData.modifier;
		LevelSelector.currentLevelMutator = customLevelData.mutator;

        // Update level objects dict.
        foreach (var levelObjectId in level.GetComponentsInChildren<LevelObjectId>()) {
            levelObjects[levelObjectId.id] = levelObjectId;
        }

        //Setup shadow world objects
        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();

        // The environment comes straight from the imported number, e.g. 4 gives Hell4, bypassing
        // suggestedEnvrionmentForLevel.
        String suggestedEnvrionment = "Hell"+customLevelData.environment;
        scanAndReplaceMaterials(level.transform, suggestedEnvrionment);

		// We always want taunt model loaded but the challenge is hidden
		if( (isSpeedrun() && !Speedrun.settings.beersRequired) || (!isSpeedrun() && Accounts.current.levels[levelIndex].tauntFound) ) {
			// Taunt rule as in changeLevel, checked against the saved progress stored for index
			// 497.
			GameObject tauntObject = GameObject.Find("Taunt");
			if(!tauntObject) tauntObject = GameObject.Find("taunt");
			if(tauntObject) Destroy(tauntObject);

			// Check if the taunt view model needs to be destroyed too
			GameObject viewModel = GameObject.Find("Taunt_viewClone");
			if (!viewModel) viewModel = GameObject.Find("taunt_viewClone");
			if (viewModel) Destroy(viewModel);
		}
			
        if (addEnvironment)
        {
            if (!sameLevelAsLastTime || environmentDirty)
            {
                GameObject environmentPrefab = Resources.Load<GameObject>("Environment/" + suggestedEnvrionment) as GameObject;
                RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + suggestedEnvrionment);

                GameObject environment = Instantiate(environmentPrefab);
                // Unlike changeLevel, no environment rotation is applied, and syncEffectPrefab
                // runs after the environment is parented.
                environmentContainer = new GameObject();
                environmentContainer.name = "EnvironmentContainer";
                environment.transform.SetParent(environmentContainer.transform, false);
                syncEffectPrefab();

                /* Remove underlying arena from the level to fit in more custom levels. */

                // Collect environment elements.
                var meshColliders = new List<MeshCollider>();
                foreach (Transform child in environment.transform)
                {
                    if (child.gameObject.tag == "RemovableEnvironment")
                    {
                        var meshCollider = child.gameObject.AddComponent<MeshCollider>();
                        meshCollider.convex = true;
                        meshCollider.isTrigger = true;
                        meshColliders.Add(meshCollider);
                    }
                }

                // Destroy collided elements.
                for (int j = 0; j < levelData.removeEnvironment.Length; j++)
                {
                    foreach (var hit in Physics.OverlapSphere(levelData.removeEnvironment[j].position,
                            levelData.removeEnvironment[j].radius))
                    {
                        if (hit.gameObject.tag == "RemovableEnvironment")
                        {
                            Destroy(hit.gameObject);
                        }
                    }
                }

                // Cleanup.
                foreach (var meshCollider in meshColliders)
                {
                    Destroy(meshCollider);
                }

                environmentDirty = false;
            }
        }

        if (addCharacter)
        {
            //Add character
            if (!sameLevelAsLastTime)
            {
                GameObject characterObject = Resources.Load<GameObject>("Character/Character") as GameObject;
                character = Instantiate(characterObject);
                LevelTransition.startIntro(1);
            }
            else
            {
                LevelTransition.forceOpen();
            }

            FPSInputController fpsInputController = character.GetComponent<FPSInputController>();
            if (fpsInputController.environmentEffect)
            {
                Destroy(fpsInputController.environmentEffect);
            }
            GameObject characterEffectPrefab = Resources.Load<GameObject>("Environment/Character" + suggestedEnvrionment);
            if (characterEffectPrefab)
            {
                fpsInputController.environmentEffect = Instantiate(characterEffectPrefab);
                fpsInputController.environmentEffect.transform.parent = character.transform;
            }
        }
        if (character)
        {
            OneLiners.levelChanged(currentLevel, character.GetComponent<GameManager>());
        }

        // Modifiers are initialised unconditionally here, unlike the level-selector check in
        // changeLevel.
        init_Modifiers();
    }

    /// <summary>
    /// Builds endless mode from scratch as index 499: a level root holding the object pool, a spawn
    /// platform, 20 generated units from the seed and a crusher, all in environment Hell6. The
    /// character is always spawned anew since there is no same-level reuse.
    /// </summary>
    public void initEndlessMode(int seed)
    {
        currentLevel = 499;
        changeLevelSignal = -1;

        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        DestroyImmediate(environmentContainer);

        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        level = new GameObject();
        level.transform.name = "Level";
        // Every platform, wall and prop built below goes through the pool reached via
        // EndlessModeObjPool.instanceRef.
        level.AddComponent<EndlessModeObjPool>();
        EndlessModeObjPool.instanceRef.Setup();

        procGenAlg = new ProcGen.Algorithm(seed);
        Debug.Log("Starting endless mode with seed: " + seed);

        createSpawnPlatform();
        // Pre-builds 20 units ahead; runEndlessModeSpawner requests further chunks as the player
        // advances.
        createPacketData(procGenAlg.Get(20));

        // Passing the level transform makes createCrusher instantiate a new crusher rather than
        // reset an existing one.
        createCrusher(level.transform);

        String suggestedEnvrionment = "Hell6";
        scanAndReplaceMaterials(level.transform, suggestedEnvrionment);

        environment = GameObject.Instantiate(Resources.Load<GameObject>("Environment/" + suggestedEnvrionment)) as GameObject;
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + suggestedEnvrionment);
        GameObject effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + suggestedEnvrionment);
        // This local effects object is separate from the static effects field, so syncEffectPrefab
        // does not track it.
        GameObject effects = effectsPrefab ? GameObject.Instantiate(effectsPrefab) : null;

        environmentContainer = new GameObject();
        environmentContainer.name = "EnvironmentContainer";
        environment.transform.parent = environmentContainer.transform;
        if (effects)
        {
            effects.transform.parent = environmentContainer.transform;
        }
        environmentDirty = false;

        //Add character
        GameObject characterObject = Resources.Load<GameObject>("Character/Character") as GameObject;
        character = Instantiate(characterObject);
        LevelTransition.startIntro(1);
        FPSInputController fpsInputController = character.GetComponent<FPSInputController>();
        if (fpsInputController.environmentEffect)
        {
            Destroy(fpsInputController.environmentEffect);
        }
        GameObject characterEffectPrefab = Resources.Load<GameObject>("Environment/Character" + suggestedEnvrionment);
        if (characterEffectPrefab)
        {
            fpsInputController.environmentEffect = Instantiate(characterEffectPrefab);
            fpsInputController.environmentEffect.transform.parent = character.transform;
        }
        // Reports 499 to OneLiners, matching currentLevel set above.
        OneLiners.levelChanged(499, character.GetComponent<GameManager>());

        if (!LevelSelector.isLevelSelector(currentLevel)) {
            init_Modifiers();
        }
    }

    /// <summary>
    /// Rebuilds a level saved by the level editor as index 498: the object list is read, each prop
    /// is spawned from Resources under a level root scaled by 2, editor properties are turned into
    /// component settings, and fresh sequential LevelObjectIds are assigned. The character is one
    /// of the listed objects, so the file must contain ED_Character for the final calls that use
    /// character.
    /// </summary>
    public void loadLevelFromEditor(String path)
    {
        currentLevel = 498;
        changeLevelSignal = -1;

        DestroyImmediate(character);
        DestroyImmediate(transientLevelContainer);
        DestroyImmediate(level);
        DestroyImmediate(environmentContainer);

        transientLevelContainer = new GameObject();
        transientLevelContainer.name = "TransientLevelContainer";

        bool loadStartEnd = true;
        var levelData = LevelEditor.loadLevelData(path, loadStartEnd);

		activeModifiers = levelData.modifiers;
		LevelSelector.currentLevelMutator = levelData.mutator;

        level = new GameObject();
        level.transform.name = "Level";
        // Object positions are stored in editor units; the 2x scale on the parent doubles them for
        // play.
        level.transform.localScale = new Vector3(2, 2, 2);

        string environmentName;
        // An empty or missing environment name falls back to Hell1.
        if (String.IsNullOrEmpty(levelData.environment)) {
          environmentName = "Hell1";
        }else {
          environmentName = levelData.environment;
        }
        var environmentObj = Instantiate(Resources.Load<GameObject>("Environment/" + environmentName));
        RenderSettings.skybox = Resources.Load<Material>("Environment/Materials/Skybox" + environmentName);
        GameObject effectsPrefab = Resources.Load<GameObject>("Environment/Effects" + environmentName);
        GameObject effects = effectsPrefab ? Instantiate(effectsPrefab) : null;
        environmentContainer = new GameObject();
        environmentContainer.name = "EnvironmentContainer";
        environmentObj.transform.parent = environmentContainer.transform;
        if (effects)
        {
            effects.transform.parent = environmentContainer.transform;
        }
        environmentDirty = false;

		// IndexOf gives -1 for a name that is not in LevelMetadata.environments, and the record
		// stores that value as it is.
		int environmentIndex = Array.IndexOf(LevelMetadata.environments, environmentName);
        LevelMetadata.levels[498] = new LevelMetadata.Record(levelData.levelName, levelData.skullTime, levelData.uberTime, new Vector3(0, 10, 0), Quaternion.identity, environmentIndex);

        //Add waypoints to a dictionary so they can be added to their relevant platform easier
        Dictionary<string, List<LevelEditor.EdObjectData>> waypointsDict = new Dictionary<string, List<LevelEditor.EdObjectData>>();

        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            LevelEditor.EdObjectData objectData = levelData.edObjectsData[i];

            // Any object whose name contains waypoint is grouped under its base name, so each
            // moving object can later fetch its list by its own name.
            if (objectData.name.IndexOf("waypoint") != -1)
            {
                string waypointBaseName = LevelEditor.getWaypointBaseName(objectData.name);

                if (!waypointsDict.ContainsKey(waypointBaseName))
                {
                    waypointsDict[waypointBaseName] = new List<LevelEditor.EdObjectData>();
                }

                waypointsDict[waypointBaseName].Add(objectData);
            }
        }

		// In workshop play a taunt already found in saved progress is not spawned at all.
		bool removeTaunt = startedFrom == StartedFrom.WORKSHOP && getCurrentLevelData().tauntFound;

        // Setup level.
        // HACK: (IMPORTANT!) Will not work in multi-level editing environment like how Speedrun is designed.
        int levelObjectIndex = 0;
        for (int i = 0; i < levelData.edObjectsData.Count; i++)
        {
            LevelEditor.EdObjectData objectData = levelData.edObjectsData[i];

            if (objectData.name.IndexOf("waypoint") == -1)
            {
				// Example: ED_Saw loads Props/Saw under the level root, while ED_Character loads
				// Character/Character at the scene root.
				string prefab = objectData.prefab;
				if(removeTaunt && prefab == "ED_Taunt") continue;
				
                //Container prefabs for level objects and directory for character
                string containerPath = prefab == "ED_Character" ? "Character/" : "Props/";
                //Level object name is prefab name with substring removed. This allows for the ED_Line up object to spawn a Line object so it can act as a placeholder.
                string objectName = prefab.StartsWith("ED_") ? prefab.Substring("ED_".Length) : prefab;

				
                //Parent of what the current object will be
                Transform currentParent = prefab == "ED_Character" ? null : level.transform;


                //This is the block that spawns the object. If more editor properties are required, they can go underneath.
                GameObject currentLevelObject = Instantiate(Resources.Load<GameObject>(containerPath + objectName), objectData.position, objectData.rotation, currentParent);

                //Change the name
                currentLevelObject.name = objectData.name;

                //Edit properties that cant be edited through their physical values directly
                //Set the movement
                if (objectData.waypoints.Count > 0)
                {
                    //Get waypoint data from dictionary
                    List<LevelEditor.EdObjectData> waypointData = waypointsDict[objectData.name];

                    //Create waypoints
                    MovingPlatform.Waypoint[] waypoints = new MovingPlatform.Waypoint[waypointData.Count];

                    // Each waypoint is spawned as a temporary editor object and parented to the
                    // level so its local position is in the level's scaled space. Durations and
                    // waits are stored in milliseconds, so 1500 becomes 1.5 seconds.
                    for (int j = 0; j < waypointData.Count; j++)
                    {
                        LevelEditor.EdObjectData edWaypoint = waypointData[j];

                        //Create temp object
                        GameObject tempObject = LevelEditor.edObjectFromEdData(edWaypoint, true);

                        //Parent temp object to level;
                        LevelEditor.parentObjectKeepScale(tempObject, level);

                        // index is the waypoint's position in the owner's own waypoints name list,
                        // set before sortInPlace is applied.
                        MovingPlatform.Waypoint waypoint = new MovingPlatform.Waypoint()
                        {
                            duration = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(edWaypoint, "duration")).value * 0.001f,
                            position = tempObject.transform.localPosition,
                            rotation = tempObject.transform.rotation,
                            wait = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(edWaypoint, "waitTime")).value * 0.001f,
                            index = objectData.waypoints.IndexOf(edWaypoint.name)
                        };

                        waypoints[j] = waypoint;

                        //Destroy temp object
                        Destroy(tempObject);
                    }

                    MovingPlatform movingPlatform = currentLevelObject.AddComponent<MovingPlatform>();
                    movingPlatform.waypoints = MovingPlatform.sortInPlace(waypoints);

                    // The loop string selects the mode: loop, loopBounce, or any other value for
                    // neither.
                    string loop = ((LevelEditor.StringProperty)LevelEditor.getStringProperty(objectData, "loop")).value;
                    movingPlatform.loop = loop == "loop";
                    movingPlatform.loopBounce = loop == "loopBounce";


                    movingPlatform.delay = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "delay")).value * 0.001f;

                    bool startActive = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "startActive")).value;
                    // true is stored as 2 and false as 0.
                    movingPlatform.startActiveValue = startActive ? 2 : 0;
                    movingPlatform.triggersRequired = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "triggersRequired")).value;
                }

				// Set the objects activation targets on both TriggerObject component and RingTrigger component
                if(objectData.activateTargets.Count > 0) {

                    // The TriggerObject found in children and a RingTrigger on the root each get
                    // their own copy of the target list, whichever of them exists.
                    var triggerObject = currentLevelObject.GetComponentInChildren<TriggerObject>();
                    if(triggerObject)
                    {
                        triggerObject.activateTargets = objectData.activateTargets.ToArray();
                    }
                    var ringTrigger = currentLevelObject.GetComponent<RingTrigger>();
                    if (ringTrigger)
                    {
                        ringTrigger.activateTargets = objectData.activateTargets.ToArray();
                    }
                }



                if (prefab == "ED_Character")
                {
                    // The character has no parent, so its editor position is converted through the
                    // scaled level transform by hand: with the level root at the origin, (1, 0, 3)
                    // becomes (2, 0, 6).
                    character = currentLevelObject;
                    character.name = "Character(Clone)";

                    //Set character position based on the editor understanding the level will be scaled 2x
                    Vector3 newPosition = level.transform.TransformPoint(character.transform.position);
                    character.transform.position = newPosition;

                    FPSInputController fps = character.GetComponent<FPSInputController>();
                    // The original position and rotation keep the unscaled editor values.
                    fps.originalPosition = objectData.position;
                    fps.originalRotation = objectData.rotation;

                    if(fps.environmentEffect)
                    {
                        Destroy(fps.environmentEffect);
                    }
                    GameObject characterEffectPrefab = Resources.Load<GameObject>("Environment/Character" + environmentName);

                    if (characterEffectPrefab)
                    {
                        fps.environmentEffect = Instantiate(characterEffectPrefab);
                        fps.environmentEffect.transform.parent = character.transform;
                    }
                }
                else if (prefab == "ED_SpikesAnimated")
                {
                    SpikesAnimated spikesAnimated = currentLevelObject.GetComponentInChildren<SpikesAnimated>();

                    // Timings are stored in milliseconds; the editor's outTime sets the spikes'
                    // upTime.
                    spikesAnimated.startDelay = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "startDelay")).value * 0.001f;
                    spikesAnimated.upTime = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "outTime")).value * 0.001f;
                    spikesAnimated.downTime = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "downTime")).value * 0.001f;
                    spikesAnimated.activeOnStartup = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "activeOnStartup")).value;
                    spikesAnimated.muteSound = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "muteSounds")).value;

                    // triggersRequired is only read from files with a version above 0.
                    if (levelData.version > 0)
                    {
                        spikesAnimated.triggersRequired = ((LevelEditor.IntProperty) LevelEditor.getIntProperty(objectData, "triggersRequired")).value;
                    }
                }
                else if (prefab == "ED_Saw" || prefab == "ED_SawBig")
                {
                     Saw sawLevelObject = currentLevelObject.GetComponentInChildren<Saw>();
                    sawLevelObject.rotationSpeed = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "rotationSpeed")).value;
                 
                    // flipDirection negates the saw's initial direction; rotationSpeed is used as
                    // stored.
                    if(((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "flipDirection")).value)
                    {
                        sawLevelObject.initialDirection *= -1.0f;
                    }
                }
                else if(prefab == "ED_DartGun")
                {
                    DartGun dartGun = currentLevelObject.GetComponentInChildren<DartGun>();
                    dartGun.startActiveValue = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "startActive")).value;
                    dartGun.triggersRequired = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "triggersRequired")).value;
                    dartGun.delay = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "delay")).value * 0.001f; ;

                }

                else if (prefab == "ED_Axe")
                {
                    AxeAnimation axeAnimation = currentLevelObject.GetComponentInChildren<AxeAnimation>();
                    axeAnimation.speed = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "speed")).value;
                    axeAnimation.angleRange = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "angleRange")).value;
                    axeAnimation.startActiveValue = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "startActive")).value;
                    axeAnimation.triggersRequired = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "triggersRequired")).value;
                    axeAnimation.offset = (float)((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "offset")).value;
                }
				else if (prefab == "ED_BounceSpeaker")
                {
                    CollisionRule bounce = currentLevelObject.GetComponent<CollisionRule>();
                    bounce.bounceFactor = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "bounceFactor")).value;
                    bounce.bounceFactorProjectile = ((LevelEditor.IntProperty)LevelEditor.getIntProperty(objectData, "bounceFactorProjectile")).value;
					// Version 0 files store plain bounce factors; later versions store
					// thousandths, so 1500 becomes 1.5.
					if(levelData.version > 0) 
					{
						bounce.bounceFactor /= 1000f;
						bounce.bounceFactorProjectile /= 1000f;
					}
                }
				else if (prefab == "ED_RingTrigger")
                {
                    RingTrigger ringTrigger = currentLevelObject.GetComponent<RingTrigger>();
				    bool startActive = ((LevelEditor.BoolProperty)LevelEditor.getBoolProperty(objectData, "startActive")).value;
					// The editor's startActive flag chooses ACTIVE or INACTIVE for the ring.
					ringTrigger.triggeredState = startActive ? TriggerState.ACTIVE : TriggerState.INACTIVE;
                }

				// A missing Visibility property or value 0 adds no ShadowWorld component.
				var visibilityProperty = LevelEditor.getIntProperty(objectData, "Visibility");
				if(visibilityProperty != null && visibilityProperty.value != 0) {
					var shadowWorld = currentLevelObject.AddComponent<ShadowWorld>();
					// editor values: 1, 2
					// game values: 0, 1
					shadowWorld.worldType = visibilityProperty.value == 1 ? 0 : 1;	
				}
								
                // Set our level object index
                LevelObjectId levelObjectId = currentLevelObject.AddComponent<LevelObjectId>();
                levelObjectId.id = levelObjectIndex; // Re-using baked LevelObjectIds would not be fair.
                levelObjects[levelObjectId.id] = levelObjectId;
                // Ids start at 0 and count only spawned non-waypoint objects, so skipped taunts do
                // not use up an id.
                levelObjectIndex++;
            }
        }

        //Setup shadow world objects
        shadowWorldObjects = level.GetComponentsInChildren<ShadowWorld>();

        // Materials are swapped after every object exists so each spawned prop is included.
        scanAndReplaceMaterials(level.transform, environmentName);

        LevelTransition.startIntro(1);
        // Reads character, which is only assigned when the file contained ED_Character.
        OneLiners.levelChanged(498, character.GetComponent<GameManager>());
        init_Modifiers();
        return;
    }

    /// <summary>
    /// With a parent it instantiates Props/Crusher and stores its world position; without one it
    /// moves the existing crusher back there, so the call without a parent requires an earlier call
    /// with one.
    /// </summary>
    static void createCrusher(Transform parent = null)
    {
        if (parent != null)
        {
            endlessModeCrusher = GameObject.Instantiate((GameObject)Resources.Load("Props/Crusher"));
            endlessModeCrusher.transform.SetParent(parent);
            endlessModeCrusherOriginalPosition = endlessModeCrusher.transform.position;
        }
        else
        {
            endlessModeCrusher.transform.position = endlessModeCrusherOriginalPosition;
        }
    }
    /// <summary>
    /// Passes each non-null part of a packet to the object pool; decor platforms go through the
    /// same call as regular platforms.
    /// </summary>
    static void createPacketData(ProcGen.Algorithm.Packet packet)
    {
        if (packet.platforms != null) EndlessModeObjPool.instanceRef.CreatePlatforms(packet.platforms);
        if (packet.decorPlatforms != null) EndlessModeObjPool.instanceRef.CreatePlatforms(packet.decorPlatforms);
        if (packet.instances != null) EndlessModeObjPool.instanceRef.CreateInstances(packet.instances);
        if (packet.walls != null) EndlessModeObjPool.instanceRef.CreateWalls(packet.walls);
        if (packet.premades != null) EndlessModeObjPool.instanceRef.CreatePremades(packet.premades);
    }
    /// <summary>
    /// Builds a fixed start platform at (16, 14, -2) from generated meshes and sends it through
    /// createPacketData like any generated chunk.
    /// </summary>
    static void createSpawnPlatform()
    {
        ProcGen.Algorithm.MeshData[] meshes = ProcGen.MeshGenerator.GeneratePlatformMeshes(new ProcGen.Algorithm.PlatformData(2, 0, 3));
        ProcGen.Algorithm.MeshData mainMesh = ProcGen.MeshGenerator.GenerateRenderMesh(meshes);

        ProcGen.Algorithm.Platform platform = new ProcGen.Algorithm.Platform(mainMesh, meshes, new Vector3(16, 14, -2));
        createPacketData(new ProcGen.Algorithm.Packet(new ProcGen.Algorithm.Platform[] { platform }, null, null));
    }

    /// <summary>
    /// Only records the index for LateUpdate, so of several calls in one frame the first one wins.
    /// </summary>
    public static void startLevel(int levelIndex)
    {
        // Some function are asking to go to level when we're already doing what they're asking for. Ignore them then.
        if (changeLevelSignalAfterTransition == -1 && changeLevelSignal == -1)
            changeLevelSignal = levelIndex;

    }
    /// <summary>
    /// The mutator becomes the powerup's position in avaliableMutators, or -1 when it is not
    /// listed; mutator and modifiers change only when the request is accepted.
    /// </summary>
    public static void startLevel(int levelIndex, PowerupType powerup, ModifierType modifier)
    {
        if (changeLevelSignalAfterTransition == -1 && changeLevelSignal == -1)
        {
			startLevel(levelIndex);
            LevelSelector.currentLevelMutator = Array.IndexOf(LevelSelector.avaliableMutators, powerup);
            activeModifiers = modifier;
        }
    }

    /// <summary>
    /// Stamps the restart time and notifies subscribers; in endless mode it also regenerates the
    /// course from a new random seed, moves the crusher back and resets the distance counter.
    /// Outside endless mode the callbacks alone reset the level.
    /// </summary>
    public static void restartLevel(float offset=0f)
    {
        // With offset 0.5 at fixedTime 10 the timestamp becomes 10.5.
        restartTimestamp = Time.fixedTime+offset;
        restartTimestampOffset = offset;

        callAllRestartCallbacks();

        if (isEndless())
        {
            EndlessModeObjPool.instanceRef.ClearAll();
            procGenAlg = new ProcGen.Algorithm(UnityEngine.Random.Range(int.MinValue, int.MaxValue));

            createSpawnPlatform();
            createPacketData(procGenAlg.Get(20));

            createCrusher();

            FPSInputController.metersRunned = 0;
        }
    }

    public static void callAllRestartCallbacks()
    {
        // Null entries are skipped.
        foreach (var restartLevelCallback in restartLevelCallbacks)
        {
            if (restartLevelCallback != null)
            {
                restartLevelCallback();
            }
        }
    }

    public static void restartScene()
    {
        // Reloads the active scene, which runs Awake again and picks the start mode afresh.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Runs the pending switch: with a character present and a different level, the outro plays
    /// first and the switch is deferred; otherwise changeLevel runs at once. The deferred switch
    /// runs on a later frame once transitionEnded reports true.
    /// </summary>
    void LateUpdate()
    {
        if (character)
        {
            // The character's late update runs before any level switch this frame.
            character.GetComponent<GameManager>().performLateUpdate();
        }
        if (changeLevelSignal != -1)
        {
            // HACK
			bool sameLevelAsLastTime = !isSpeedrun() && changeLevelSignal == currentLevel && changeLevelSignal != -1;
            if (character &&  !sameLevelAsLastTime)
            {
                LevelTransition.startOutro(true);
                changeLevelSignalAfterTransition = changeLevelSignal;
            }
            else
            {
                changeLevel(changeLevelSignal);
            }
            // Cleared in both branches so the request is handled only once.
            changeLevelSignal = -1;
        }
        if (changeLevelSignalAfterTransition != -1 && LevelTransition.transitionEnded())
        {
            changeLevel(changeLevelSignalAfterTransition);
            changeLevelSignalAfterTransition = -1;
        }

        commonLateUpdate();
    }

    void Update()
    {
        if (isEndless())
        {
            runEndlessModeSpawner();
        }

        if (currentLevel != -1 && !LevelSelector.isLevelSelector(currentLevel)) {
            // Modifiers are skipped until a level is loaded and on the level selector.
            update_Modifiers();
        }

        // F5 reloads the Game scene with the last imported path, so Awake imports that folder
        // again, or loads normally when none was imported.
        if (Input.GetKeyDown(KeyCode.F5)) {
            loadCustomBlenderLevelPath = loadCustomBlenderLevelPathReload;
            SceneManager.LoadScene("Game");
        }
    }

    /// <summary>
    /// Keeps endlessModeSpawnDistance units built ahead of the player. Example: z = 200 gives 50
    /// units travelled; with 130 already spawned the shortfall is 100 + 50 - 130 = 20, which is
    /// generated. Objects more than endlessModeSpawnDistance * 4 world units behind the player are
    /// then passed to the pool's destroy check.
    /// </summary>
    void runEndlessModeSpawner()
    {
        int playerAmount = (int)((character.transform.position.z) / 4);
        int differential = endlessModeSpawnDistance + playerAmount - procGenAlg.spawnedDistance;

        if (differential > 0)
        {
            createPacketData(procGenAlg.Get(differential));

            EndlessModeObjPool.instanceRef.RunDestroyCheck((int)character.transform.position.z - endlessModeSpawnDistance * 4);
        }
    }

    /// <summary>
    /// Per-frame work shared by the game scenes: cursor focus, time scale, the one-off full-game
    /// achievement and tracking of typed letters.
    /// </summary>
    public static void commonLateUpdate()
    {
        // A left click regains focus and relocks the cursor after it was released.
        if (inFocus == false && Input.GetMouseButtonDown(0)) {
            GameCursor.lockCursor();
            inFocus = true;
        }

        // Only in the editor do Escape or a visible cursor release focus.
        if (Input.GetKeyDown(KeyCode.Escape) || (inFocus && Cursor.visible)) {
            if (Application.isEditor) {

                GameCursor.unlockCursor();
                inFocus = false;
            }
        }
        if (!Replay.playing)
        {
            // Unfocused play freezes time; focused play runs at slowTimeModifierSignal, e.g. 0.5
            // for half speed. Replays use their own speed instead.
            Time.timeScale = (inFocus ? 1 : 0) * 1 * slowTimeModifierSignal;
        }
        else
        {
            Time.timeScale = Replay.replaySpeed;
        }
        // An open menu or the debug HUD capturing the mouse forces 0 over both cases above.
        if (Hud.showMenu || DebugHud.isCapturingMouse())
        {
            Time.timeScale = 0;
        }

        if(!Application.isEditor && !Cursor.visible) {
            Cursor.visible = false;
        }

        // In case some external systems (Rewired) fight input over which can change the setting, force satisfy when done.
        if (inFocus && !Cursor.visible)
        {
            GameCursor.syncCursorLock(false);
        }

        // Saved only once the completion figure reaches 666.
        if(MainMenu.sixSixSixPercentage() == 666 && !fullGameAchievementSaved)
        {
            SeumSteam.saveAchievement("FullGame");
            fullGameAchievementSaved = true;
        }

		// Reset after use so a slowdown lasts only while something keeps setting the signal.
		slowTimeModifierSignal = 1f;

        // [SEUM-1489] Gets pressed inputs, adds only letters to builder in chronological order, removing the oldest letter for each new letter
        string typedString = Input.inputString;
        // Each letter shifts the buffer one place left, dropping the oldest, and appends the
        // upper-cased letter; non-letters are ignored. Typing ab into a buffer ending in XY leaves
        // it ending in XYAB.
        for (int i = 0; i < typedString.Length; i++)
        {
            char temp = typedString[i];
            if (Char.IsLetter(temp))
            {
                for (int j = 0; j < builder.Length - 1; j++) // Shifts the all letters forward in the front
                {
                    builder[j] = builder[j + 1];
                }
                builder[builder.Length - 1] = Char.ToUpper(temp); //Adds the Letter to the back
            }
        }
        // Return hashes the whole 18-character buffer, leading spaces included, and compares it
        // with a stored digest.
        if (Input.GetKeyDown(KeyCode.Return)) // [SEUM-1489] Compares the md5 hash of the typed letters with the expected one.
        {
            if (Md5Sum(builder.ToString()) == "608f2398da5a3760699b47981c4d2c27")
            {
                SeumKnights.knightPlayer();
            }
        }
    }
	
	/// <summary>
	/// Hashes the UTF-8 bytes and writes them as lowercase hex, two digits per byte; PadLeft(2)
	/// keeps a byte such as 0x0A as 0a, giving 32 characters for the 16 MD5 bytes.
	/// </summary>
	static string Md5Sum(string strToEncrypt) //[SEUM-1489] This is a standard MD5 hash calculator/writer.
    {
        System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hash bytes to a string (base 16)
        string hashString = "";

        for (int i = 0; i < hashBytes.Length; i++)
        {
            hashString += System.Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        return hashString.PadLeft(32, '0');
    }

    /// <summary>
    /// Returns saved progress for the level being played: the account's entry for currentLevel on
    /// default starts, otherwise the workshop record for ugcLevelId, created or reset as needed.
    /// New workshop records are added to the account but not flushed here.
    /// </summary>
    public static LevelData getCurrentLevelData() {
        LevelData levelData = null;

        if (startedFrom == StartedFrom.DEFAULT) {
            levelData = Accounts.current.levels[currentLevel];
        }
        else {
            
            if (Accounts.current.workshopLevels == null)
                Accounts.current.workshopLevels = new List<WorkshopLevelData>();

            // find level
            foreach (var worldata in Accounts.current.workshopLevels)
            {
                if (worldata.levelId == ugcLevelId)
                {
                    // check if we need to re-init
                    if (worldata.levelRev != ugcLevelRev)
                    {
                        // A different revision replaces the progress with a fresh LevelData, so
                        // progress does not carry over to an updated workshop level.
                        worldata.levelRev = ugcLevelRev;
                        worldata.levelData = new LevelData();
                    }
                    
                    levelData = worldata.levelData;
                    break;
                }
            }
            // Reached when no record matched ugcLevelId, including when the list was just created.
            if (levelData == null) {
                // must create new one
                var worldata = new WorkshopLevelData();
                worldata.levelId = ugcLevelId;
                worldata.levelRev = ugcLevelRev;
                worldata.levelData = new LevelData();
                Accounts.current.workshopLevels.Add(worldata);
                levelData = worldata.levelData;
            }
        }

        return levelData;
    }

    /// <summary>
    /// Mode checks compare the active scene name, so they are correct only after that scene has
    /// loaded.
    /// </summary>
    public static bool isSinglePlayer()
    {
        return SceneManager.GetActiveScene().name == "Game";
    }
    public static bool isEndless()
    {
        return SceneManager.GetActiveScene().name == "EndlessMode";
    }
    public static bool isSpeedrun() {
        return SceneManager.GetActiveScene().name == "Speedrun";
    }
    public static bool hasEscapeSimulator()
    {
        return SteamApps.BIsAppInstalled(new AppId_t(1435790));
    }

    /// <summary>
    /// True when the bundle for that DLC slot is loaded, based on the file check in tryToLoadDlc.
    /// </summary>
    public static bool hasDLC(DLC dlc) {
        return dlcAssets[(int)dlc] != null;
    }

    public static bool ownsDLC(DLC dlc) {
        return false;
    }

    public static bool isGamepad()
    {
        return false;
    }

    void OnApplicationQuit()
    {
    }

    /// <summary>
    /// Blind state from the previous update_Modifiers call, used to detect the frame blind switches
    /// on.
    /// </summary>
    bool doFogLastFrame;
    /// <summary>
    /// Fog density the blind modifier eases toward.
    /// </summary>
    public float blindAmount = 0.2f;
    /// <summary>
    /// Fog density, on/off state and mode captured by init_Modifiers, restored when blind ends.
    /// </summary>
    float initialFogSetting;
    bool initialFogEnabled;
    FogMode initialFogMode;
    /// <summary>
    /// Scene fog component, or null when the scene has none and RenderSettings is used directly.
    /// </summary>
    FogSettings fogSettings;

    /// <summary>
    /// Captures the level's starting fog, from FogSettings when the scene has one and from
    /// RenderSettings otherwise, along with the camera's projection matrix, so update_Modifiers can
    /// restore them. Requires character to exist with a player camera carrying CameraMods.
    /// </summary>
    public void init_Modifiers() {
        fogSettings = GameObject.FindObjectOfType<FogSettings>();
        if (fogSettings != null) {
            initialFogSetting = fogSettings.fogDensity;
            initialFogEnabled = fogSettings.enabed;
            initialFogMode = fogSettings.fogMode;
        }
        else {
            initialFogSetting = RenderSettings.fogDensity;
            initialFogEnabled = RenderSettings.fog;
            initialFogMode = RenderSettings.fogMode;
        }

        FPSInputController characterFps = character.GetComponent<FPSInputController>();
        mainCamera = characterFps.characterView.playerCamera.GetComponent<Camera>();
        initialCameraMatrix = mainCamera.projectionMatrix;
        cameraMods = mainCamera.GetComponent<CameraMods>();
        cameraMods.initCameraMods(this);
        cameraMods.enabled = true;
    }
    /// <summary>
    /// Blind: the first frame switches RenderSettings to black exponential-squared fog and turns
    /// FogSettings off, later frames ease density toward blindAmount. Without blind, density eases
    /// back at three times the rate until within 0.01, and only then are fog on/off, mode and
    /// FogSettings restored.
    /// </summary>
    public void update_Modifiers() {
        var mirror = Game.hasModifier(ModifierType.Mirror);
        var blind = Game.hasModifier(ModifierType.Blind);

        if (blind) {
            if (doFogLastFrame == false) {
                RenderSettings.fog = true;
                RenderSettings.fogMode = FogMode.ExponentialSquared;
                RenderSettings.fogColor = Color.black;
                if (fogSettings != null)
                    fogSettings.enabed = false;
            }
            else {
                // Lerp by deltaTime closes a fraction of the gap each frame: at 60 fps going from
                // 0 toward 0.2, the first step adds about 0.0033.
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, blindAmount, Time.deltaTime);
            }
        }
        else {
            if (!UnityUtils.isClose(RenderSettings.fogDensity, initialFogSetting, 0.01f)) {
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, initialFogSetting, Time.deltaTime*3);
            }
            else if (RenderSettings.fog != initialFogEnabled || (fogSettings != null && !fogSettings.enabed)) {
                RenderSettings.fog = initialFogEnabled;
                RenderSettings.fogMode = initialFogMode;
                if (fogSettings != null)
                    fogSettings.enabed = true;
            }
        }

        // Mirror only flips the flag here; turning it off restores the saved projection matrix
        // once.
        if (mirror) {
            if (mirrorCameraEnabled == false) {
                mirrorCameraEnabled = true;
            }
        }
        else {
            if (mirrorCameraEnabled == true) {
                mainCamera.projectionMatrix = initialCameraMatrix;
                mirrorCameraEnabled = false;
            }
        }

        doFogLastFrame = blind;
    }
    /// <summary>
    /// True only when every bit of modifier is set, so a combined value needs all of its flags.
    /// </summary>
    public static bool hasModifier(ModifierType modifier) {
        return (activeModifiers & modifier) == modifier;
    }
    /// <summary>
    /// Returns positions in the value-sorted list from Enum.GetValues whose bits are all present in
    /// modifier, not the values themselves; a member with value 0 always matches. Example: for
    /// values 1, 2, 4 and modifier 5 the result is [0, 2].
    /// </summary>
    public static List<int> modifierValues(int modifier) {
        var values = new List<int>();
        var array = Enum.GetValues(typeof(ModifierType));
        for (int i = 0; i < array.Length; ++i) {
            int value = (int)array.GetValue(i);
            if ((modifier & value) == value) {
                values.Add(i);
            }
        }
        return values;
    }

    /// <summary>
    /// Camera effects component on the player camera, set up with this Game in init_Modifiers.
    /// </summary>
    CameraMods cameraMods;
    /// <summary>
    /// Tracks whether mirroring is on so the projection matrix is restored only once when it turns
    /// off.
    /// </summary>
    [NonSerialized]
    public bool mirrorCameraEnabled = false;
    /// <summary>
    /// Unmirrored projection saved by init_Modifiers.
    /// </summary>
    [NonSerialized]
    public Matrix4x4 initialCameraMatrix;
    /// <summary>
    /// Player camera found through the character in init_Modifiers.
    /// </summary>
    Camera mainCamera;
}
