using Steamworks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Policy;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
public static class DailyLevel {
    public class DailyLevelData {
        public int level;
        public int mutator;
        public int modifiers;
        public string leaderboardId;
        public DateTime date;
        public int week;
    }

    public static Dictionary<int, DailyLevelData> dailyLevels = new Dictionary<int, DailyLevelData>();
    public static Dictionary<int, LeaderboardCollection> weeklyWinners = new Dictionary<int, LeaderboardCollection>();
    public static int currentDayOffset = 0;

    static int maxDayOffset = -1;
    static float refereshCounter = -1f;

    static float secondsRemaining = -1f;
    static float cooldownSyncTime = 10f;

    static HashSet<LeaderboardCollection> namesRefresh = new HashSet<LeaderboardCollection>();
    static float timeToRefreshNames = -1f;

    static bool startLevelFlag;

    public static string seumDailyLevelServer = "http://203.0.113.10:1234/";

    public static void init() {
        if(dailyLevels.Count == 0) {
            Executor.GetInstance().StartCoroutine(getCurrentDayLevel(0));
        }
        else {
            Executor.GetInstance().StartCoroutine(checkForDayChange());
        }
        Executor.GetInstance().StartCoroutine(sendInit());
        Executor.GetInstance().StartCoroutine(sendRemaining());
    }
    static IEnumerator sendInit() {
        yield return sendRequest("init", (text) => {
            maxDayOffset = int.Parse(text);
        });
    }
    static IEnumerator checkForDayChange() {
        yield return sendRequest("init", (text) => {
            if(int.Parse(text) != maxDayOffset) {
                dailyLevels.Clear();
                weeklyWinners.Clear();
                init();
            }
        });
    }

    static IEnumerator sendRemaining() {
        yield return sendRequest("remaining", (text) => {
            secondsRemaining = int.Parse(text);
        });
    }
    static IEnumerator getCurrentDayLevel(int offset) {
        if(dailyLevels.ContainsKey(offset)) {
            yield break;
        }

        yield return sendRequest("day/"+offset, (text) => {
            string[] data = text.Split('#');
            string[] intData = data[0].Split(' ');
            string leaderboardId = data[1];
            DailyLevelData dailyLevel = new DailyLevelData() {
                level = int.Parse(intData[0]),
                mutator = int.Parse(intData[1]),
                modifiers = int.Parse(intData[2]),
                leaderboardId = leaderboardId,
                week = int.Parse(data[2]),
                date = DateTime.UtcNow.AddDays(-offset)
            };
            LeaderboardsBackend.refreshDailyLevel(dailyLevel.leaderboardId);
            Executor.GetInstance().StartCoroutine(getWinnersForWeek(dailyLevel.week));
            dailyLevels.Add(offset, dailyLevel);
        });
    }
    [System.Serializable]
    public class LeaderboardWinners {
        public EntryWinners[] items;
    }
    [System.Serializable]
    public class EntryWinners {
        public UInt64 steamID;
        public int score;
    }
    static IEnumerator getWinnersForWeek(int week) {
        if(weeklyWinners.ContainsKey(week)) {
            yield break;
        }

        yield return sendRequest("winnersWeek/"+week, (text) => {
            text = "{\"items\":" + text + "}";
            EntryWinners[] fo = JsonUtility.FromJson<LeaderboardWinners>(text).items;
            LeaderboardCollection lc = new LeaderboardCollection();

            Leaderboard win = new Leaderboard();
            Leaderboard local = new Leaderboard();
            Leaderboard friends = new Leaderboard();
            win.scores = new Score[fo.Length];
            win.count = fo.Length;
            List<Score> localL = new List<Score>();
            List<Score> friendsL = new List<Score>();
            bool localLEnabled = false;
            bool hasUnknowns = false;
            for(int i = 0; i < fo.Length; i++) {
                Score sc = new Score();
                sc.id = fo[i].steamID;
                sc.time = fo[i].score;
                sc.name = SteamFriends.GetFriendPersonaName(new CSteamID(sc.id));
                if(sc.name == "" || sc.name == "[unknown]") {
                    hasUnknowns = true;
                    namesRefresh.Add(lc);
                    timeToRefreshNames = 1f;
                }
                sc.place = i + 1;
                win.scores[i] = sc;
                if(SeumSteam.allFriends.Contains(sc.id)) {
                    friendsL.Add(sc);
                }

                if((sc.id == SeumSteam.userId || localLEnabled) && localL.Count < 4) {
                    localLEnabled = true;
                    localL.Add(sc);
                }
            }
            if(hasUnknowns) {
                Debug.Log("Adding for refresh new lb for week: " + week);
            }

            local.scores = localL.ToArray();
            local.count = localL.Count;

            friends.scores = friendsL.ToArray();
            friends.count = friendsL.Count;


            lc.leaderboards[0] = win;
            lc.leaderboards[1] = local;
            lc.leaderboards[2] = friends;

            weeklyWinners.Add(week, lc);

        });
    }
    static IEnumerator sendRequest(string path, Action<string> onSuccess) {
        string uri = seumDailyLevelServer + path;
        using(UnityWebRequest webRequest = UnityWebRequest.Get(uri)) {
            webRequest.downloadHandler = new DownloadHandlerBuffer();
            Debug.Log(path + " send request");
            // Request and wait for the desired page.
            yield return webRequest.SendWebRequest();
            Debug.Log(path + " request recieved");
            if(webRequest.result == UnityWebRequest.Result.Success) {
                if(webRequest.downloadHandler.text.StartsWith("-")) {
                    Debug.Log(path + " request failed(c): " + webRequest.downloadHandler.text);
                    yield break;
                }
                onSuccess(webRequest.downloadHandler.text);
            } else {
                Debug.Log(path + " request failed " + webRequest.error);
            }
        }
    }

