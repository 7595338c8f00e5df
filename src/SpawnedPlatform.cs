/*
 * Platform that grows in along a scale curve when spawned, starts rock and smoke particles at set
 * times, and can be destroyed at once or after a countdown. Destruction is refused while the
 * platform is still inside its indestructible window after spawning. When another object spawned
 * it, destruction first reports a replay event and then reactivates that object's GhostPlatform. A
 * level restart destroys the platform outright rather than resetting it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class SpawnedPlatform : MonoBehaviour {

    /** Curve of the platform's scale over time. */
    public AnimationCurve scaleCurve;

    /// <summary>
    /// getScale samples scaleCurve at elapsed time divided by this value, so with a duration of 2,
    /// one second after spawning samples curve time 0.5.
    /// </summary>
    public float scaleAnimationDuration = 1f;
    public float rocksAnimationStartTime;
    public float smokeAnimationStartTime;
    /// <summary>
    /// Seconds after startTime during which destroy and delayedDestroy are refused; the comparison
    /// uses &lt;=, so the boundary instant still counts as indestructible.
    /// </summary>
    private float indestructibleDelay;

    private float startTime;
    [SerializeField] private ParticleSystem rocksPS;
    [SerializeField] private ParticleSystem smokePS;
    private bool rocksPSPlayed;
    private bool smokePSPlayed;
    /// <summary>
    /// Set to -1 in Start, meaning no pending destruction; delayedDestroy sets it to a countdown
    /// that Update decrements.
    /// </summary>
    private float killTimer;

    // For replay
    public GameObject objectThatSpawnedMe;

	public int stuckInPlatformsFrame;

    private bool inited;

    void Start () {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        startTime = Time.time;
        rocksPSPlayed = false;
        smokePSPlayed = false;
        killTimer = -1;
		// Applies the curve's time-0 scale right away, so the platform doesn't show at its prefab
		// scale before the first Update.
		transform.localScale = Vector3.one * scaleCurve.Evaluate(0f);
		AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.spawnPlatform, gameObject.transform.position, 200f);

        string env = Game.suggestedEnvrionmentForLevel(Game.currentLevel);
        Game.scanAndReplaceMaterials(transform, env, false);

        inited = true;
    }

    void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

	public float getScale()
	{
		float translationProgress = (Time.time - startTime);
		return scaleCurve.Evaluate(translationProgress * (1.0f / scaleAnimationDuration));
	}

    // Update is called once per frame
    void Update () {
        float translationProgress = (Time.time - startTime);
		float scale = getScale();
		transform.localScale = Vector3.one * scale;

        // Each flag makes its particle system start once per spawn; elapsed time keeps growing, so
        // without the flag Play would be called again every frame.
        if (translationProgress > rocksAnimationStartTime && !rocksPSPlayed)
        {
            // Play particle system
            rocksPS.Play();
            rocksPSPlayed = true;
        }

        if (translationProgress > smokeAnimationStartTime && !smokePSPlayed)
        {
            // Play particle system
            smokePS.Play();
            smokePSPlayed = true;
        }

        // The countdown runs only while positive and crosses below zero once, which calls destroy;
        // that call can still be refused inside the indestructible window.
        if (killTimer > 0)
        {
            killTimer -= Time.deltaTime;
            if (killTimer < 0)
            {
                destroy();
            }
        }
    }

    private bool isIndestructible()
    {
        return Time.time - startTime <= indestructibleDelay;
    }

    public void forceDestroy()
    {
        // Handle replay events if this is a pickup spawned by a replay event.
        if (objectThatSpawnedMe)
        {
            // When replay event handling isn't allowed, a platform with a spawner stays in place
            // and no sound or animation plays; otherwise the destroy is recorded before any
            // effects.
            if (!Replay.eventHandlingAllowed())
            {
                return;
            }
            Replay.reportEvent(ReplayEvent.SPAWNED_PLATFORM_DESTROY, Replay.safeId(gameObject));
        }

		AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, gameObject.transform.position, 20f);

        if (objectThatSpawnedMe)
        {
            objectThatSpawnedMe.GetComponent<GhostPlatform>().setActive(true, true);
        }

        GameObject animation = Instantiate(Resources.Load<GameObject>("Props/PlatformDestroyAnimation"));
        animation.transform.position = transform.position;
        Destroy(gameObject);
    }

    public void destroy()
    {
        if (isIndestructible())
        {
            return;
        }
        forceDestroy();
    }

    public bool delayedDestroy(float delay)
    {
        if (isIndestructible())
        {
            return false;
        }
        killTimer = delay;
        // Disabling the collider right away makes the platform non-solid during the countdown; the
        // false return above tells the caller nothing was scheduled.
        gameObject.GetComponent<MeshCollider>().enabled = false;
        return true;
    }

    public void RestartLevelCallback()
    {
        // inited guards against a restart arriving before Start has run.
        if (!inited)
        {
            return;
        }

        Destroy(gameObject);
    }
}
