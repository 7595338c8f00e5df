/*
 * Spins a saw about its local X axis while it is active, after an optional delay, and plays a
 * looping 3D saw sound that restarts with the level. A restart brings back the pose, direction,
 * activity and counters. setActive can require several trigger calls before it takes effect.
 */
using UnityEngine;

public class Saw : MonoBehaviour {

    public float rotationSpeed = 10;
    public float delay = 0;
    public float initialDirection = 1;
    public bool startActiveValue = true;
    public int triggersRequired = -1;
    
    private float direction = 1;
    private Vector3 originalPosition;
    private Quaternion originalRotation;

    private bool active = false;
    private int triggersFired = 0;

    private float timeCounter = 0;

    AudioSource sawAudioSource;
    private bool inited = false;

    void Start() {
	    Game.restartLevelCallbacks.Add(RestartLevelCallback);
      	originalPosition = transform.localPosition;
      	originalRotation = transform.rotation;
        sawAudioSource = AudioManager.create3DSource(gameObject, true, 15f);
        inited = true;

        RestartLevelCallback();
    }

    void OnDestroy() {
	    Game.restartLevelCallbacks.Remove(RestartLevelCallback);   
    }

    void Update () {
        if (!active) {
            return;
        }
        
        // The delay counts only time spent active, and it starts again from zero on each level
        // restart.
        timeCounter += Time.deltaTime;

        if(timeCounter > delay) {
      	    // Degrees per second are rotationSpeed times 70, signed by direction, so speed 10
      	    // turns 700 degrees each second.
      	    gameObject.transform.Rotate(rotationSpeed * direction * Time.deltaTime * 70, 0, 0);
        }
    }

    void RestartLevelCallback() {
 	    if (!inited) return;
	    direction = initialDirection;
	    transform.localPosition = originalPosition;
      	transform.rotation = originalRotation;

        active = startActiveValue;
        triggersFired = 0;
        timeCounter = 0;
        // Stopping first makes the looping sound start fresh on each restart.
        sawAudioSource.Stop();
        AudioManager.playRandom3DSound(sawAudioSource, AudioManager.sounds3D.saw);
    }

    public void OnLoopDirectionChange() {
        // Each call reverses the spin; a restart sets direction back to initialDirection.
        direction *= -1;
    }

    public void setActive(bool activateState) {
       // -1 applies every call; otherwise calls are counted, and only the call that reaches
       // triggersRequired and later ones change the state.
       if (triggersRequired == -1) {
            active = activateState;
            return;
        }

        triggersFired++;
        if (triggersFired >= triggersRequired) {
            active = activateState;
        }
    }

    public bool isActive() {
        return active;
    }

}