    public static DailyLevelData getCurrentDayOffsetLevel() {
        if(!dailyLevels.ContainsKey(currentDayOffset)) {
            return null;
        }
        return dailyLevels[currentDayOffset];
    }

    public static DailyLevelData getTodayLevel() {
        if(!dailyLevels.ContainsKey(0)) {
            return null;
        }
        return dailyLevels[0];
    }

    public static bool isCurrentDayActive() {
        return currentDayOffset == 0;
    }

    public static bool isCurrentWeekActive() {
        return dailyLevels.ContainsKey(currentDayOffset) && dailyLevels[currentDayOffset].week == dailyLevels[0].week;
    }

    public static void update() {
        refereshCounter -= Time.deltaTime;
        if(refereshCounter < 0f && dailyLevels.ContainsKey(currentDayOffset)) {
            LeaderboardsBackend.refreshDailyLevel(dailyLevels[currentDayOffset].leaderboardId);
            refereshCounter = 5f;
        }

        if(LevelTransition.transitionEnded() && startLevelFlag) {
            Game.startedFrom = StartedFrom.DAILY_LEVEL;
            SceneManager.LoadScene("Game", LoadSceneMode.Single);
            startLevelFlag = false;
        }

        secondsRemaining -= Time.deltaTime;
        cooldownSyncTime -= Time.deltaTime;
        if(cooldownSyncTime <= 0f) {
            Executor.GetInstance().StartCoroutine(sendRemaining());
            cooldownSyncTime = 5f;
        }

        if(timeToRefreshNames>0f) {
            timeToRefreshNames -= Time.deltaTime;
            if(timeToRefreshNames<= 0f) {
                bool hasUnknowns = false;
                HashSet<LeaderboardCollection> newNamesRefresh = new HashSet<LeaderboardCollection>();
                foreach(LeaderboardCollection lc in namesRefresh) {
                    foreach(Leaderboard leaderboard in lc.leaderboards) {
                        foreach(Score score in leaderboard.scores) {
                            score.name = SteamFriends.GetFriendPersonaName(new CSteamID(score.id));
                            if(score.name == "" || score.name == "[unknown]") {
                                hasUnknowns = true;
                                newNamesRefresh.Add(lc);
                            }
                        }
                    }
                }
                if(hasUnknowns) {
                    Debug.Log("Adding for refresh new lb");
                }
                namesRefresh = newNamesRefresh;
                if(namesRefresh.Count > 0) {
                    timeToRefreshNames = 5f;
                }
            }
        }
    }

