/*
 * A mine pulses red and beeps while idle. Once activated, it flashes and, 0.2 s later, plays an
 * explosion, spawns a short-lived effect, activates nearby mines and trigger objects, reports
 * collisions for objects carrying GameManager, and hides itself. A level restart restores its
 * collider, renderers, scale and timers, and Start registers that reset and runs it once.
 */
using System.Collections.Generic;
using UnityEngine;

public class Mine : MonoBehaviour
{

    public float killRadius = 4;
    /// <summary>
    /// When zero or above, this radius replaces killRadius for chaining to mines and triggers,
    /// while killRadius still decides which GameManager objects are reported.
    /// </summary>
    [System.NonSerialized]
    public float overrideMineRadius = -1.0f;
    public float rotationRate = 100.0f;
    public GameObject shell;
    public GameObject container;
    public GameObject explosion;
    /// <summary>
    /// Holds the activation time, or -1 while idle; activateDelayed stores a time in the future.
    /// </summary>
    float activated = -1;
    bool blownUp = false;
    AudioSource pulseAudioSource;
    float lastTimePlayed = 0;

    Vector3 origScale;
    Material centerMaterial;

    bool inited = false;

    private void Start()
    {
        Game.restartLevelCallbacks.Add(RestartLevel);
        // The second material slot is the one recoloured for the pulse and flash.
        centerMaterial = GetComponent<MeshRenderer>().materials[1];
        origScale = transform.localScale;
        pulseAudioSource = AudioManager.create3DSource(gameObject, false, 5);
        inited = true;
        RestartLevel();
    }

    private void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevel);
    }

    void Update()
    {
        if (blownUp)
            return;

        // Once activated, including by a delayed activation whose time still lies ahead, the mine
        // flashes; the explosion waits until 0.2 s past the stored time.
        if (activated > 0)
        {
            float timeSinceActivated = Time.time - activated;
            // val runs from 0 to 25, well beyond the 0 to 1 colour range, oscillating at 20
            // radians per second.
            float val = ( Mathf.Sin(Time.time * 20) + 1 ) * 0.5f * 25.0f + 0;
            Color newColor = new Color(val, val, val, 1);
            centerMaterial.SetColor("_Color", newColor);

            if (timeSinceActivated > 0.2f)
            {
                AudioManager.playRandom3DSoundAtPosition(AudioManager.sounds3D.mineExplosion, gameObject.transform.position, 30);

                if (explosion)
                {
                    // The effect is placed at the sphere collider's centre in world space, goes
                    // under the transient level container and removes itself after 1.5 s.
                    GameObject effect = (GameObject)(GameObject.Instantiate(explosion, transform.TransformPoint(GetComponent<SphereCollider>().center), Quaternion.identity));
                    effect.transform.parent = Game.transientLevelContainer.transform;
                    effect.AddComponent<DelayedDestroy>().lifetime = 1.5f;
                }

                if (overrideMineRadius < 0)
                {
                    // The mine finds its own collider here too, but activate ignores an already
                    // activated mine; other mines activated now explode 0.2 s later, so the chain
                    // spreads outward step by step.
                    foreach (var collider in Physics.OverlapSphere(transform.position, killRadius))
                    {
                        var mine = collider.gameObject.GetComponent<Mine>();
                        if (mine != null)
                        {
                            mine.activate();
                        }
                        var trigger = collider.gameObject.GetComponent<TriggerObject>();
                        if (trigger != null) {
                            trigger.activate();
                        }
                        if (collider.gameObject.GetComponent<GameManager>() != null)
                        {
                            CollisionRule.reportCollision("MineOverlapSpehere", gameObject, collider.gameObject, collider.gameObject.transform.position, Vector3.up, 0, false);
                        }
                    }
                }
                else {
                    foreach (var collider in Physics.OverlapSphere(transform.position, killRadius))
                    {
                        if (collider.gameObject.GetComponent<GameManager>() != null)
                        {
                            CollisionRule.reportCollision("MineOverlapSpehere", gameObject, collider.gameObject, collider.gameObject.transform.position, Vector3.up, 0, false);
                        }
                    }
                    foreach (var collider in Physics.OverlapSphere(transform.position, overrideMineRadius))
                    {
                        var mine = collider.gameObject.GetComponent<Mine>();
                        if (mine != null)
                        {
                            mine.activate();
                        }
                        var trigger = collider.gameObject.GetComponent<TriggerObject>();
                        if (trigger != null)
                        {
                            trigger.activate();
                        }
                    }
                }

                // Hiding the mine instead of destroying it lets RestartLevel bring it back.
                GetComponent<SphereCollider>().enabled = false;
                GetComponent<MeshRenderer>().enabled = false;
                shell.GetComponent<MeshRenderer>().enabled = false;
                
                blownUp = true;
            }
        }
        else {
            // The idle red level runs from 5 to 25 with a period of 2π/4 = π/2 s, which matches
            // the beep interval below, so one beep plays per pulse cycle.
            float val = ( Mathf.Sin(Time.time * 4) + 1 ) * 0.5f * 20.0f + 5;
            float delta = Time.time - lastTimePlayed;
            float timeBetweenBeeps = Mathf.PI * 0.5f;
            if (delta > timeBetweenBeeps)
            {
                lastTimePlayed = Time.time;
                AudioManager.play3DSound(pulseAudioSource, AudioManager.sounds3D.minePulse, true);
            }
            Color newColor = new Color(val, 0, 0, 1);
            centerMaterial.SetColor("_Color", newColor);
        }
    }
    public void activate()
    {
        // Only the first activation counts; later calls keep the original time.
        if (activated < 0)
            activated = Time.time;
    }
    public void activateDelayed()
    {
        // Storing a time 0.2 s ahead makes the explosion happen 0.4 s after this call, while
        // flashing starts at once.
        if (activated < 0)
            activated = Time.time + 0.2f;
    }

    private void RestartLevel()
    {
        // Skips callbacks that arrive before Start has cached the material, the scale and the
        // audio source.
        if (!inited)
            return;

        transform.localScale = origScale;
        GetComponent<SphereCollider>().enabled = true;
        GetComponent<MeshRenderer>().enabled = true;
        shell.GetComponent<MeshRenderer>().enabled = true;

        activated = -1;
        blownUp = false;
        if (pulseAudioSource)
            pulseAudioSource.Stop();
        lastTimePlayed = 0;
    }
}
