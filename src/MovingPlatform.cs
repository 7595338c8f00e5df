/*
 * Moves an object along an ordered list of waypoints in FixedUpdate, computing each pose from
 * elapsed time rather than stepping, and mirrors the pose onto a duplicated view hierarchy. Before
 * each move it saves the previous local position, rotation and matrix, and the Platform base
 * exposes the matrix. The platform is either disabled, enabled through setActive, or driven from
 * the level start. A restart resets its pose, counters and mode. Playback wraps, bounces or stops
 * at the last waypoint.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Platform : MonoBehaviour
{

    /// <summary>
    /// Holds the world matrix from before the latest move or reset, so readers can compare it with
    /// the current transform.
    /// </summary>
    [System.NonSerialized]
    public Matrix4x4 previousLocalToWorldMatrix;
}

public class MovingPlatform : Platform
{

    [System.Serializable]
    public struct Waypoint
    {
        /// <summary>
        /// The local position reached at the end of this segment.
        /// </summary>
        public Vector3 position;
        /// <summary>
        /// Applied as a world rotation, not a local one.
        /// </summary>
        public Quaternion rotation;
        /// <summary>
        /// The travel time from the previous point; wait is then spent holding at this one.
        /// </summary>
        public float duration;
        public float wait;
        public int index;
    }

    public MovingPlatform.Waypoint[] waypoints;
    public const int ACTIVE_DISABLED = 0, ACTIVE_ENABLED = 1, ACTIVE_ENABLED_FROM_START = 2;
    public int startActiveValue = ACTIVE_DISABLED;
    /// <summary>
    /// A value of -1 lets every setActive call apply; otherwise, state changes only once setActive
    /// has been called this many times.
    /// </summary>
    public int triggersRequired = -1;
    public bool loop = false;
    public bool loopBounce = false;
    public float delay = 0;

    Vector3 originalPosition;
    Quaternion originalRotation;
    Vector3 previousPosition;
    Quaternion previousRotation;

    private bool isMovingForward;

    int triggersFired = 0;
    int activeType = ACTIVE_DISABLED;

    private float timeCounter = 0.0f;

    public GameObject view;
    private bool inited = false;

    void Awake()
    {
        if ( Game.assetProcessors > 0 ) {
            return;
        }
        view = TransformInterpolation.duplicateGameObjectViewHierarchy(transform, transform.parent, true, true);
    }

    private void OnDestroy()
    {
        Destroy(view);
        Game.restartLevelCallbacks.Remove(RestartLevel);
    }

    private void Start()
    {
        Game.restartLevelCallbacks.Add(RestartLevel);
        originalPosition = transform.localPosition;
        // Rotation is stored in world space while position is local, matching how waypoints are
        // applied.
        originalRotation = transform.rotation;
        inited = true;

        RestartLevel();
    }

    private void RestartLevel()
    {
        if (!inited)
            return;

        transform.localPosition = originalPosition;
        transform.rotation = originalRotation;
        previousPosition = transform.localPosition;
        previousRotation = transform.rotation;
        previousLocalToWorldMatrix = transform.localToWorldMatrix;
        this.isMovingForward = true;
        this.triggersFired = 0;
        this.activeType = this.startActiveValue;
        this.timeCounter = 0;
    }

    private void FixedUpdate()
    {
        if (activeType == ACTIVE_ENABLED_FROM_START)
        {
            // This mode measures from the level restart, so the pose depends only on time since
            // the restart, not on when the mode was set.
            timeCounter = Time.time - Game.restartTimestamp;
        } 
        else if (activeType == ACTIVE_ENABLED)
        {
            // Accumulating only while enabled lets a re-enabled platform resume where it stopped.
            timeCounter += Time.deltaTime;
        }
        else
        {
            // disabled
            return;
        }
        

        float currentTime = Mathf.Max(timeCounter - delay, 0);

        float wholeDuration = calculateWholeDuration();
        float seconds = 0;

        if (loop)
        {
            // For example, a wholeDuration of 6 and a currentTime of 14 give loops = 2 and seconds
            // = 2.
            int loops = (int)(currentTime / wholeDuration);
            seconds = currentTime - wholeDuration * loops;
        }
        else if (loopBounce)
        {
            // Odd loop counts run backwards: with a wholeDuration of 6 and a currentTime of 8,
            // loops is 1 and seconds is 6 - 2 = 4. A flip of direction is broadcast to this object
            // and its children.
            int loops = (int)(currentTime / wholeDuration);
            bool movingForward = loops % 2 == 0;

            if (movingForward != isMovingForward)
                BroadcastMessage("OnLoopDirectionChange", SendMessageOptions.DontRequireReceiver);
           
            isMovingForward = movingForward;

            if (movingForward)
                seconds = currentTime - wholeDuration * loops;
            else
                seconds = wholeDuration - (currentTime - wholeDuration * loops);
        }
        else
        {
           seconds = Mathf.Min(currentTime, wholeDuration);

           // Once the end is reached, the sound is stopped again on every fixed step.
           if (seconds == wholeDuration)
           {
                stopSound();
           }
        }

        float secondsCounter = 0;
        int currentWaypoint = -1;
        float currentOffset = -1;
        for (int i = 0; i < waypoints.Length; i++)
        {
            // Each waypoint owns a span of travel plus wait; a zero span becomes 0.001 s so the
            // division below stays finite.
            float duration = waypoints[i].duration + waypoints[i].wait;
            if (duration == 0) {
                duration = 0.001f;
            }
            float currentOffsetTmp = (seconds - secondsCounter) / duration;
            // Progress uses travel time only, so during the wait it passes 1 and is clamped,
            // holding the platform at the waypoint. For example, a duration of 2, a wait of 1 and
            // 2.5 s into the span give 0.83 for the span test and 1.25 for progress, which is
            // clamped to 1.
            currentOffset  = (seconds - secondsCounter) / waypoints[i].duration;
            currentWaypoint++;
            if (currentOffsetTmp >= 0 && currentOffsetTmp <= 1)
            {
                currentOffset = Mathf.Min(currentOffset, 1);
                break;
            }

            secondsCounter += waypoints[i].duration + waypoints[i].wait;
        }

        // The first segment starts from the pose saved in Start.
        Vector3 startPosition = currentWaypoint == 0 ? originalPosition : waypoints[currentWaypoint - 1].position;
        Vector3 endPosition = waypoints[currentWaypoint].position;

        previousPosition = transform.localPosition;
        previousRotation = transform.rotation;
        previousLocalToWorldMatrix = transform.localToWorldMatrix;

        transform.localPosition = Vector3.Lerp(startPosition, endPosition, currentOffset);

        Quaternion startRotation = currentWaypoint == 0 ? originalRotation : waypoints[currentWaypoint - 1].rotation;
        Quaternion endRotation = waypoints[currentWaypoint].rotation;

        transform.rotation = Quaternion.Slerp(startRotation, endRotation, currentOffset);
        TransformInterpolation.syncDuplicatedHierarchy(view.transform, transform);
    }

    void stopSound()
    {
        Sound3D sound = GetComponent<Sound3D>();
        if (sound && sound.stopWhenMovingObjectStops)
        {
            sound.setActive(false, false);
        }
    }

    public void setActive(bool activateState, bool force = false)
    {
        // When triggersRequired is -1, short-circuiting skips the increment; otherwise every call
        // counts, so with 3 required, the first two calls change nothing unless force is set.
        bool isTime = triggersRequired == -1 || ++triggersFired >= triggersRequired;
        if (isTime || force)
        {
            activeType = activateState ? ACTIVE_ENABLED : ACTIVE_DISABLED;
        }

        // This runs whenever the platform ends up enabled, including when it was already enabled
        // before this call.
        if (activeType == ACTIVE_ENABLED)
        {
            if (GetComponent<MetalSign>())
            {
                MetalSign.playHandAnimation();
            }

            OneLiners.movingPlatformActivated();
        }
    }

    public void toggle()
    {
        // ACTIVE_ENABLED_FROM_START is not ACTIVE_DISABLED, so toggling it disables the platform.
        setActive(activeType == ACTIVE_DISABLED);
    }

    public void stopAndMoveToPreviousPosition()
    {
        activeType = ACTIVE_DISABLED;
        stopSound();

        // This moves halfway back: a current position of (4,0,0) and a previous one of (2,0,0)
        // give (3,0,0), while the rotation returns fully to the previous one; the previous fields
        // then match the result.
        Vector3 targetPosition = (transform.localPosition + previousPosition)/2.0f;

        transform.localPosition = targetPosition;
        transform.rotation = previousRotation;

        previousPosition = transform.localPosition;
        previousRotation = transform.rotation;
        previousLocalToWorldMatrix = transform.localToWorldMatrix;
    }

    float calculateWholeDuration()
    {
        float duration = 0;
        foreach (Waypoint waypoint in waypoints)
            duration += waypoint.duration + waypoint.wait;
        return duration;
    }

    /// <summary>
    /// Exchange-sorts by index in ascending order in O(n²), mutating and returning the same array;
    /// above 100 elements it logs an error but still sorts.
    /// </summary>
    public static MovingPlatform.Waypoint[] sortInPlace(MovingPlatform.Waypoint[] toSort) {
        if (toSort.Length > 100) {
            Debug.LogError("You souldn't be using this function with so many elements");
        }

        for (int i = 0; i < toSort.Length; i++) {
            for (int j = i + 1; j < toSort.Length; j++) {
                if (toSort[i].index > toSort[j].index) {
                    Waypoint temp = toSort[i];
                    toSort[i] = toSort[j];
                    toSort[j] = temp;
                }
            }
        }
        return toSort;
    }

    /// <summary>
    /// Keeps the separate view object's active state in step with this component.
    /// </summary>
    private void OnDisable() {
        if (view != null) {
            view.SetActive(false);
        }
    }
    private void OnEnable() {
        if (view != null) {
            view.SetActive(true);
        }
    }
}
