/*
 * Turns a platform about one Euler axis at a fixed rate while it is active, and resets its pose,
 * activity and trigger count on every level restart. The physics pose changes in FixedUpdate. A
 * duplicated view hierarchy is interpolated between fixed steps in LateUpdate so the visible copy
 * moves smoothly. Activation comes through activate and can be made to wait for a set number of
 * trigger calls.
 */
using UnityEngine;

public class Rotator : Platform {
    public string axis = "x";
    public float speed = 30f;
	public bool startActiveValue = false;
	/// <summary>
	/// -1 means every activate call applies its state; any other value counts calls first.
	/// </summary>
	public int triggersRequired = -1;
	public int direction = 1;

    private Vector3 originalPosition;
    private Quaternion originalRotation;
    private bool active = false;
	private int triggersFired = 0;
    private float activeTime = 0f;

    private TransformInterpolation viewInterpolation = new TransformInterpolation();
    public GameObject view;
    /// <summary>
    /// Guards RestartLevelCallback so it does nothing before Awake has captured the original pose.
    /// </summary>
    private bool inited = false;

    void Awake() {
        Game.restartLevelCallbacks.Add(RestartLevelCallback);
        originalPosition = transform.localPosition;
        originalRotation = transform.rotation;

        inited = true;
        // Applying the reset here sets the initial state without waiting for a level restart.
        RestartLevelCallback();
        
        view = TransformInterpolation.duplicateGameObjectViewHierarchy(transform, transform.parent, true, false);
    }

    void OnDestroy() {
        Game.restartLevelCallbacks.Remove(RestartLevelCallback);
    }

    void RestartLevelCallback() {
        if (!inited) return;
      	transform.localPosition = originalPosition;
      	transform.rotation = originalRotation;
        // Setting the previous matrix to the restored pose leaves no movement between previous and
        // current right after a reset.
        previousLocalToWorldMatrix = transform.localToWorldMatrix;

        active = startActiveValue;
        triggersFired = 0;
        // A replay restarts with its wait time as a negative offset; a platform active from the
        // start has turned for that time already.
        activeTime = startActiveValue ? -Game.restartTimestampOffset : 0f;

        TransformInterpolation.initTo(viewInterpolation, transform);
    }

    void FixedUpdate() {
        if(active) {
            previousLocalToWorldMatrix = transform.localToWorldMatrix;

            // Angle is derived from fixed-step time spent active since restart, so every attempt replays
            // identically. Example: 2 s active at speed 30, direction 1 gives +60 degrees.
            activeTime += Time.fixedDeltaTime;

            // The rotation is rebuilt from the original angles on each step rather than
            // accumulated; an axis string other than "x", "y" or "z" keeps the original rotation.
            Vector3 rotation = originalRotation.eulerAngles;
            if(axis == "x") rotation.x += activeTime * speed * direction;
            if(axis == "y") rotation.y += activeTime * speed * direction;
            if(axis == "z") rotation.z += activeTime * speed * direction;

            transform.rotation = Quaternion.Euler(rotation);
        }

        // Records this step's pose for interpolation and brings the view copy's hierarchy in step
        // with the simulated one.
        TransformInterpolation.addFixedUpdate(viewInterpolation, transform);
        TransformInterpolation.syncDuplicatedHierarchy(view.transform, transform);
    }

    void LateUpdate() {
        TransformInterpolation.interpolateTo(viewInterpolation, view.transform);
    }

    public void activate(bool activateState) {
        // With triggersRequired 3, the first two calls only count, and the third and later calls
        // set active.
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