    public static bool canMove(int direction) {
        if(direction == -1) {
            return currentDayOffset != 0;
        }
        else if(direction == 1) {
            return currentDayOffset < maxDayOffset;
        }
        return false;
    }

    public static void move(int direction) {
        currentDayOffset += direction;
        Executor.GetInstance().StartCoroutine(getCurrentDayLevel(currentDayOffset));
    }

    public static void moveTo(int newOffset) {
        currentDayOffset = newOffset;
        Executor.GetInstance().StartCoroutine(getCurrentDayLevel(currentDayOffset));
    }

    public static string getTimeRemaining() {
        TimeSpan time = TimeSpan.FromSeconds(secondsRemaining);

        return time.ToString(@"hh\:mm\:ss");
    }


    public static string getModifiers() {
        List<int> modifiers = Game.modifierValues(getCurrentDayOffsetLevel().modifiers);
        StringBuilder sb = new StringBuilder();
        for(int i = 0; i<modifiers.Count; i++) {
            sb.Append(Strings.UI.modifiers[modifiers[i]]);
            if(i != modifiers.Count - 1) {
                sb.Append(" ◆ ");
            }
            if(i == 3) {
                sb.Append("\r\n");
            }
        }
        return sb.ToString();
    }
    public static string getMutator() {
        return Strings.UI.mutators[getCurrentDayOffsetLevel().mutator];
    }
}
public class Dart : MonoBehaviour {
	public Material trailMaterial;
	public GameObject explosion;
	public Material decalMaterial;
	public GameObject trailParticlesPrefab;
	private GameObject trailParticles;
	private bool initialTrailParticleSpawned = false;
	private AudioSource dartAudioSource;


	public Vector3 velocity;
	private bool killed = false;
	public GameObject teleportAttachment;

	bool inited = false;
	// Use this for initialization
	void Start () {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        dartAudioSource = AudioManager.create3DSource(gameObject, true, 15f);
		AudioManager.play3DSound(dartAudioSource, AudioManager.sounds3D.dart, true);

        inited = true;
	}
    private void OnDestroy() {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }
    // Update is called once per frame
    void FixedUpdate () {
		float dt = Time.deltaTime * 2;
		Vector3 deltaVelocity = velocity * dt;
		transform.position = transform.position + deltaVelocity;

		RaycastHit[] hits = Physics.SphereCastAll (transform.position, GetComponent<SphereCollider> ().radius, deltaVelocity.normalized, deltaVelocity.magnitude);
		foreach (var hit in hits) {

			var otherGO = hit.collider.gameObject;
			if (otherGO == this.gameObject)
				continue;

            CollisionRule.reportCollision("DartSpehereCast", gameObject, otherGO, hit.point, hit.normal, 0);

            Dart dart;
			if (hit.collider.gameObject.TryGetComponent<Dart> (out dart)) {
				if(!CollisionRule.hasCollision(otherGO, this.gameObject))
					CollisionRule.reportCollision ("DartSpehereCast", otherGO, this.gameObject, hit.point, hit.normal, 0);
			}
        }


        transform.LookAt (Camera.main.transform);
		if (this.trailParticlesPrefab && !initialTrailParticleSpawned) {
			trailParticles = GameObject.Instantiate (trailParticlesPrefab, transform.position, Quaternion.identity);
            trailParticles.transform.parent = Game.transientLevelContainer.transform;
			initialTrailParticleSpawned = true;
		}
		if (this.trailParticles) {
			trailParticles.transform.position = transform.position;
		}

	}
	public void kill(Vector3? location = null, Vector3? normal = null) {
		if (killed)
			return;
		killed = true;



		if (!DebugHud.decalsDisabled && this.decalMaterial && location.HasValue && normal.HasValue) {
			var decal = GeometryDecal.spawnDecal(location.Value, Quaternion.LookRotation(normal.Value), Vector3.one, this.decalMaterial, Game.transientLevelContainer.transform);
			decal.AddComponent<DelayedDestroy> ().lifetime = 2f;
		}
		if (this.explosion && location.HasValue) {
			var explosion = Instantiate (this.explosion, location.Value, Quaternion.identity);
			explosion.transform.parent = Game.transientLevelContainer.transform;
			explosion.AddComponent<DelayedDestroy> ().lifetime = 1.5f;
		}

		if (trailParticles) {
			var emitter = trailParticles.GetComponent<ParticleSystem>().emission;
			emitter.enabled = false;
		}

		Destroy(this.gameObject);
	}
    public void RestartLevelCallback() {
        if(!inited)
            return;
        kill();
    }
}
public class DartGun : MonoBehaviour {
    float lastShootTime = 0f;
    public float timeBetweenShoots = 1f;
    bool active = true;
    public bool startActiveValue = true;
    public GameObject dartObject;

