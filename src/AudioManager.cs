/*
 * Central audio service: one persistent component, reached through the static instance, plays 2D
 * one-shots and loops on its own object, 3D sounds on caller-owned sources or on new objects at a
 * position, and a two-source crossfading music playlist. Per-category volumes come from game
 * settings. Each LateUpdate combines them with mute flags, temporary dim curves and options-menu
 * overrides, then writes them to exposed mixer parameters in decibels. Update advances the
 * playlist, drives crossfades and dim timers, and destroys finished 2D sources. Every static
 * helper dereferences instance, so Awake must have run before any of them is called.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Reflection;

public class AudioManager : MonoBehaviour
{
    #region Static Variables
    /// <summary>
    /// Set in Awake. Each static property and helper below goes through it, so calls made before
    /// Awake throw a NullReferenceException. A second AudioManager would replace it during its own
    /// Awake.
    /// </summary>
    public static AudioManager instance;

    /// <summary>
    /// Static wrappers over the inspector-assigned fields, so callers can write
    /// AudioManager.musicTracks without touching instance. The same pattern follows for each group
    /// below.
    /// </summary>
    public static Sound[] musicTracks
    {
        get
        {
            return instance._musicTracks;
        }
    }
    public static Sound[] musicDLC1Tracks
    {
        get
        {
            return instance._musicDLC1Tracks;
        }
    }
    public static Sound[] musicDLC2Tracks
    {
        get
        {
            return instance._musicDLC2Tracks;
        }
    }
    public static Sound[] dailyLevelTracks
    {
        get
        {
            return instance._dailyLevelTracks;
        }
    }
    public static Sound menuTrack
    {
        get
        {
            return instance._menuTrack;
        }
    }

    public static Sounds2D sounds2D
    {
        get
        {
            return instance._sounds2D;
        }
    }
    public static Sounds3D sounds3D
    {
        get
        {
            return instance._sounds3D;
        }
    }
    public static SoundsUI soundsUI
    {
        get
        {
            return instance._soundsUI;
        }
    }
    public static SoundsTest soundsTest
    {
        get
        {
            return instance._soundsTest;
        }
    }
    #endregion

    #region Private Variables
    /// <summary>
    /// Position in selectedMusicTracks of the track now playing or fading in. Update wraps it to 0
    /// after the last entry.
    /// </summary>
    private int musicTrackIndex;

    /// <summary>
    /// Playlist built by playGameSoundtrack from a prefix of musicTracks plus any daily or DLC
    /// tracks. Update walks it in order.
    /// </summary>
    private List<Sound> selectedMusicTracks;
    /// <summary>
    /// PLAYING: only activeMusicSource carries music. IN_TRANSITION: Update is fading the active
    /// source out and the next one in. STOPPED: no music is playing.
    /// </summary>
    private enum MusicState
    {
        PLAYING = 0,
        IN_TRANSITION = 1,
        STOPPED = 2
    };

    /// <summary>
    /// The two sources swap roles when a crossfade finishes, so once it ends the current track is
    /// found on activeMusicSource.
    /// </summary>
    private AudioSource activeMusicSource;
    private AudioSource nextMusicSource;
    /// <summary>
    /// Crossfade progress as a fraction. Each frame adds unscaled delta time divided by
    /// crossfadeTime, so a zero time scale does not stall the fade.
    /// </summary>
    private float timeInTransition;
    private float crossfadeTime;

    /// <summary>
    /// Multiplier sampled from defaultVolumeDimCurve while a dim runs, and 1 otherwise. DimTime is
    /// the dim's length in seconds and DimTimer the seconds elapsed; the sounds fields below work
    /// the same way.
    /// </summary>
    private float musicDimVolume;
    private bool musicDimmed;
    private float musicVolumeDimTime;
    private float musicVolumeDimTimer;

    private float soundsDimVolume;
    private bool soundsDimmed;
    private float soundsVolumeDimTime;
    private float soundsVolumeDimTimer;

    /// <summary>
    /// Linear levels loaded from GameSettings. The calculate helpers multiply them together, so
    /// master scales every category, and any set mute flag forces its category to 0.
    /// </summary>
    public static float masterVolume;
    public static bool muteMaster;
    /// <summary>
    /// The adjusting flags are only read here, in LateUpdate, where they isolate the category whose
    /// slider is being tuned.
    /// </summary>
    public static bool adjustingMaster;

    public static float musicVolume;
    public static bool muteMusic;
    public static bool adjustingMusic;

    public static float soundsVolume;
    public static bool muteSounds;
    /// <summary>
    /// Kept apart from muteSounds for the UI mixer group, though Awake and Update both copy the
    /// same setting into each.
    /// </summary>
    public static bool muteSoundsUI;
    public static bool adjustingSounds;

    public static float voicesVolume;
    public static bool muteVoices;
    public static bool adjustingVoices;

    /// <summary>
    /// When set, and master is not being adjusted, LateUpdate caps music, sounds and voices at
    /// optionsDimVolume.
    /// </summary>
    public static bool optionsDimAll;

    /// <summary>
    /// 2D sources created on this object by the 2D play helpers. Update destroys any that have
    /// stopped, so a non-looping one lives only until its clip ends.
    /// </summary>
    private List<AudioSource> audioSources;
    #endregion

    #region Public Variables / Properties
    /// <summary>
    /// Bounds for randomizeSoundPitch.
    /// </summary>
    public float lowPitchRange = 0.95f;
    public float highPitchRange = 1.05f;

    /// <summary>
    /// Fractions of a Sound's volume used by randomizeSoundVolume. A value of 0.1 gives a band from
    /// 10% below to 10% above.
    /// </summary>
    public float lowVolumeVariabilityPercentage = 0.1f;
    public float highVolumeVariabilityPercentage = 0.1f;

    /// <summary>
    /// True while the looping ghostly ambience runs. It guards against starting the ambience twice
    /// and lowers music to 90% in calculateMusicVolume.
    /// </summary>
    private bool isPlayingGhostlyAmbientSound = false;

    /// <summary>
    /// Max distance given to every created source, which uses linear rolloff. A 3D source is silent
    /// beyond it.
    /// </summary>
    public float defaultSoundMaxDistance = 5f;
    /// <summary>
    /// Used twice in Update. A non-looping track starts fading into the next one when fewer than
    /// this many seconds remain, and that fade lasts the same time.
    /// </summary>
    public float defaultCrossfadeTime = 5f;
    /// <summary>
    /// Ceiling applied to music, sounds and voices while optionsDimAll is on.
    /// </summary>
    public float optionsDimVolume = 0.2f;

    private MusicState musicState;

    /// <summary>
    /// LateUpdate writes decibels to its exposed parameters MusicVolume, SoundsVolume, UIVolume,
    /// VoicesVolume and VolumeAdjustmentVolume, so those names must exist on the mixer asset.
    /// </summary>
    public AudioMixer masterMixer;
    /// <summary>
    /// One shared shape for the music and sounds dims, sampled at elapsed/duration. Its last
    /// keyframe time marks the end of a dim, so a curve whose last key sits at 1 spans exactly the
    /// requested duration.
    /// </summary>
    public AnimationCurve defaultVolumeDimCurve;

    /// <summary>
    /// Base soundtrack list. playGameSoundtrack copies a prefix of it by index, so it needs at
    /// least as many entries as the count that method picks.
    /// </summary>
    public Sound[] _musicTracks;
    public Sound[] _dailyLevelTracks;
    public Sound[] _musicDLC1Tracks;
    public Sound[] _musicDLC2Tracks;
    public Sound _menuTrack;

    public Sounds2D _sounds2D = new Sounds2D();
    public Sounds3D _sounds3D = new Sounds3D();
    public SoundsUI _soundsUI = new SoundsUI();
    public SoundsTest _soundsTest = new SoundsTest();

    /// <summary>
    /// One playable entry: a clip, the mixer group it routes to, and a base volume. Random
    /// variation scales around that volume, and crossfades treat it as the track's full level.
    /// </summary>
    [System.Serializable]
    public class Sound
    {
        public AudioClip clip;
        public AudioMixerGroup mixerGroup;
        public float volume = 1f;
    }

    /// <summary>
    /// Serializable so the inspector can fill these groups. get2DSoundsByName looks up the public
    /// fields by name, so renaming a field changes which names resolve.
    /// </summary>
    [System.Serializable]
    public class Sounds2D
    {
        public Sound walk;

        public Sound[] landFoot;
        public Sound[] landGrunt;
        public Sound[] jumpGrunt;
        public Sound[] deathGrunt;
        public Sound[] yarrDeathGrunt;
        public Sound[] fireball;
        public Sound[] teleportProjectile;
        public Sound[] noGravity;

        public Sound teleport;
        public Sound powerup;
        public Sound skullWon;
        public Sound portalEnter;
        public Sound canOpen;
        public Sound split;
        public Sound rewind;
        public Sound start;
        public Sound ghostlyAmbient;
        public Sound[] bloodSplash;
        public Sound bounce;
        public Sound wind;
        public Sound[] moveFloors;
        public Sound taskCompleted;
        public Sound[] secondTick;
        public Sound skullWonWeaker;
        public Sound[] footstep;
        public Sound[] footstepsLoud;
        public Sound uberSkullCrack;
        public Sound[] roarStart;
        public Sound shadowWorld;
        public Sound rocketLaunch;
        public Sound[] doubleJump;
        public Sound rain;
        public Sound megaJumpLoop;
        public Sound[] megaGravityLand;
    }

    /// <summary>
    /// Entries meant for positioned sources. get3DSoundsByName resolves them by field name, like
    /// the 2D group.
    /// </summary>
    [System.Serializable]
    public class Sounds3D
    {
        public Sound ignite;
        public Sound bonefire;
        public Sound portalAmbience;
        public Sound[] axeWhoosh;
        public Sound[] mineExplosion;
        public Sound dart;
        public Sound dartGunSpikes;
        public Sound bounce;
        public Sound[] saw;
        public Sound[] spikes;
        public Sound spawnPlatform;
        public Sound destroyPlatform;
        public Sound platformMove;
        public Sound chainsBreak;
        public Sound minePulse;
        public Sound[] dartFireball;
        public Sound portalAmbienceLoud;
        public Sound platformMoveStart;
        public Sound bridgeFall;
        public Sound rocketSpeedUp;
        public Sound rocketTrail;
        public Sound[] rocketExplosion;
        public Sound fenceOpen;
        public Sound fenceOpenLong;
        public Sound fenceOpenWeak;
    }

    /// <summary>
    /// Nothing here routes these specially; each entry's loudness follows the mixer group it names.
    /// </summary>
    [System.Serializable]
    public class SoundsUI
    {
        public Sound[] buttonClicks;
        public Sound buttonHover;
        public Sound changeLevelAnimation;
        public Sound timeOutAxe;
    }

    /// <summary>
    /// LateUpdate feeds the VolumeAdjustmentVolume parameter with the sounds or voices level while
    /// one of those is being adjusted, and with 0 otherwise.
    /// </summary>
    [System.Serializable]
    public class SoundsTest
    {
        public Sound soundVolumeAdjustment;
        public Sound voicesVolumeAdjustment;
    }
    #endregion

    #region Unity Lifecycle
    /// <summary>
    /// Keeps the object across scene loads. Both music sources are built as plain 2D, non-looping
    /// sources, and then volumes and mutes are read from GameSettings.settings, which must be
    /// readable at this point.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
        instance = this;

        activeMusicSource = gameObject.AddComponent<AudioSource>();
        activeMusicSource.playOnAwake = false;
        activeMusicSource.loop = false;
        activeMusicSource.volume = 1f;
        activeMusicSource.pitch = 1f;
        activeMusicSource.spatialBlend = 0f;

        nextMusicSource = gameObject.AddComponent<AudioSource>();
        nextMusicSource.playOnAwake = false;
        nextMusicSource.loop = false;
        nextMusicSource.volume = 1f;
        nextMusicSource.pitch = 1f;
        nextMusicSource.spatialBlend = 0f;

        musicDimmed = false;
        soundsDimmed = false;
        musicDimVolume = 1f;
        soundsDimVolume = 1f;

        masterVolume = GameSettings.settings.masterVolume;

        musicVolume = GameSettings.settings.musicVolume;

        soundsVolume = GameSettings.settings.soundsVolume;

        voicesVolume = GameSettings.settings.voicesVolume;

        muteMaster = GameSettings.settings.muteMaster;
        muteMusic = GameSettings.settings.muteMusic;
        muteSounds = muteSoundsUI = GameSettings.settings.muteSounds;
        muteVoices = GameSettings.settings.muteVoices;

        adjustingMaster = false;
        adjustingMusic = false;
        adjustingSounds = false;
        adjustingVoices = false;

        optionsDimAll = false;

        // Music starts STOPPED, so the first playGameSoundtrack or playMenuSoundtrack call plays
        // at once instead of crossfading.
        musicState = MusicState.STOPPED;
        audioSources = new List<AudioSource>();
        selectedMusicTracks = new List<Sound>();

        isPlayingGhostlyAmbientSound = false;
    }

    void Start()
    {
    }

    void Update()
    {
        // Mutes are re-read every frame, so a settings change takes effect without notifying this
        // class. The volume levels are not re-read here.
        muteSounds = muteSoundsUI = GameSettings.settings.muteSounds;
        muteVoices = GameSettings.settings.muteVoices;

        // Auto-advance. With a 5 s defaultCrossfadeTime and a 180 s track, the next playlist entry
        // starts fading in at 175 s. transitionToNewSoundtrack switches the state to
        // IN_TRANSITION, so this fires once per track. Looping music, such as the menu track,
        // never advances.
        if (musicState == MusicState.PLAYING && !activeMusicSource.loop && activeMusicSource.clip.length - activeMusicSource.time < defaultCrossfadeTime)
        {
            // Wraps after the last entry, so the playlist repeats in the same order.
            musicTrackIndex++;
            if (musicTrackIndex >= selectedMusicTracks.Count)
            {
                musicTrackIndex = 0;
            }

            transitionToNewSoundtrack(selectedMusicTracks[musicTrackIndex], defaultCrossfadeTime);
        }

        if (musicState == MusicState.IN_TRANSITION)
        {
            timeInTransition += Time.unscaledDeltaTime / crossfadeTime;
            
            // Both ends use each clip's configured volume from maxVolumeForClip, not the source's
            // current volume. If a fade is restarted, the outgoing track jumps back to its full
            // level.
            float oldMaxVolume = maxVolumeForClip(activeMusicSource.clip);
            activeMusicSource.volume = Mathf.Lerp(oldMaxVolume, 0f, timeInTransition);

            float newMaxVolume = maxVolumeForClip(nextMusicSource.clip);
            nextMusicSource.volume = Mathf.Lerp(0f, newMaxVolume, timeInTransition);

            // The swap happens at 85% progress. With crossfadeTime 5, the outgoing level drops
            // below 15% of its maximum after 4.25 s. The incoming track then snaps from 85% to its
            // full volume and the old source is stopped.
            if (activeMusicSource.volume < 0.15f * oldMaxVolume)
            { 
                // After the swap the playing track sits in activeMusicSource, which auto-advance
                // and the isPlaying checks read.
                AudioSource temp = activeMusicSource;
                activeMusicSource = nextMusicSource;
                nextMusicSource = temp;

                nextMusicSource.Stop();
                nextMusicSource.volume = 0f;

                activeMusicSource.volume = maxVolumeForClip(activeMusicSource.clip);

                musicState = MusicState.PLAYING;
            }
        }

        if (musicDimmed)
        {
            // Unscaled time keeps dims running while the game is paused. Example: with a 2 s
            // duration and a curve ending at key time 1, the curve is sampled at 0.5 after 1 s,
            // and after just over 2 s the dim ends and the multiplier resets to 1.
            musicVolumeDimTimer += Time.unscaledDeltaTime;
            float time = musicVolumeDimTimer / musicVolumeDimTime;

            musicDimVolume = defaultVolumeDimCurve.Evaluate(time);

            Keyframe lastKeyframe = defaultVolumeDimCurve[defaultVolumeDimCurve.length - 1];
            if (time > lastKeyframe.time)
            {
                musicDimmed = false;
                musicDimVolume = 1f;
            }
        }

        if (soundsDimmed)
        {
            // Same timing as the music dim but with its own timer, so the two run independently.
            soundsVolumeDimTimer += Time.unscaledDeltaTime;
            float time = soundsVolumeDimTimer / soundsVolumeDimTime;

            soundsDimVolume = defaultVolumeDimCurve.Evaluate(time);

            Keyframe lastKeyframe = defaultVolumeDimCurve[defaultVolumeDimCurve.length - 1];
            if (time > lastKeyframe.time)
            {
                soundsDimmed = false;
                soundsDimVolume = 1f;
            }
        }

        // Iterates backward so RemoveAt does not shift entries not yet visited. Destroy removes
        // only the AudioSource component, not this object. A looping source stays until it is
        // stopped or its loop flag is cleared.
        for (int i = audioSources.Count - 1; i >= 0; i--)
        {
            if (!audioSources[i].isPlaying)
            {
                Destroy(audioSources[i]);
                audioSources.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// LateUpdate runs after all Update calls, so volumes reflect mutes, dims and flags changed
    /// earlier in the frame. Each category's level comes from its calculate helper, may be
    /// overridden below, and is then sent to the mixer.
    /// </summary>
    void LateUpdate()
    {
        float desiredMusicVolume = calculateMusicVolume();
        float desiredSoundsVolume = calculateSoundsVolume();
        float desiredSoundsUIVolume = calculateSoundsUIVolume();
        float desiredVoicesVolume = calculateVoicesVolume();
        // The preview group stays silent unless sounds or voices are being adjusted.
        float desiredTestSoundsVolume = 0f;

        // Only the first true flag applies, in this order. Adjusting music leaves music audible
        // and silences everything else. Adjusting sounds or voices moves that category's level to
        // the preview group and silences the rest, so only the test sound is heard.
        if (adjustingMusic)
        {
            float mutedVolume = 0f;
            desiredVoicesVolume = mutedVolume;
            desiredSoundsUIVolume = mutedVolume;
            desiredSoundsVolume = mutedVolume;
        }
        else if (adjustingSounds)
        {
            desiredTestSoundsVolume = desiredSoundsVolume;

            float mutedVolume = 0f;
            desiredVoicesVolume = mutedVolume;
            desiredSoundsUIVolume = mutedVolume;
            desiredSoundsVolume = mutedVolume;
            desiredMusicVolume = mutedVolume;
        }
        else if (adjustingVoices)
        {
            desiredTestSoundsVolume = desiredVoicesVolume;

            float mutedVolume = 0f;
            desiredVoicesVolume = mutedVolume;
            desiredSoundsUIVolume = mutedVolume;
            desiredSoundsVolume = mutedVolume;
            desiredMusicVolume = mutedVolume;
        }
        else if (!adjustingMaster && optionsDimAll)
        {
            // Mathf.Min only lowers levels. With optionsDimVolume 0.2, a music level of 0.5
            // becomes 0.2 and a level of 0.1 stays 0.1. UI sounds are not capped.
            desiredMusicVolume = Mathf.Min(optionsDimVolume, desiredMusicVolume);
            desiredSoundsVolume = Mathf.Min(optionsDimVolume, desiredSoundsVolume);
            desiredVoicesVolume = Mathf.Min(optionsDimVolume, desiredVoicesVolume);
        }

        // Each level passes through linearToDecibel on its way to the mixer.
        setGroupVolume("MusicVolume", desiredMusicVolume);
        setGroupVolume("SoundsVolume", desiredSoundsVolume);
        setGroupVolume("UIVolume", desiredSoundsUIVolume);
        setGroupVolume("VoicesVolume", desiredVoicesVolume);
        setGroupVolume("VolumeAdjustmentVolume", desiredTestSoundsVolume);
    }
    #endregion

    #region Private Static Helper Functions
    /// <summary>
    /// Mixer parameters take decibels. 20·log10 maps 1 to 0 dB and 0.5 to about -6.02 dB. Log10 of
    /// 0 would give negative infinity, so 0 is mapped to -144 dB instead.
    /// </summary>
    private static float linearToDecibel(float linear)
    {
        if (linear == 0)
        {    
            return -144.0f;
        }

        return 20.0f * Mathf.Log10(linear);
    }

    /// <summary>
    /// Inverse of linearToDecibel: -6.02 dB gives about 0.5, and -144 dB gives a tiny positive
    /// value rather than exactly 0.
    /// </summary>
    private static float decibelToLinear(float dB)
    {
        return Mathf.Pow(10.0f, dB / 20.0f);
    }

    /// <summary>
    /// Reads an exposed mixer parameter in decibels and returns it as a linear level.
    /// </summary>
    private static float getGroupVolume(string group)
    {
        float volume;
        instance.masterMixer.GetFloat(group, out volume);

        return decibelToLinear(volume);
    }

    private static void setGroupVolume(string group, float volume)
    {
        instance.masterMixer.SetFloat(group, linearToDecibel(volume));
    }

    /// <summary>
    /// A mute on master or on music zeroes the product. Example: master 0.8, music 0.5, no dim,
    /// ghostly ambience playing gives 1 × 0.9 × 0.8 × 0.5 × 1 = 0.36.
    /// </summary>
    private static float calculateMusicVolume()
    {
        float mutedVolume = muteMaster || muteMusic ? 0f : 1f;
        float ghostlyAmbientSoundVolumeMultiplier = instance.isPlayingGhostlyAmbientSound ? 0.9f : 1f;
        return mutedVolume * ghostlyAmbientSoundVolumeMultiplier * masterVolume * musicVolume * instance.musicDimVolume;
    }

    private static float calculateSoundsVolume()
    {
        // World sounds share soundsVolume and soundsDimVolume with UI sounds; only the mute flag
        // differs.
        return (muteMaster || muteSounds ? 0f : 1f) * masterVolume * soundsVolume * instance.soundsDimVolume;
    }

    private static float calculateSoundsUIVolume()
    {
        return (muteMaster || muteSoundsUI ? 0f : 1f) * masterVolume * soundsVolume * instance.soundsDimVolume;
    }

    private static float calculateVoicesVolume()
    {
        // Voices have no dim multiplier, so neither temporary dim changes them.
        return (muteMaster || muteVoices ? 0f : 1f) * masterVolume * voicesVolume;
    }

    /// <summary>
    /// Looks up the configured full volume for a clip by reference. It checks the menu track, then
    /// the daily, base, first DLC and second DLC lists, and the first match wins. An unknown clip
    /// logs an error and falls back to 1.
    /// </summary>
    private static float maxVolumeForClip(AudioClip clip)
    {
        if(menuTrack.clip == clip)
        {
            return menuTrack.volume;
        }

        // Returns -1 to mark no match within one list.
        System.Func<Sound[], float> getMaxVolumeForClips = (sounds) =>
        {
            for(int c = 0; c < sounds.Length; ++c)
            {
                if(sounds[c].clip == clip)
                {
                    return sounds[c].volume;
                }
            }

            return -1f;
        };

        float volume = getMaxVolumeForClips(dailyLevelTracks);
        if (volume != -1f)
        {
            return volume;
        }

        volume = getMaxVolumeForClips(musicTracks);
        if (volume != -1f)
        {
            return volume;
        }

        volume = getMaxVolumeForClips(musicDLC1Tracks);
        if (volume != -1f)
        {
            return volume;
        }

        volume = getMaxVolumeForClips(musicDLC2Tracks);
        if (volume != -1f)
        {
            return volume;
        }

        Debug.LogError("Can't find max volume for clip with name " + clip.name + ". Return 1.");

        return 1f;
    }
    #endregion

    #region Public Static Helper Functions
    /// <summary>
    /// The overloads differ only in which of loop, maxDistance and minDistance they set on top of
    /// createDefaultSource. spatialBlend 1 makes the source fully positional.
    /// </summary>
    public static AudioSource create3DSource(GameObject gameObject)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 1f;

        return audioSource;
    }

    public static AudioSource create3DSource(GameObject gameObject, bool loop)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;

        return audioSource;
    }

    public static AudioSource create3DSource(GameObject gameObject, bool loop, float maxDistance)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;
        audioSource.maxDistance = maxDistance;

        return audioSource;
    }

    public static AudioSource create3DSource(GameObject gameObject, bool loop, float maxDistance, float minDistance)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 1f;
        audioSource.loop = loop;
        audioSource.maxDistance = maxDistance;
        audioSource.minDistance = minDistance;

        return audioSource;
    }

    /// <summary>
    /// spatialBlend 0 ignores position, so these sources sound the same wherever their object is.
    /// </summary>
    public static AudioSource create2DSource(GameObject gameObject)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 0f;

        return audioSource;
    }

    public static AudioSource create2DSource(GameObject gameObject, bool loop)
    {
        AudioSource audioSource = createDefaultSource(gameObject);
        audioSource.spatialBlend = 0f;
        audioSource.loop = loop;

        return audioSource;
    }

    /// <summary>
    /// Adds a fresh component on each call, so one object can hold many sources at once, each
    /// starting non-looping at volume and pitch 1.
    /// </summary>
    private static AudioSource createDefaultSource(GameObject gameObject)
    {
        AudioSource audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.loop = false;

        audioSource.volume = 1f;
        audioSource.pitch = 1f;
        audioSource.rolloffMode = AudioRolloffMode.Linear;
        audioSource.maxDistance = instance.defaultSoundMaxDistance;

        return audioSource;
    }

    // 2D
    // 2D sounds are kept on Game object and are separate components
    public static void playClean2DSound(Sound sound, bool loop = false, bool startWithZeroVolume = false)
    {
        // Clean means exact: no random pitch or volume. startWithZeroVolume lets fadeIn2DSound
        // ramp the source up from silence. The source joins audioSources, so Update destroys it
        // once it stops playing.
        AudioSource audioSource = create2DSource(instance.gameObject, loop);
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.clip = sound.clip;

        if (startWithZeroVolume)
        {
            audioSource.volume = 0f;
        }
        else
        {
            audioSource.volume = sound.volume;
        }

        audioSource.Play();
        instance.audioSources.Add(audioSource);
    }

    public static void play2DSound(Sound sound, bool loop = false, float forcePitch = 1f)
    {
        // Pitch is randomized only when forcePitch is exactly 1, the default; any other value is
        // used as given, so a pitch of exactly 1 cannot be forced here. Volume is always
        // randomized around sound.volume.
        AudioSource audioSource = create2DSource(instance.gameObject, loop);
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.clip = sound.clip;

        if (forcePitch != 1f)
        {
            audioSource.pitch = forcePitch;
        }
        else
        {
            randomizeSoundPitch(audioSource);
        }

        randomizeSoundVolume(audioSource, sound);

        audioSource.Play();
        instance.audioSources.Add(audioSource);
    }

    public static bool isPlaying2DSound(Sound sound)
    {
        // Matches by clip name, not by Sound reference, so any tracked 2D source playing a clip
        // with the same name counts. Finished sources that Update has not yet removed fail the
        // isPlaying check.
        foreach (AudioSource audioSource in instance.audioSources)
        {
            if (audioSource.isPlaying && audioSource.clip.name == sound.clip.name)
            {
                return true;
            }
        }

        return false;
    }

    public static Sound playCleanRandom2DSound(Sound[] sounds, bool loop = false)
    {
        // Random.Range with int bounds excludes the maximum, so every index from 0 to Length - 1
        // can be chosen; an empty array throws when indexed. The chosen Sound is returned so the
        // caller can later stop or query it.
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        playClean2DSound(sound, loop);

        return sound;
    }

    public static Sound playRandom2DSound(Sound[] sounds, bool loop = false, float pitch = 1f)
    {
        // Same pick as playCleanRandom2DSound, but played with pitch and volume variation.
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        play2DSound(sound, loop, pitch);

        return sound;
    }

    public static bool isPlayingOneOf2DSounds(Sound[] sounds)
    {
        foreach (Sound sound in sounds)
        {
            if (isPlaying2DSound(sound))
            {
                return true;
            }
        }

        return false;
    }

    public static void stop2DSound(Sound sound)
    {
        // Removes every tracked source with this clip name in one pass, whether or not it is
        // playing or looping.
        for (int i = instance.audioSources.Count - 1; i >= 0; i--)
        {
            if (instance.audioSources[i].clip.name == sound.clip.name)
            {
                Destroy(instance.audioSources[i]);
                instance.audioSources.RemoveAt(i);
            }
        }
    }

    public static void fadeIn2DSound(Sound sound, bool loop = false)
    {
        // Each call advances the fade by one frame: every matching source's volume moves toward
        // sound.volume at 3 per second of unscaled time, so going from 0 to 0.6 takes 0.2 s of
        // calls. When no matching source exists, a new looping source is started instead, and
        // later calls ramp it.
        bool new2DSoundWasPlayed = false;

        for (int i = instance.audioSources.Count - 1; i >= 0; i--)
        {
            if (instance.audioSources[i].clip.name == sound.clip.name)
            {
                float change = 3f * Time.unscaledDeltaTime;
                instance.audioSources[i].volume = Mathf.MoveTowards(instance.audioSources[i].volume, sound.volume, change);

                new2DSoundWasPlayed = true;
            }
        }

        if(!new2DSoundWasPlayed)
        {
            playClean2DSound(sound, true, loop);
        }
    }

    public static void fadeOut2DSound(Sound sound)
    {
        for (int i = instance.audioSources.Count - 1; i >= 0; i--)
        {
            if (instance.audioSources[i].clip.name == sound.clip.name)
            {
                // Same rate as fadeIn2DSound. MoveTowards lands exactly on 0, so the source is
                // destroyed on the call where it reaches silence; from 0.6 that takes 0.2 s.
                float change = 3f * Time.unscaledDeltaTime;
                instance.audioSources[i].volume = Mathf.MoveTowards(instance.audioSources[i].volume, 0f, change);

                if (instance.audioSources[i].volume == 0f)
                {
                    Destroy(instance.audioSources[i]);
                    instance.audioSources.RemoveAt(i);
                }
            }
        }
    }

    public static void stopLooping2DSound(Sound sound)
    {
        // Clears only the loop flag, so the current pass plays to its end and Update then destroys
        // the stopped source.
        for (int i = instance.audioSources.Count - 1; i >= 0; i--)
        {
            if (instance.audioSources[i].clip.name == sound.clip.name)
            {
                instance.audioSources[i].loop = false;
            }
        }
    }

    // 3D
    // 3D sounds are on game objects containing the audio source at the position of owning game object
    public static void play3DSound(AudioSource audioSource, Sound sound, bool randomizePitch = true)
    {
        // Plays on a source the caller owns. It is not added to audioSources, so Update never
        // destroys it. Volume is always randomized; pitch is randomized only when randomizePitch
        // is true, and otherwise the source keeps its existing pitch.
        if (randomizePitch)
        {
            randomizeSoundPitch(audioSource);
        }

        randomizeSoundVolume(audioSource, sound);

        audioSource.clip = sound.clip;
        audioSource.outputAudioMixerGroup = sound.mixerGroup;
        audioSource.Play();
    }

    public static Sound playRandom3DSound(AudioSource audioSource, Sound[] sounds)
    {
        // Uses the same random pick as the 2D helpers, with pitch variation on.
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        play3DSound(audioSource, sound);

        return sound;
    }

    private static AudioSource createAudioSourceAtPosition(Vector3 position)
    {
        // Builds a new empty object at the given position, adds a 3D source and attaches
        // DelayedAudioSourceDestroy. The object is not tracked in audioSources, so Update's
        // cleanup does not reach it.
        GameObject gameObject = new GameObject();
        gameObject.transform.position = position;

        AudioSource audioSource = create3DSource(gameObject);
        gameObject.AddComponent<DelayedAudioSourceDestroy>();

        return audioSource;
    }

    public static void play3DSoundAtPosition(Sound sound, Vector3 position)
    {
        AudioSource audioSource = createAudioSourceAtPosition(position);
        play3DSound(audioSource, sound);
    }

    public static void play3DSoundAtPosition(Sound sound, Vector3 position, float maxDistance)
    {
        AudioSource audioSource = createAudioSourceAtPosition(position);
        // maxDistance overrides defaultSoundMaxDistance after creation and before playback.
        audioSource.maxDistance = maxDistance;

        play3DSound(audioSource, sound);
    }

    public static void play3DSoundAtPosition(Sound sound, Vector3 position, float maxDistance, float minDistance)
    {
        AudioSource audioSource = createAudioSourceAtPosition(position);
        audioSource.maxDistance = maxDistance;
        audioSource.minDistance = minDistance;

        play3DSound(audioSource, sound);
    }

    public static Sound playRandom3DSoundAtPosition(Sound[] sounds, Vector3 position)
    {
        // Same random pick as the 2D helpers, played through a new positioned source.
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        play3DSoundAtPosition(sound, position);

        return sound;
    }

    public static Sound playRandom3DSoundAtPosition(Sound[] sounds, Vector3 position, float maxDistance)
    {
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        play3DSoundAtPosition(sound, position, maxDistance);

        return sound;
    }

    public static Sound playRandom3DSoundAtPosition(Sound[] sounds, Vector3 position, float maxDistance, float minDistance)
    {
        int index = Random.Range(0, sounds.Length);
        Sound sound = sounds[index];

        play3DSoundAtPosition(sound, position, maxDistance, minDistance);

        return sound;
    }

    // Utilities
    public static void randomizeSoundPitch(AudioSource audioSource)
    {
        // Uniform pitch between the two range fields, 0.95 to 1.05 by default.
        audioSource.pitch = Random.Range(instance.lowPitchRange, instance.highPitchRange);
    }

    public static void randomizeSoundVolume(AudioSource audioSource, Sound sound)
    {
        // Example: a volume of 0.8 with both variabilities at 0.1 gives a uniform pick between
        // 0.72 and 0.88.
        float lowVolume = sound.volume - (sound.volume * instance.lowVolumeVariabilityPercentage);
        float highVolume = sound.volume + (sound.volume * instance.highVolumeVariabilityPercentage);
        audioSource.volume = Random.Range(lowVolume, highVolume);
    }

    public static void shuffle(List<Sound> list)
    {
        // Fisher–Yates in place: working from the end, each slot swaps with a random index at or
        // before it, so every ordering is equally likely for a uniform generator. Lists of 0 or 1
        // items stay as they are.
        System.Random random = new System.Random();

        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = random.Next(n + 1);
            Sound value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }
    #endregion

    #region Music
    public static void playGameSoundtrack()
    {
        // Adds extra tracks either in front of a shuffled base list or shuffled in among it. When
        // isDLCMusicPlayed is false the value is 1, so the tracks always go first; otherwise about
        // 60% of calls put them first. Inserting each at index 0 reverses them: [A, B] yields [B,
        // A, ...shuffled base].
        System.Action<Sound[], bool> shuffleDLCMusic = (tracks, isDLCMusicPlayed) =>
        {
            float shouldPutDLCMusicFirst = isDLCMusicPlayed ? Random.Range(0f, 1f) : 1f;
            if (shouldPutDLCMusicFirst > 0.4f)
            {
                shuffle(instance.selectedMusicTracks);

                for (int i = 0; i < tracks.Length; ++i)
                {
                    instance.selectedMusicTracks.Insert(0, tracks[i]);
                }
            }
            else
            {
                for (int i = 0; i < tracks.Length; ++i)
                {
                    instance.selectedMusicTracks.Add(tracks[i]);
                }

                shuffle(instance.selectedMusicTracks);
            }
        };

        // Zone-based selection applies only for a default start, outside endless mode and
        // full-game speedruns, on a level with no DLC. Accounts.current must exist when a DLC
        // branch below runs.
        bool playStandardMusicTracks = Game.startedFrom == StartedFrom.DEFAULT;
        bool runNotEndlessMode = !(Game.isSpeedrun() && Speedrun.settings.fullGame) && !Game.isEndless();
        DLC levelDLC = LevelSelector.getLevelDLC(Game.currentLevel);
        bool isLevelDailyLevel = LevelSelector.isDailyLevelSelector();

        // Zone 5 gives 6 tracks and zones 0 to 2 give 3; every other case keeps 9. The first that
        // many entries of musicTracks form the base list.
        int numberOfSoundtracksInThisLevelSet = 9;

        int levelIndex = -1;
        if (playStandardMusicTracks && runNotEndlessMode && levelDLC == DLC.NONE)
        {
            levelIndex = LevelSelector.zoneForLevel(Game.currentLevel);
            numberOfSoundtracksInThisLevelSet = (levelIndex >= 3) ? levelIndex + 1 : 3;
        }

        instance.selectedMusicTracks.Clear();
        for (int i = 0; i < numberOfSoundtracksInThisLevelSet; ++i)
        {
            instance.selectedMusicTracks.Add(musicTracks[i]);
        }
        instance.musicTrackIndex = 0;
        // The zone's own track, at the same index as the zone, is remembered by clip name and the
        // list is shuffled. Playback starts at that track's new position, so it plays first and
        // the rest follow in shuffled order.
        if (levelIndex >= 0 && !isLevelDailyLevel)
        {
            string zoneStartingSoundTrack = instance.selectedMusicTracks[levelIndex].clip.name;
            shuffle(instance.selectedMusicTracks);

            for (int i = 0; i < instance.selectedMusicTracks.Count; ++i)
            {
                if (instance.selectedMusicTracks[i].clip.name == zoneStartingSoundTrack)
                {
                    instance.musicTrackIndex = i;
                    break;
                }
            }
        }
        else if (isLevelDailyLevel)
        {
            // Daily tracks always go before the shuffled base list.
            shuffleDLCMusic(dailyLevelTracks, false);
        }
        else if (levelDLC == DLC.ATTIC_COLLECTION)
        {
            shuffleDLCMusic(musicDLC1Tracks, Accounts.current.playedDLC1Soundtrack);

            // The account flag is set after the call, so these tracks are forced to the front only
            // the first time they are chosen.
            Accounts.current.playedDLC1Soundtrack = true;
        }
        else if (levelDLC == DLC.DRUNK_MAN_TELLS_NO_TALES)
        {
            shuffleDLCMusic(musicDLC2Tracks, Accounts.current.playedDLC2Soundtrack);

            Accounts.current.playedDLC2Soundtrack = true;
        }
        else
        {
            // Every other case shuffles the base tracks with no fixed first track.
            shuffle(instance.selectedMusicTracks);
        }

        Sound firstTrack = instance.selectedMusicTracks[instance.musicTrackIndex];
        // A playing track is crossfaded out over 1 s. Otherwise, including mid-crossfade, the next
        // source is stopped and the first track starts at once on activeMusicSource with the state
        // set to PLAYING.
        if (instance.musicState == MusicState.PLAYING)
        {
            transitionToNewSoundtrack(firstTrack);
        }
        else
        {
            instance.nextMusicSource.Stop();
            playNewSoundtrack(firstTrack);
        }
    }

    public static void playMenuSoundtrack(float fadeTime = 1f)
    {
        // Menu music loops, so Update never advances it. It crossfades in over fadeTime when music
        // is playing or fading, and otherwise starts directly.
        if (instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            transitionToNewSoundtrack(menuTrack, fadeTime, true);
        }
        else
        {
            playNewSoundtrack(menuTrack, true);
        }
    }

    public static void playDailyLevelSoundtrack(float fadeTime = 1f)
    {
        // Plays only the first daily track, looped, with the same crossfade-or-start logic as the
        // menu track.
        if (instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            transitionToNewSoundtrack(dailyLevelTracks[0], fadeTime, true);
        }
        else
        {
            playNewSoundtrack(dailyLevelTracks[0], true);
        }
    }

    private static void playNewSoundtrack(Sound soundtrack, bool loop = false)
    { 
        // Cuts in without a fade at the track's configured volume and restarts from 0 s, replacing
        // whatever activeMusicSource held.
        instance.activeMusicSource.clip = soundtrack.clip;
        instance.activeMusicSource.volume = soundtrack.volume;
        instance.activeMusicSource.outputAudioMixerGroup = soundtrack.mixerGroup;
        instance.activeMusicSource.loop = loop;
        instance.activeMusicSource.time = 0f;

        instance.activeMusicSource.Play();
        instance.musicState = MusicState.PLAYING;
    }

    private static void transitionToNewSoundtrack(Sound soundtrack, float fadeTime = 1f, bool loop = false)
    {
        // Loads the track into nextMusicSource at volume 0 and leaves the ramp to Update. If
        // called mid-transition, it replaces the incoming clip and resets progress to 0, and the
        // outgoing track returns to full volume on the next Update.
        instance.nextMusicSource.clip = soundtrack.clip;
        instance.nextMusicSource.volume = 0f;
        instance.nextMusicSource.outputAudioMixerGroup = soundtrack.mixerGroup;
        instance.nextMusicSource.time = 0f;
        instance.nextMusicSource.loop = loop;

        instance.nextMusicSource.Play();
        instance.timeInTransition = 0f;
        instance.crossfadeTime = fadeTime;
        instance.musicState = MusicState.IN_TRANSITION;
    }

    public static void stopPlayingSoundtrack()
    {
        // Stops both sources and clears both dims. If the state is already STOPPED it returns
        // early, leaving any running dim untouched.
        if (instance.musicState == MusicState.STOPPED)
        {
            return;
        }

        instance.activeMusicSource.Stop();
        instance.nextMusicSource.Stop();

        instance.musicDimmed = false;
        instance.soundsDimmed = false;
        instance.musicDimVolume = 1f;
        instance.soundsDimVolume = 1f;

        instance.musicState = MusicState.STOPPED;
    }

    public static bool isPlayingGameSoundtrack()
    {
        // Compares the active source's clip name with the base and DLC lists, so daily and menu
        // tracks report false. During a crossfade the active source still holds the outgoing
        // track.
        if(instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            string activeAudioClipName = instance.activeMusicSource.clip.name;
            foreach (Sound soundtrack in musicTracks)
            {
                if(soundtrack.clip.name == activeAudioClipName)
                {
                    return true;
                }
            }
            foreach (Sound soundtrack in musicDLC1Tracks)
            {
                if (soundtrack.clip.name == activeAudioClipName)
                {
                    return true;
                }
            }
            foreach (Sound soundtrack in musicDLC2Tracks)
            {
                if (soundtrack.clip.name == activeAudioClipName)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public static bool isPlayingMenuSoundtrack()
    {
        // Compares by clip name. During a fade toward the menu, this stays false until the swap
        // puts the menu track on activeMusicSource.
        if (instance.musicState == MusicState.PLAYING || instance.musicState == MusicState.IN_TRANSITION)
        {
            string activeAudioClipName = instance.activeMusicSource.clip.name;
            return menuTrack.clip.name == activeAudioClipName;
        }

        return false;
    }

    public static void dimMusicTemporarily(float duration)
    {
        // A new dim starts the curve from 0. If one is already running and the new duration
        // outlasts what remains, the whole duration is added to the length. Example: a 4 s dim at
        // 3 s elapsed has 1 s left; a 2 s request makes the length 6 s, moves the curve position
        // from 0.75 back to 0.5 and leaves 3 s. A shorter request is ignored.
        if (instance.musicDimmed)
        {
            float remainingTime = instance.musicVolumeDimTime - instance.musicVolumeDimTimer;
            if (duration > remainingTime)
            {
                instance.musicVolumeDimTime += duration;
            }
        }
        else
        {
            instance.musicDimmed = true;
            instance.musicVolumeDimTime = duration;
            instance.musicVolumeDimTimer = 0f;
        }
    }

    public static void dimSoundsTemporarily(float duration)
    {
        // Same extension rule as dimMusicTemporarily, applied to the sounds dim that scales both
        // world and UI sounds.
        if (instance.soundsDimmed)
        {
            float remainingTime = instance.soundsVolumeDimTime - instance.soundsVolumeDimTimer;
            if (duration > remainingTime)
            {
                instance.soundsVolumeDimTime += duration;
            }
        }
        else
        {
            instance.soundsDimmed = true;
            instance.soundsVolumeDimTime = duration;
            instance.soundsVolumeDimTimer = 0f;
        }
    }

    #endregion

    #region NonMusic
    public static void playGhostlyAmbientSound()
    {
        // play2DSound with loop true keeps the ambience going until stopGhostlyAmbientSound or
        // stopLooped2DSounds removes it.
        if (instance.isPlayingGhostlyAmbientSound == false)
        {
            play2DSound(sounds2D.ghostlyAmbient, true);
            instance.isPlayingGhostlyAmbientSound = true;
        }
    }

    public static void stopGhostlyAmbientSound()
    {
        if (instance.isPlayingGhostlyAmbientSound == true)
        {
            // Removes every tracked source with the ambience's clip name.
            stop2DSound(sounds2D.ghostlyAmbient);
            instance.isPlayingGhostlyAmbientSound = false;
        }
    }

    public static void stopLooped2DSounds()
    {
        // Removes every tracked looping 2D source regardless of its clip and logs each one. The
        // ghostly ambience is among them, so its flag is cleared too.
        for (int i = instance.audioSources.Count - 1; i >= 0; i--)
        {
            if (instance.audioSources[i].loop)
            {
                Debug.Log("Removed looping audio source: " + instance.audioSources[i].clip.name);

                Destroy(instance.audioSources[i]);
                instance.audioSources.RemoveAt(i);
            }
        }

        instance.isPlayingGhostlyAmbientSound = false;
    }

    public static Sound[] get2DSoundsByName(string clipName)
    {
        // Case-insensitive lookup over the public fields of Sounds2D: "FootStep" finds footstep. A
        // single Sound comes back wrapped in a new one-element array, an array field returns the
        // array stored in the group itself, and a null field gives null. Unknown names give an
        // empty array.
        FieldInfo[] fields = typeof(Sounds2D).GetFields();
        foreach (FieldInfo field in fields)
        {
            if (field.Name.ToLower() == clipName.ToLower())
            {
                System.Object value = field.GetValue(sounds2D);
                if (value is Sound)
                {
                    Sound sound = (Sound)value;
                    return new Sound[] { sound };
                }
                else
                {
                    return (Sound[])field.GetValue(sounds2D);
                }
            }
        }

        return new Sound[] { };
    }

    public static Sound[] get3DSoundsByName(string clipName)
    {
        // Same lookup over the public fields of Sounds3D.
        FieldInfo[] fields = typeof(Sounds3D).GetFields();
        foreach (FieldInfo field in fields)
        {
            if (field.Name.ToLower() == clipName.ToLower())
            {
                System.Object value = field.GetValue(sounds3D);
                if (value is Sound)
                {
                    Sound sound = (Sound)value;
                    return new Sound[] { sound };
                }
                else
                {
                    return (Sound[])field.GetValue(sounds3D);
                }
            }
        }

        return new Sound[] { };
    }
    #endregion

    #region Preloading
    public static void preloadSoundtracksAudioData()
    {
        // Starts loading audio data for every base and DLC track clip whose data is unloaded or
        // failed. Daily and menu tracks are not included.
        System.Action<Sound[]> loadTracks = (tracks) =>
        {
            foreach (Sound track in tracks)
            {
                if (track.clip.loadState == AudioDataLoadState.Unloaded ||
                    track.clip.loadState == AudioDataLoadState.Failed)
                {
                    track.clip.LoadAudioData();
                }
            }
        };

        loadTracks(musicTracks);
        loadTracks(musicDLC1Tracks);
        loadTracks(musicDLC2Tracks);
    }
    #endregion
}
