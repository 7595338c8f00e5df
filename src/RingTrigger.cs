/// <summary>
/// A ring that moves between INACTIVE and ACTIVE through setActive and toggle, and from ACTIVE to
/// TRIGGERED only through passThrough, which records a replay event and signals its named targets.
/// Update shows only the object group for the current state, then syncRotation animates the ring:
/// it floats when inactive or triggered, bobs and spins when active, and can tilt away after
/// triggering. RestartLevelCallback is registered in Start and removed in OnDestroy, and it
/// restores the state and pose captured in Start.
/// </summary>
public class RingTrigger : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// These fields are forwarded to TriggerObject.dispatchTriggerSignal when the ring is passed
    /// through.
    /// </summary>
    public string[] activateTargets;
    public bool activateIsToggle;
    public bool activateState = true;

    /// <summary>
    /// The starting state, copied into originalTriggerState in Start so that restarts return to it.
    /// </summary>
    public TriggerState triggeredState = TriggerState.ACTIVE;
    public bool animateHand;
    public bool movesAway;

    public UnityEngine.GameObject mainMesh;

    public UnityEngine.GameObject trail, trailCore;
    
    public UnityEngine.ParticleSystem chainsBreak;

    UnityEngine.Vector3 originalPosition;
    UnityEngine.Quaternion originalRotation, originalRotationBase;
    /// <summary>
    /// Holds -1 until the ring triggers after a restart; it drives the movesAway tilt.
    /// </summary>
    float triggeredTimestamp = -1;
    
    TriggerState originalTriggerState;

    public float soundDistance = 30;

    public UnityEngine.GameObject[] objectInInactiveState;
    public UnityEngine.GameObject[] objectInActiveState;
    public UnityEngine.GameObject[] objectInTriggeredState;
    /// <summary>
    /// Updated while the ring is not active, so the active spin angle starts from 0 when it becomes
    /// ACTIVE.
    /// </summary>
    float lastTimeNotTriggered;

    /// <summary>
    /// Stops RestartLevelCallback from running before Start has captured the original pose.
    /// </summary>
    bool inited;

    void Start()
    {      
        Game.restartLevelCallbacks.Add(RestartLevelCallback);
        originalTriggerState = triggeredState;
        originalPosition = mainMesh.transform.localPosition;
        originalRotation = mainMesh.transform.localRotation;
        originalRotationBase = transform.rotation;
        inited = true;
        // Applies the original state and pose once right away.
        RestartLevelCallback();
    }

    void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    void syncRotation()
    {

        float a = 0;
        if (movesAway)
        {
            // The tilt stays 0 until 0.125 s after triggering, then ramps to 90° by 0.625 s, since
            // (dt*2 - 0.25) clamps to 0..1.
            a = triggeredTimestamp < 0 ? 0 : UnityEngine.Mathf.Clamp01((UnityEngine.Time.time - triggeredTimestamp) * 2f - 0.25f) * 90;
        }

        // The tilt about world Z is applied on top of the base rotation captured in Start.
        transform.rotation = UnityEngine.Quaternion.Euler(0, 0, a) * originalRotationBase;

        if (triggeredState == TriggerState.INACTIVE || triggeredState == TriggerState.TRIGGERED)
        {
            // floating (still)
            mainMesh.transform.localPosition = originalPosition + UnityEngine.Mathf.Sin(UnityEngine.Time.time * 6) * 0.05f * UnityEngine.Vector3.up;
            lastTimeNotTriggered = UnityEngine.Time.time;
        }
        else
        {
            // vibrating (active)
            mainMesh.transform.localPosition = originalPosition
                                + UnityEngine.Mathf.Pow(UnityEngine.Mathf.Sin(UnityEngine.Time.time * 4), 2) * 0.1f * UnityEngine.Vector3.up;
            // Spins 30° per second, counted from the last time the ring was not active.
            mainMesh.transform.localRotation = UnityEngine.Quaternion.Euler((UnityEngine.Time.time - lastTimeNotTriggered) * 30f, 0, 0) * originalRotation;
        }
                                                                                                             
        // synchronize moving platform view to rendering platform so ring trigger doesn't move independently
        if (GetComponent<MovingPlatform>())
            TransformInterpolation.syncDuplicatedHierarchy(GetComponent<MovingPlatform>().view.transform, gameObject.transform);
    }

    void Update()
    {                                                                           
        // Each branch hides the other two groups first and then shows its own, so an object listed
        // in several groups follows the group shown last.
        if (triggeredState == TriggerState.INACTIVE)
        {
            foreach (UnityEngine.GameObject toActivate in objectInActiveState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInTriggeredState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInInactiveState)
            {
                toActivate.SetActive(true);
            }
        }
        else if (triggeredState == TriggerState.ACTIVE)
        {
            foreach (UnityEngine.GameObject toActivate in objectInInactiveState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInTriggeredState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInActiveState)
            {
                toActivate.SetActive(true);
            }
        }
        else if (triggeredState == TriggerState.TRIGGERED)
        {
            foreach (UnityEngine.GameObject toActivate in objectInInactiveState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInActiveState)
            {
                toActivate.SetActive(false);
            }
            foreach (UnityEngine.GameObject toActivate in objectInTriggeredState)
            {
                toActivate.SetActive(true);
            }
        }
        syncRotation();
    }

    void RestartLevelCallback()
    {
        if (!inited)
        {
            return;
        }
        triggeredTimestamp = -1;
        // Restores the start-time state and clears the trigger time, which also resets the tilt.
        triggeredState = originalTriggerState;
        mainMesh.transform.localPosition = originalPosition;
        mainMesh.transform.localRotation = originalRotation;

        // Clear removes any chain particles still in flight.
        chainsBreak.Clear();

        syncRotation();
    }

    public void setActive(bool activateState)
    {
        // Only INACTIVE to ACTIVE plays the particles and the one-liner; in any other state these
        // calls change nothing.
        if (activateState && triggeredState == TriggerState.INACTIVE)
        {
            triggeredState = TriggerState.ACTIVE;
            chainsBreak.Play();
            OneLiners.ringTriggerActivated();
        }

        if (!activateState && triggeredState == TriggerState.ACTIVE)
        {
            triggeredState = TriggerState.INACTIVE;
            chainsBreak.Clear();
        }
    }

    public void toggle()
    {
        // An inactive ring becomes active; active or triggered rings get setActive(false), which
        // leaves a triggered ring triggered.
        setActive(triggeredState == TriggerState.INACTIVE);
    }

    public void passThrough(FPSInputController controller)
    { 
        // During playback, live passes are ignored and only replayed RING_TRIGGER events get
        // through.
        if (!Replay.eventHandlingAllowed())
        {
            return;
        }

        if (triggeredState == TriggerState.ACTIVE)
        {
            triggeredState = TriggerState.TRIGGERED;
            triggeredTimestamp = UnityEngine.Time.time;
            // The event is recorded before the signal is sent, and it carries -1 if the ring has
            // no LevelObjectId.
            Replay.reportEvent(ReplayEvent.RING_TRIGGER, Replay.safeId(gameObject));
            TriggerObject.dispatchTriggerSignal(activateTargets, activateState, activateIsToggle, gameObject);

            // Sound, the metal-sign hand animation and screen shake play only when a controller is
            // passed.
            if (controller != null)
            {
                AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.chainsBreak, transform.position, 200f);
                if (GetComponent<MetalSign>())
                {
                    MetalSign.playHandAnimation();
                }
                controller.shakeScreen(1, 0.7f);
            }
        }
    }
}