    Animation gunAnimation;

    public int triggersRequired = -1;
    int triggersFired = 0;

    public float delay = 0f;

    AudioSource dartGunFireballAS;
    AudioSource dartGunSpikesAS;

    GameManager gameManager;

    private bool inited;
	void Awake () {
        gunAnimation = GetComponentInChildren<Animation>();

        inited = true;
    }
    void Start() {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        GameObject character = GameObject.Find("Character(Clone)");
        gameManager = character.GetComponent<GameManager>();

        RestartLevelCallback();

        dartGunFireballAS = AudioManager.create3DSource(this.gameObject, false, 15f);
        dartGunSpikesAS = AudioManager.create3DSource(this.gameObject, false, 8f);
        dartGunSpikesAS.volume = 0.5f;
    }
    private void OnDestroy() {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    // Update is called once per frame
    void FixedUpdate () {
        if (active)
        {
            //Don't shoot in certain gameplay states
            if(!(gameManager.gameplayState == GameManager.GameplayState.IN_GAME ||
                gameManager.gameplayState == GameManager.GameplayState.FINISH_LEVEL ||
                gameManager.gameplayState == GameManager.GameplayState.REPLAY ||
                gameManager.gameplayState == GameManager.GameplayState.SPEEDRUN_DONE)
                ) {
                lastShootTime = Time.time + delay; 
            }
            //When its time shoot out a dart
            if (Time.time - lastShootTime > timeBetweenShoots)
            {
                lastShootTime = Time.time;
                gunAnimation.Play("Shoot");
                Vector3 pos = transform.position + transform.forward * .7f;
                GameObject dartGO = Instantiate(dartObject, pos, Quaternion.identity);
                dartGO.transform.parent = Game.transientLevelContainer.transform;

                Dart dart = dartGO.GetComponent<Dart>();
                float speed = 15f;
                dart.velocity = transform.forward * speed;

                AudioManager.playRandom3DSound(dartGunFireballAS, AudioManager.sounds3D.dartFireball);
                AudioManager.play3DSound(dartGunSpikesAS, AudioManager.sounds3D.dartGunSpikes, true);

            }
        } else {
            //dont allow initial shooting on activate
            lastShootTime = Time.time + delay;
        }
	}
	public void setActive(bool activateState) {
		if(triggersRequired == -1 || ++this.triggersFired >= triggersRequired)
			active = activateState;

		if (active && this.GetComponent<MetalSign> ()) {
			MetalSign.playHandAnimation ();
		}
    }
	public void toggle() {
		setActive (!active);
	}
    public void RestartLevelCallback() {
        if(!inited)
            return;
        //restart timer to delay initial shoot
        lastShootTime = Time.time + delay;
        active = startActiveValue;
        triggersFired = 0;
    }
}
public static class DebugHud {
	public const bool debugAudioVisualEditorActive = false;
	public const bool disableMovementEasterEggs = false;
	public const bool debugDisableCameraEffects = false;
	public const bool debugFeedbackActive = false;
	public const bool debugDisableMetalSign = false;
	public const bool debugDrawLines = false;
	public const bool disableRegularHud = false;
	public const bool showShootingDebug = false;
	public const bool debugLightningMode = false;
	public const float modifiedTimescale = 1;
	public const float frozenTime = 0;
	public const bool flyMode = false;

