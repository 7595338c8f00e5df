using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/** Used for the two spike trap variants which actually move, in particular 02_SpikeTrap and 03_SpikeTrap. 01_SpikeTrap actually uses the Animator component. */
public class SpikesAnimated : MonoBehaviour
{
	/**	Seconds to rise up/move forwards. */
	public float upTime;

	/**	Seconds to retract down/move back. */
	public float downTime;

	/** Animation curve for rising up. */
	public AnimationCurve upCurve;

	/** Animation curve for retracting down. */
	public AnimationCurve downCurve;

	/** The GameObject of the actual spikes. */
	public GameObject spikes;

	/** The kill area for players to disable. */
	public BoxCollider killArea;

	/** If enabled, activated when the level starts, else, inactive. */
	public bool activeOnStartup = true;

	/** For every trigger the spikes will need before it goes from inactive to active. This defaults to infinite. */
	public int triggersRequired = -1;

	/** Don't output power sounds from a source object; e.g., we are playing a looping noise for the entire trap and we don't
	 * wanna play another power coming out of the top of the looping noise resource. */
	public bool muteSound;

	/** Seconds to wait after starting before the spikes begin rising. */
	public float startDelay;

	// Animation curve magnitudes.
	private float outPosition = 0.85f;
	
	// Runtime variables.
	private float stateChangeTime;
	private bool active;
	private AudioSource audioSource;
	private float lastElapsedTime;
	private int triggersFired;

	public GameObject view;

	private bool inited;

	void Awake()
	{
		// A duplicate view hierarchy is created so rendering can be interpolated. Its life and
		// active state follow this object through OnDestroy, OnEnable and OnDisable.
		view = TransformInterpolation.duplicateGameObjectViewHierarchy(transform, transform.parent, true, true);
	}

	void OnDestroy()
	{
		Game.restartLevelCallbacks.Remove(RestartLevelCallback);
		Destroy(view);
	}

	void Start ()
	{
		Game.restartLevelCallbacks.Add(RestartLevelCallback);
		audioSource = AudioManager.create3DSource(gameObject, false, 20f);
		audioSource.mute = muteSound;

		inited = true;
		RestartLevelCallback();
	}
	
	void FixedUpdate ()
	{
		if (!active)
		{
			return;
		}
		// Subtracting restartTimestampOffset keeps the cycle phase relative to the time-shifted
		// level clock.
		float elapsedTime = Time.time - stateChangeTime - Game.restartTimestampOffset;
        Vector3 pos = spikes.transform.localPosition;
		if (elapsedTime < 0f)
		{
			// Still within the start delay: hold the spikes at the start of the rise.
			pos.z = upCurve.Evaluate(0f) * outPosition;
			spikes.transform.localPosition = pos;
			if (killArea.enabled)
			{
				killArea.enabled = false;
			}
			return;
		}
		// Each phase length is the time of the last key on its curve, so the curves' time axes
		// define the rise and retract durations.
		float animationTimeUp = upCurve[upCurve.length - 1].time;
		float animationTimeDown = downCurve[downCurve.length - 1].time;
		// One cycle is rise, hold up for upTime, retract, then hold down for downTime. Example:
		// 0.2+1+0.3+1.5 = 3 s.
		float animationCycleTime = animationTimeUp + upTime + animationTimeDown + downTime;
		float animationElapsedTime = Mathf.Repeat(elapsedTime, animationCycleTime);
		float lastAnimationElapsedTime = Mathf.Repeat(lastElapsedTime, animationCycleTime);
        // A wrap into a new cycle resets the previous time to 0, so the sound plays once at the
        // start of the rise.
        if (lastAnimationElapsedTime > animationElapsedTime)
        {
            lastAnimationElapsedTime = 0f;
        }
		bool killActive = true;
		if (animationElapsedTime < animationTimeUp)
		{
			// The sound also fires at level start, when lastElapsedTime was reset to 0.
			if (lastAnimationElapsedTime == 0f)
			{
				AudioManager.playRandom3DSound(audioSource, AudioManager.sounds3D.spikes);
			}
			pos.z = upCurve.Evaluate(animationElapsedTime) * outPosition;
	    }
		else if (animationElapsedTime < animationTimeUp + upTime)
		{
			pos.z = upCurve.Evaluate(animationTimeUp) * outPosition;
		}
        else if (animationElapsedTime < animationTimeUp + upTime + animationTimeDown)
		{
			pos.z = downCurve.Evaluate(animationElapsedTime - (animationTimeUp + upTime)) * outPosition;
		}
		else
		{
			pos.z = downCurve.Evaluate(animationTimeDown) * outPosition;
			// Only in the down hold is it safe to touch the spikes, and the collider is toggled
			// only when the state actually changes.
			killActive = false;
        }

        if (killArea.enabled != killActive)
        {
            killArea.enabled = killActive;
        }

		spikes.transform.localPosition = pos;
		lastElapsedTime = elapsedTime;
    }

	public void setActive(bool activateState, bool force = false)
	{
		// When the threshold is not met, active stays as it was, but the branch below still runs
		// for the current state.
		if (triggersRequired == -1 || force || ++triggersFired >= triggersRequired)
		{
			active = activateState;
		}
        if (active)
        {
            // Setting the change time in the future delays the first rise by startDelay.
            stateChangeTime = Time.time + startDelay;
        }
        else
        {
			Vector3 pos = spikes.transform.localPosition;
			// Snaps the spikes to the curve's start pose when deactivated, since FixedUpdate stops
			// moving them.
			pos.z = upCurve.Evaluate(0f) * outPosition;
			spikes.transform.localPosition = pos;
			killArea.enabled = false;
		}
    }

    public void RestartLevelCallback()
    {
        if (!inited)
        {
            return;
        }

        // Zeroing this lets the first frame after a restart play the rise sound.
        lastElapsedTime = 0f;
        triggersFired = 0;
        setActive(activeOnStartup, true);
	}

	void OnDisable()
	{
		if (view != null)
		{
			view.SetActive(false);
		}
	}

	void OnEnable()
	{
		if (view != null)
		{
			view.SetActive(true);
		}
	}
}
