using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class Sound3D : MonoBehaviour
{
	/** The sound clip name in the Sounds 3D folder to play. */
	public string clipName = "";

	/** The minimum distance at which the sound gets loudest. */
	public float minDistance = 1.0f;

	/** The maximum distance at which the sound gets quietest. */
	public float maxDistance = 5.0f;

	/** For every trigger the 3D sound will need before it goes from inactive to active. This defaults to infinite. */
	public int triggersRequired = -1;

	/** If true, and if this is a moving object, the sound will auto stop when the object it is attached to does not move for a frame. */
	public bool stopWhenMovingObjectStops = true;

	/** If enabled, active when the level starts, else, inactive. */
	public bool startActive;

	/** Delay in seconds from when this sound is triggered to play to when it actually plays. */
	public float delay;

	/** If not 0, dim the music volume for this amount of seconds whenever this sound plays. */
	public float dimMusicTime;

	public bool loop;

	private AudioSource source;
	private int triggers;
	private float activated;

	private bool inited;

	private void Awake()
	{
        // Created in Awake so that source exists before any setActive call from another Start.
        source = AudioManager.create3DSource(gameObject, loop, maxDistance, minDistance);
    }

	private void Start ()
	{
		// Registered here and removed in OnDestroy so that a destroyed emitter is not called on
		// restart.
		Game.restartLevelCallbacks.Add(RestartLevelCallback);

		inited = true;
		RestartLevelCallback();
	}

	private void OnDestroy()
	{
		Game.restartLevelCallbacks.Remove(RestartLevelCallback);
	}

	private void Update ()
	{
		// The !source.isPlaying check stops a looping or still-playing clip from being restarted.
		if (activated >= 0f && !source.isPlaying && Time.time - activated >= delay)
		{
			AudioManager.Sound[] clips = AudioManager.get3DSoundsByName(clipName);
			if (clips.Length == 0)
			{
				Debug.Log("THERE ARE NO SOUNDS WITH CLIP NAME " + clipName);
				return;
			}

			AudioManager.playRandom3DSound(source, clips);
			if (dimMusicTime > 0f)
			{
				AudioManager.dimMusicTemporarily(dimMusicTime);
			}
			// Clears the pending request so that the clip plays once per activation.
			activated = -1f;
		}
	}

	private void play()
	{
		activated = Time.time;
	}
	
	private void stop()
	{
        source.Stop();
		activated = -1f;
    }

	public void setActive(bool activateState, bool force = false)
	{
		// Uses the isPlaying state of the source. During the delay the sound counts as inactive,
		// so a second activation just resets the start time, while a deactivation cancels it.
		if (activateState == source.isPlaying && (activateState || activated < 0f))
		{
			return;
		}
		// Only calls that are not forced advance the counter. Example: with triggersRequired 2,
		// the first call is ignored and the second acts.
		if (!force && triggersRequired != -1 && ++triggers < triggersRequired)
		{
			return;
		}

		if (activateState)
		{
			play();
		}
		else
		{
			stop();
		}
	}

	public void RestartLevelCallback()
	{
		if (!inited)
		{
			return;
		}

		triggers = 0;

		// Stopping first means setActive(startActive) is not skipped because of a sound left over
		// from before the restart.
		stop();
		setActive(startActive, true);	
	}
}