	public static bool decalsDisabled = false;
    public static int forceWidth = -1;
    public static int forceHeight = -1;
    public static int forceWindowMode = -1;


    private static System.Text.StringBuilder sharedTextBuilder = new System.Text.StringBuilder(1024);
    private static System.Text.StringBuilder sharedLookupBuilder = new System.Text.StringBuilder(64);

    private static Dictionary<string, string> optionalConfig;
    private static bool optionalConfigChecked = false;
    public static Dictionary<string, string> parseYaml(string text, string debugLocation = "") {
        var dict = new Dictionary<string, string>();
        sharedTextBuilder.Length = 0;
        sharedLookupBuilder.Length = 0;

        bool lookupMode = true;
        bool textMode = false;

        bool escaping = false;

        int lineNumber = 1;

        for(int i = 0; i < text.Length; i++) {
            char c = text[i];
            if(lookupMode) {
                if(c==' ' || c=='\r' || c=='\t') {
                    continue;
                }
                else if(c=='\n') {
                    if(sharedLookupBuilder.Length!=0) {
                        Debug.LogError("New line not expected at line " + lineNumber+" in file "+debugLocation+".yaml");
                        return null;
                    }
                }
                else if(c==':') {
                    lookupMode = false;
                    continue;
                }
                else {
                    sharedLookupBuilder.Append(c);
                }
            }
            else {
                if(textMode) {
                    if(escaping) {
                        if(c == 'n') {
                            sharedTextBuilder.Append('\n');
                        }
                        else {
                            sharedTextBuilder.Append(c);
                        }
                        escaping = false;
                    }
                    else if(c=='\\') {
                        escaping = true;
                    }
                    else if(c=='"') {
                        dict[sharedLookupBuilder.ToString()] = sharedTextBuilder.ToString();
                        sharedLookupBuilder.Length = 0;
                        sharedTextBuilder.Length = 0;
                        textMode = false;
                        if(escaping) {
                            Debug.LogError("Didn't expect to end string with escaping activated! At line " + lineNumber + " in file " + debugLocation + ".yaml");
                            return null;
                        }
                    }
                    else {
                        if(c=='\n') {
                            Debug.LogError("New line not expected at line " + lineNumber + " in file " + debugLocation + ".yaml");
                            return null;
                        }
                        sharedTextBuilder.Append(c);
                    }
                }
                else {
                    if(c=='"') {
                        textMode = true;
                    }
                    else if(c=='\n') {
                        lookupMode = true;
                    }
                }
            }
            if(c=='\n') {
                lineNumber++;
            }
        }

        return dict;
    }

    static int parseConfigInt(Dictionary<string, string> config, string name, int defaultValue = -1) {
        int value = defaultValue;
        if(optionalConfig.ContainsKey(name)) {
            if(int.TryParse(optionalConfig[name], out value)) {
                Debug.Log("Setting '" + name + "' to: " + value);
            }
        }
        return value;
    }

    static bool parseConfigBool(Dictionary<string, string> config, string name, bool defaultValue = false) {
        bool value = defaultValue;
        if(optionalConfig.ContainsKey(name)) {
            if(bool.TryParse(optionalConfig[name], out value)) {
                Debug.Log("Setting '" + name + "' to: " + value);
            }
        }
        return value;
    }

    

    static bool getDLCShouldShow(DLC dlc) {
        return false;
    }
    static void setDLCShouldShow(DLC dlc, bool shouldShow) {

    }

