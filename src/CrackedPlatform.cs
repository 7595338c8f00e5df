/*
 * Lets a platform break away and then be restored when the level restarts. destroy runs either at
 * once or after the countdown started by delayedDestroy. It reports a replay event, spawns debris
 * animations and sounds across the renderer bounds, and turns off colliders and mesh rendering
 * without destroying the object. RestartLevelCallback is registered in Start and removed in
 * OnDestroy; it turns colliders and rendering back on and cancels any pending countdown.
 */
using UnityEngine;

public class CrackedPlatform : MonoBehaviour
{
    bool inited;

    /// <summary>
    /// -1 means no countdown is pending. Update only counts down while the value is above zero.
    /// </summary>
    float killTimer = -1;

    void Start()
    {
        // Registration happens before inited is set, and the direct call then resets the platform
        // once at start.
        Game.restartLevelCallbacks.Add(RestartLevelCallback);
        inited = true;
        RestartLevelCallback();
    }

    void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    void Update()
    {
        if (killTimer > 0)
        {
            killTimer -= Time.deltaTime;
            if (killTimer < 0)
            {
                destroy();
            }
        }
    }

    void setColliderEnabled(bool enabled)
    {
        foreach (Collider col in this.gameObject.GetComponents<Collider>())
        {
            col.enabled = enabled;
        }
    }

    public void destroy()
    {
        if (!Replay.eventHandlingAllowed()) {
            return;
        }
        Replay.reportEvent(ReplayEvent.CRACKED_DESTROY, Replay.safeId(gameObject));
        Bounds bounds = GetComponentInChildren<Renderer>().bounds;
        Vector3 size = bounds.size;
        Vector3 maxPoint = bounds.max;

        const int particleSize = 4;
        bool foundTransform = false;

        // Debris sits on a 4-unit grid starting 2 units in from bounds.max. The outer counter
        // walks the x extent and offsets x; the innermost counter walks the z extent. A size.x of
        // 10 gives offsets 2 and 6.
        for (int z = particleSize / 2; z < size.x; z += particleSize)
        {
            for (int y = particleSize / 2; y < size.y; y += particleSize)
            {
                for (int x = particleSize / 2; x < size.z; x += particleSize)
                {
                    GameObject animation = Instantiate(Resources.Load<GameObject>("Props/PlatformDestroyAnimation"));
                    animation.transform.parent = Game.transientLevelContainer.transform;
                    // maxPoint coordinates are truncated to whole numbers before the offset is
                    // subtracted.
                    Vector3 position = new Vector3((int)maxPoint.x - z, (int)maxPoint.y - y, (int)maxPoint.z - x);
                    animation.transform.position = position;
                    AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, position, 25);
                    foundTransform = true;
                }
            }
        }

        // Any extent of 2 or less yields no grid points, so a single animation plays at the bounds
        // centre instead.
        if (!foundTransform)
        {
            GameObject animation = Instantiate(Resources.Load<GameObject>("Props/PlatformDestroyAnimation"));
            animation.transform.parent = Game.transientLevelContainer.transform;
            Vector3 position = bounds.center;
            animation.transform.position = position;
            AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.destroyPlatform, position, 20);
        }

        // Only colliders and rendering are turned off, so RestartLevelCallback can bring the
        // platform back.
        setColliderEnabled(false);

        MovingPlatform mp = gameObject.GetComponentInChildren<MovingPlatform>();
        if (mp)
        {
            mp.view.GetComponentInChildren<MeshRenderer>().enabled = false;
            mp.setActive(false, true);
        } else
        {
            gameObject.GetComponentInChildren<MeshRenderer>().enabled = false;
        }

        if (GetComponent<MetalSign>())
        {
            MetalSign.playHandAnimation();
        }

        OneLiners.crackedPlatformDestroyed();
    }

    public void delayedDestroy(float delay)
    {
        // A delay of zero or less never reaches destroy. It only disables the colliders until the
        // next restart.
        killTimer = delay;
        setColliderEnabled(false);
    }

    public void RestartLevelCallback()
    {
        // Returns early if called before Start has run.
        if (!inited)
            return;
        setColliderEnabled(true);
        MovingPlatform mp = gameObject.GetComponentInChildren<MovingPlatform>();
        if (mp)
        { 
            mp.view.GetComponentInChildren<MeshRenderer>().enabled = true;
        }
        else
        {
            gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;
        }
        killTimer = -1;
    }
}
