using UnityEngine;
using UnityEngine.SceneManagement;

public class Sound2D : MonoBehaviour
{
	/** The sound clip name in the Sounds 2D folder to play. */
	public string clipName = "";

	/** For every trigger the 2D sound will need before it goes from inactive to active. This defaults to infinite. */
	public int triggersRequired = -1;

	/** If enabled, active when the level starts, else, inactive. */
	public bool startActive;

	/** Delay in seconds from when this sound is triggered to play to when it actually plays. */
	public float delay;

	private AudioManager.Sound sound;
	/// <summary>
	/// Counts calls to setActive that were not forced, and is reset on restart.
	/// </summary>
	private int triggers;
	/// <summary>
	/// Holds the Time.time when the sound was requested, or -1 when nothing is pending.
	/// </summary>
	private float activated;

	private bool inited;

	private void Start ()
	{
		inited = true;
		RestartLevelCallback();
	}

	private void Update ()
	{
		// Waits delay seconds after play(). If no clips match, activated stays set and the lookup
		// is retried every frame.
		if (activated >= 0f && sound == null && Time.time - activated >= delay)
		{
			AudioManager.Sound[] clips = AudioManager.get2DSoundsByName(clipName);
			if (clips.Length == 0)
			{
				Debug.Log("THERE ARE NO SOUNDS WITH CLIP NAME " + clipName);
				return;
			}
			sound = AudioManager.playRandom2DSound(clips, false, 1f);
            activated = -1f;
		}
	}

	private void play()
	{
        activated = Time.time;
	}

	private void stop()
	{
		if (sound != null)
		{
			AudioManager.stop2DSound(sound);
			sound = null;
		}
		activated = -1f;
	}

	public void setActive(bool activateState, bool force = false)
	{
		// Compares against an existing sound handle or a pending request, so a request that is
		// pending but not yet playing counts as active.
		if (activateState == (sound != null || activated >= 0f))
		{
			return;
		}
		// Every call that is not forced counts, including deactivation requests. Example: with
		// triggersRequired 3, the third call acts.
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

	/// <summary>
	/// Nothing registers this callback in this file, so here it runs only from Start.
	/// </summary>
	public void RestartLevelCallback()
	{
		if (!inited)
		{
			return;
		}

		triggers = 0;

		stop();
		setActive(startActive, true);	
	}
}