    public static void init() {
        if(!optionalConfigChecked) {
            optionalConfigChecked = true;

            string configFilePath = System.IO.Path.Combine(Application.persistentDataPath, "Config.yaml");
            if(System.IO.File.Exists(configFilePath)) {
                optionalConfig = parseYaml(System.IO.File.ReadAllText(configFilePath), configFilePath);
                if(optionalConfig!=null) {
                    Debug.Log("Reading config file");
                    decalsDisabled = parseConfigBool(optionalConfig, "decalsDisabled", false);
                    if(parseConfigBool(optionalConfig, "autoUnlockSave", false)) {
                        foreach(var levelData in Accounts.current.levels) {
                            levelData.score = 100;
                            if(Accounts.current.levels.IndexOf(levelData) != 90) {
                                if(levelData.skullWonTier == -1) {
                                    levelData.skullWonTier = 1;
                                    levelData.finished = true;
                                }
                            }
                        }
                        Accounts.flushGameData();
                    }
                    int tmpTFR = parseConfigInt(optionalConfig, "targetFrameRate", -1);
                    if(tmpTFR != -1) {
                        Application.targetFrameRate = tmpTFR;
                    }
                    int fw = parseConfigInt(optionalConfig, "forceWidth", -1);
                    if(fw != -1) {
                        forceWidth = fw;
                    }
                    int fh = parseConfigInt(optionalConfig, "forceHeight", -1);
                    if(fh != -1) {
                        forceHeight = fh;
                    }
                    int fwm = parseConfigInt(optionalConfig, "forceWindowMode", -1);
                    if(fwm != -1) {
                        forceWindowMode = fwm;
                    }
                    if(optionalConfig.ContainsKey("dailyServer")) {
                        DailyLevel.seumDailyLevelServer = optionalConfig["dailyServer"];
                    }
                }
            }
            else {
                Debug.Log("No optional config found at: " + configFilePath);
            }
        }
    }
    public static void performUpdate() {
    }
    public static bool isCapturingMouse() {
        return false;
    }
    public static void draw(MonoBehaviour referenceForWebRequests) {
    }
    public static void performPostRender() {
    }
}
public class DEBUGPlatformSpawner : MonoBehaviour {
    public GameObject SpawningPlatformPrefab;
    float spawnTime;
    GameObject platform;
    // Use this for initialization
    void Start () {
        this.spawnTime = Time.time;

        this.SpawningPlatformPrefab.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		if(Time.time - spawnTime > 2f)
        {
            spawnTime = Time.time;
            if (platform)
                DestroyImmediate(platform);

            platform = Instantiate(SpawningPlatformPrefab, SpawningPlatformPrefab.transform.position, SpawningPlatformPrefab.transform.rotation);
            platform.SetActive(true);
        }
	}
}
public class DecalTarget : MonoBehaviour {
	public UInt32 collectionAlgorithmMarker;
}
public class DelayedAudioSourceDestroy : MonoBehaviour {
	AudioSource audioSource;
    bool inited = false;
	// Use this for initialization
	void Start () {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        audioSource = this.gameObject.GetComponent<AudioSource>();

        inited = true;
    }
    private void OnDestroy() {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }
    // Update is called once per frame
    void Update () {
		if (!audioSource.isPlaying)
			Destroy (this.gameObject);
	}
    public void RestartLevelCallback() {
        if(!inited)
            return;
        Destroy(this.gameObject);
    }
}
//allows you to specify a lifetime before destroying, the lifetime countdown begins when the object is created and enabled
public class DelayedDestroy : MonoBehaviour {
	public float lifetime = 1f;
	//only really works if lifetime is a second or less
	public float fadeOut = 0f;
	float startTime;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (fadeOut != 0f) {
			float timeDif = Time.time - startTime;
			float fadeValue = Mathf.Clamp01 ((lifetime - timeDif) / fadeOut);
			this.gameObject.GetComponent<MeshRenderer> ().material.SetColor ("_Color", new Color (1, 1, 1, fadeValue));
		}
		if (Time.time - startTime > lifetime) {
			Destroy (this.gameObject);
		}
	}
}
public class EdgeProximity : MonoBehaviour {
	public Vector3[] edges;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
