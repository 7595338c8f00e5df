/*
 * Makes a pickup bob in place while it is shown, and switches it between shown and hidden across
 * pickups and level restarts. Start registers the restart callback, records the rest position and
 * then calls that callback once, so the pickup starts out shown. pickup hides the object and puts
 * its type on the character plate. The restart callback shows it again, clears the plate and,
 * under some mutator settings, destroys the pickup.
 */
using UnityEngine;

public class Powerup : MonoBehaviour
{
    public PowerupType power;
    public GameObject particles;
    public bool dissapeared;

    /// <summary>
    /// Rest point for the bob offset; it is captured once in Start, and Update writes to
    /// transform.position every frame.
    /// </summary>
    private Vector3 originalPosition;
    private bool inited = false;
    private MovingPlatform movingPlatform;

    private void Start()
    {
        // The callback is added here and removed in OnDestroy, so the shared list never calls a
        // destroyed pickup.
        Game.restartLevelCallbacks.Add(RestartLevelCallback);

        originalPosition = transform.position;

        // inited and movingPlatform must both be set before the call below, because the callback
        // returns early without inited and reads movingPlatform.
        inited = true;

        movingPlatform = GetComponent<MovingPlatform>();

        RestartLevelCallback();
    }

    private void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    private void Update()
    {
        // Pickups that carry a MovingPlatform do not bob.
        if (movingPlatform == null)
        {
            // sin² stays in 0..1, so the lift ranges from 0 to 0.2 and repeats every π/4.5 ≈ 0.70
            // s; at the top the jitter radius is 0.2 * 0.05 = 0.01.
            float speed = Mathf.Pow(Mathf.Sin(Time.time * 4.5f), 2) * 0.2f;
            Vector3 offset = new Vector3(0, speed, 0);
            offset += Random.insideUnitSphere * speed * 0.05f;
            transform.position = originalPosition + offset;
        }
    }

    public void pickup(bool byProjectile)
    {
        makeDissapear();

        // NOTE: Play sign hit animations
        if (byProjectile && GetComponent<MetalSign>())
        {
            MetalSign.playHandAnimation();
        }

        OneLiners.powerupPickedUp(power);
        // Restart puts the plate back to NONE.
        CharacterView.instance.changePlate(power, -1, -1);
    }

    public void makeDissapear()
    {
        dissapeared = true;

        // With its collider disabled the pickup cannot be touched again, but its GameObject stays
        // active, so Update keeps running.
        gameObject.GetComponent<SphereCollider>().enabled = false;
        gameObject.GetComponent<MeshRenderer>().enabled = false;

        // NOTE: GameObject.SetActive(false) causes physics glitches
        // so i decided active = false only for powerup light.
        gameObject.GetComponentInChildren<Light>().enabled = false;

        if (movingPlatform != null)
        {
           TransformInterpolation.syncRenderer<MeshRenderer>(movingPlatform.view.transform, transform);
        }

        if (particles)
        {
            particles.SetActive(false);
        }

        // The sound plays inside makeDissapear, so every caller that hides the pickup also plays
        // it.
        AudioManager.play2DSound(AudioManager.sounds2D.powerup, false);
    }

    public void RestartLevelCallback()
    {
        if (!inited)
        {
            // NOTE: RestartLevelCallback() is called before Start(), so
            // potentially GetComponent() calls would fail, exiting
            return;
        }

        gameObject.GetComponent<SphereCollider>().enabled = true;
        gameObject.GetComponent<MeshRenderer>().enabled = true;

        gameObject.GetComponentInChildren<Light>().enabled = true;

        if (movingPlatform != null)
        {
           TransformInterpolation.syncRenderer<MeshRenderer>(movingPlatform.view.transform, transform);
        }

        if (particles)
        {
            particles.SetActive(true);
        }

        CharacterView.instance.changePlate(PowerupType.NONE, -1, -1);

        // When a mutator is active in a speedrun, or in single player started from the level
        // selector or daily level, the pickup is destroyed unless the level is in the listed set.
        // Start calls this callback, so the pickup is gone from the first frame.
        if ((Game.isSpeedrun() && Speedrun.settings.mutator != 0) ||
            (Game.isSinglePlayer() && LevelSelector.currentLevelMutator != 0 && (Game.startedFrom == StartedFrom.LEVEL_SELECTOR || Game.startedFrom == StartedFrom.DAILY_LEVEL))) {
                // NOTE: Tutorial or starter powerups
                if (Game.currentLevel != 28 && Game.currentLevel != 81 && Game.currentLevel != 111 &&
                    Game.currentLevel != 140 && Game.currentLevel != 143 && Game.currentLevel != 167 &&
                    Game.currentLevel != 168 && Game.currentLevel != 191)
                {
                    Destroy(gameObject);
                }
        }

        // This line still runs after Destroy, because Unity destroys the object only at the end of
        // the frame.
        dissapeared = false;
    }
}
