/*
 * A one-shot trigger: on its first activate call after a restart it disables its own colliders and
 * plays whichever feedback is set, namely the hand animation, a 2D or 3D sound, one-liners for
 * either speaker, and an achievement. RestartLevelCallback turns the colliders back on and clears
 * the fired flag so the sensor can fire again.
 */
using UnityEngine;

public class Sensor : MonoBehaviour
{
    public const int TARGET_PLAYER = 0;
    public const int TARGET_FIRE_PROJECTILE = 1;
    public const int TARGET_TELEPORT_PROJECTILE = 2;
    public const int TARGET_SPAWN_PROJECTILE = 3;

    public bool handAnimation = true;
    /// <summary>
    /// Empty strings switch the matching feedback off.
    /// </summary>
    public string sfx2D = "";
    public string sfx3D = "";
    public string martyOneLiner = "";
    public string satanOneLiner = "";
    public string achievement = "";

    /// <summary>
    /// Takes one of the TARGET_ constants above.
    /// </summary>
    public int target = TARGET_PLAYER;

    private bool activated = false;
    private bool inited = false;

    void Start() {
	    Game.restartLevelCallbacks.Add(RestartLevelCallback);
        inited = true;

        RestartLevelCallback();
    }

    void OnDestroy() {
	    Game.restartLevelCallbacks.Remove(RestartLevelCallback);   
    }

    public void activate() {
        // Later calls do nothing until a level restart clears activated.
        if (activated) return;

        activated = true;
        setCollider(false);
        if (handAnimation) {
            MetalSign.playHandAnimation();
        }
        if (sfx2D != "") {
            AudioManager.Sound[] sounds = AudioManager.get2DSoundsByName(sfx2D);
            // An unknown name logs a warning instead of playing.
            if (sounds.Length > 0) {
                AudioManager.playRandom2DSound(sounds, false, 1f);
            } else {
                Debug.LogWarning("2D sound with name " + sfx2D + " doesn't exist.");
            }
        }
        if (sfx3D != "") {
            AudioManager.Sound[] sounds = AudioManager.get2DSoundsByName(sfx3D);
            if (sounds.Length > 0) {
                AudioManager.playRandom3DSoundAtPosition(sounds, gameObject.transform.position);
            } else {
                Debug.LogWarning("3D sound with name " + sfx3D + " doesn't exist.");
            }
        }
        if (martyOneLiner != "") {
            // The second argument tells the two speakers' lines apart.
            OneLiners.sensorTriggered(martyOneLiner, true);
        }
        if (satanOneLiner != "") {
            OneLiners.sensorTriggered(satanOneLiner, false);
        }
        if(achievement != "") {
            SeumSteam.saveAchievement(achievement);
        }
    }

    public void RestartLevelCallback() {
 	    if (!inited) return;
        setCollider(true);
        activated = false;
        
    }
    private void setCollider(bool enabled) {
        MeshCollider meshCollider = gameObject.GetComponent<MeshCollider>();
        // Only mesh and box colliders on this object are switched; missing ones are skipped.
        if (meshCollider)
            meshCollider.enabled = enabled;
        BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
        if (boxCollider)
            boxCollider.enabled = enabled;
    }
}
