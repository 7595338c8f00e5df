/*
 * Runs a platform that bobs in place while active. When destroyed, it hides itself, spawns a
 * replacement platform prefab at its pose and fires its activate triggers. Start records the
 * original pose and registers RestartLevelCallback, which restores pose, state and visibility on
 * each level restart. setActive and resetVisibility drive collider, renderer and ground particles
 * from the active flag. A static counter rises on each deactivation and is zeroed on restart.
 */
using System.Collections.Generic;
using UnityEngine;

public class GhostPlatform : MonoBehaviour {
    [SerializeField] private ParticleSystem groundParticles;
    [HideInInspector] public Vector3 originalPosition;
    [SerializeField] private MeshRenderer meshOutline;
    public Quaternion originalRotation;
    public bool spikes;
    public bool activeOnStartup = true;
    public string[] activateTargets;
    private bool active;
    private int destroyedFrame;
    private bool inited;
    public static int bribeniaGhostPlatformsActivated;

    private void Start() {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);
        originalPosition = transform.position;
        originalRotation = transform.localRotation;
        // inited must be set before this call, because RestartLevelCallback returns early until
        // Start has recorded the original pose.
        inited = true;
        RestartLevelCallback();
    }

    private void OnDestroy() {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    private void Update() {
        var movingPlatform = gameObject.GetComponent<MovingPlatform>();
        if(active && !movingPlatform) {
            // sin² stays in 0..1, so the platform rises up to 0.15 units and repeats every π/4
            // seconds (about 0.79 s); platforms with a MovingPlatform are left to it.
            transform.position = originalPosition + new Vector3(0, Mathf.Pow(Mathf.Sin(Time.time * 4), 2) * 0.15f, 0);
        }
    }

    public void forceDestroy() {
        // When replay handling is not allowed, nothing changes and no event is recorded.
        if(!Replay.eventHandlingAllowed()) {
            return;
        }
        Replay.reportEvent(ReplayEvent.GHOST_PLATFORM_DESTROY, Replay.safeId(gameObject));
        setActive(false, false);
        var prefabToSpawn = spikes ? "SpawningPlatformSpikesPrefab" : "SpawningPlatformPrefab";
        var spawningPlatformPrefab = Resources.Load<GameObject>($"Props/{prefabToSpawn}");
        GameObject spawnedPlatform = Instantiate(spawningPlatformPrefab);
        var sp = spawnedPlatform.GetComponent<SpawnedPlatform>();
        sp.objectThatSpawnedMe = gameObject;
        spawnedPlatform.transform.parent = Game.transientLevelContainer.transform;
        var movingPlatform = gameObject.GetComponent<MovingPlatform>();
        if(movingPlatform != null) {
            spawnedPlatform.transform.position = transform.position;
            // A moving platform's replacement takes its current pose and the moving platform is
            // switched off; a static one's takes the original pose.
            spawnedPlatform.transform.localRotation = transform.localRotation * Quaternion.Euler(-90, 0, 0);
            movingPlatform.setActive(false, true);
        } else {
            spawnedPlatform.transform.position = originalPosition;
            spawnedPlatform.transform.localRotation = originalRotation * Quaternion.Euler(-90, 0, 0);
        }
        TriggerObject.dispatchTriggerSignal(activateTargets, true, false, gameObject);
    }

    public void destroy() {
        // Stops a second destroy in the same frame; RestartLevelCallback sets -1 so the next
        // destroy always runs.
        if(destroyedFrame == Time.frameCount) {
            return;
        }
        destroyedFrame = Time.frameCount;
        forceDestroy();
    }

    public void setActive(bool state, bool colliderEnabled) {
        active = state;
        resetVisibility(colliderEnabled);

        if(active == false) {
            // Counts every switch to inactive, including the one a restart makes when
            // activeOnStartup is false, before the restart zeroes it.
            bribeniaGhostPlatformsActivated++;
        }
    }

    public void RestartLevelCallback() {
        if(!inited) {
            return;
        }
        transform.position = originalPosition;
        transform.localRotation = originalRotation;
        destroyedFrame = -1;
        var shadowWorld = gameObject.GetComponent<ShadowWorld>();
        var startup = activeOnStartup;
        // In shadow world type 0 the collider starts disabled while visibility still follows
        // activeOnStartup.
        if(shadowWorld && shadowWorld.worldType == 0) {
            startup = false;
        }
        setActive(activeOnStartup, startup);
        bribeniaGhostPlatformsActivated = 0;
    }

    public void resetVisibility(bool colliderEnabled) {
        var movingPlatform = gameObject.GetComponent<MovingPlatform>();
        // Expects a MeshCollider among the children; the collider follows colliderEnabled, not
        // active.
        gameObject.GetComponentInChildren<MeshCollider>().enabled = colliderEnabled;
        if(movingPlatform) {
            movingPlatform.view.GetComponentInChildren<MeshRenderer>().enabled = active;
        } else {
            meshOutline.enabled = active;
        }
        groundParticles.Clear();
        // Particles play only for an active platform without a MovingPlatform.
        if(movingPlatform != null || !active) {
            groundParticles.Stop();
        } else {
            groundParticles.Play();
        }
    }
}
