/*
 * Drives a trigger prop through its ACTIVE, TRIGGERED and other states, and fans each activation
 * out to named target objects in the level. activate() moves the trigger from ACTIVE to TRIGGERED
 * once, then calls dispatchTriggerSignal, which finds every target by name and drives whichever
 * known components it carries. Update only reads triggeredState to show fire or gas and to aim the
 * arrow. Start registers RestartLevelCallback with Game, and that callback restores the state,
 * arrow, audio and trail particle captured at Start.
 */
using System;
using UnityEngine;

public class TriggerObject : MonoBehaviour
{
	public GameObject arrow;

	public GameObject gas;

	public GameObject fireEffect;

	public GameObject pumpkin;

	public string[] activateTargets;

	public bool activateIsToggle;

	public bool activateState = true;

	/// <summary>
	/// Restored from originalTriggerState on each level restart, so an edit made here in the
	/// inspector becomes the state every restart returns to.
	/// </summary>
	public TriggerState triggeredState = TriggerState.ACTIVE;

	private TriggerState originalTriggerState;

	public bool animateHand;

	private AudioSource bonefireAudioSource;

	private GameObject particle;

	private Vector3 sinVector3;

	private TrailRenderer particleTrail;

	private Quaternion originalArrowRotation;

	private int shootCounter;

	private bool inited;

	private void Start()
	{
		Game.restartLevelCallbacks.Add(RestartLevelCallback);
		originalTriggerState = triggeredState;
		originalArrowRotation = arrow.transform.rotation;
		bonefireAudioSource = AudioManager.create3DSource(base.gameObject, loop: true, 25f);
		// inited must be set before the call below, because RestartLevelCallback does nothing
		// until it is true; that call then spawns the first trail particle.
		inited = true;
		RestartLevelCallback();
		DateTime now = DateTime.Now;
		// Inside the date window this condition tests, the pumpkin replaces the normal mesh; on
		// any other day the mesh is shown and the pumpkin hidden.
		if ((now.Month == 10 && now.Day >= 28) || (now.Month == 11 && now.Day <= 1))
		{
			pumpkin.SetActive(value: true);
			GetComponent<MeshRenderer>().enabled = false;
		}
		else
		{
			pumpkin.SetActive(value: false);
			GetComponent<MeshRenderer>().enabled = true;
		}
		// Under a MovingPlatform or Rotator parent, the parent's view hierarchy is synced with its
		// own transform hierarchy, so this prop must already be placed under it when Start runs.
		MovingPlatform movingPlatform = GetComponentInParent<MovingPlatform>();
		if (movingPlatform != null)
		{
			TransformInterpolation.syncDuplicatedHierarchy(movingPlatform.view.transform, movingPlatform.gameObject.transform);
		}
		Rotator rotator = GetComponentInParent<Rotator>();
		if (rotator != null)
		{
			TransformInterpolation.syncDuplicatedHierarchy(rotator.view.transform, rotator.gameObject.transform);
		}
	}

	private void OnDestroy()
	{
		Game.restartLevelCallbacks.Remove(RestartLevelCallback);
	}

	private void Update()
	{
		// Fire shows only while TRIGGERED and gas only while ACTIVE, so any other state shows
		// neither.
		fireEffect.SetActive(triggeredState == TriggerState.TRIGGERED);
		gas.SetActive(triggeredState == TriggerState.ACTIVE);
		// The arrow points straight up by default and turns toward the first target only after
		// triggering; the name lookup repeats every frame and logs an error each frame if the
		// target is missing.
		Quaternion targetRotation = Quaternion.LookRotation(Vector3.up);
		if (triggeredState == TriggerState.TRIGGERED && activateTargets.Length != 0)
		{
			GameObject target = lookupTargetByName(activateTargets[0], base.gameObject);
			if (target)
			{
				targetRotation = Quaternion.LookRotation(target.transform.position - arrow.transform.position);
			}
		}
		// The turn rate is 1000 degrees per second, so at 60 frames per second the arrow turns
		// about 16.7 degrees per frame until it reaches the target rotation.
		arrow.transform.rotation = Quaternion.RotateTowards(arrow.transform.rotation, targetRotation, Time.deltaTime * 1000f);
	}

	private void RestartLevelCallback()
	{
		if (inited)
		{
			triggeredState = originalTriggerState;
			arrow.transform.rotation = originalArrowRotation;
			bonefireAudioSource.Stop();
			// The previous trail particle is replaced rather than reused, and the new one is
			// parented to the transient level container rather than to this prop.
			UnityEngine.Object.Destroy(particle);
			particle = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Props/TriggerTrailParticles"));
			particle.transform.position = base.transform.position;
			particle.transform.SetParent(Game.transientLevelContainer.transform);
			shootCounter = 0;
		}
	}

	private static GameObject lookupTargetByName(string activateTarget, GameObject debugTriggerReference)
	{
		// The exact name is tried first, then the same name with the "zXgenX" prefix; if both fail
		// the error is logged and null is returned.
		GameObject target = GameObject.Find(activateTarget);
		if (target == null)
		{
			target = GameObject.Find("zXgenX" + activateTarget);
		}
		if (target == null)
		{
			Debug.LogError("Can't find target for trigger: '" + debugTriggerReference.name + "' with target name: '" + activateTarget + "'");
		}
		return target;
	}

	public static void dispatchTriggerSignal(string[] activateTargets, bool activateState, bool activateIsToggle, GameObject debugTriggerReference)
	{
		// Targets that cannot be found are skipped. A single target may carry several of the
		// components below, and each one present is driven.
		foreach (string activateTarget in activateTargets)
		{
			GameObject target = lookupTargetByName(activateTarget, debugTriggerReference);
			if (target == null)
			{
				continue;
			}
			MovingPlatform movingPlatform = target.GetComponent<MovingPlatform>();
			if (movingPlatform)
			{
				// Only MovingPlatform, DartGun, Lock and RingTrigger honour activateIsToggle;
				// every other component type always receives activateState.
				if (activateIsToggle)
				{
					movingPlatform.toggle();
				}
				else
				{
					movingPlatform.setActive(activateState, false);
				}
			}
			AxeAnimation axeAnimation = target.GetComponent<AxeAnimation>();
			if (axeAnimation)
			{
				axeAnimation.setActive(activateState);
			}
			DartGun dartGun = target.GetComponent<DartGun>();
			if (dartGun)
			{
				if (activateIsToggle)
				{
					dartGun.toggle();
				}
				else
				{
					dartGun.setActive(activateState);
				}
			}
			Lock lockComponent = target.GetComponent<Lock>();
			if (lockComponent)
			{
				if (activateIsToggle)
				{
					lockComponent.toggle();
				}
				else
				{
					lockComponent.setActive(activateState);
				}
			}
			Saw saw = target.GetComponent<Saw>();
			if (saw)
			{
				saw.setActive(activateState);
			}
			SpikesAnimated spikesAnimated = target.GetComponent<SpikesAnimated>();
			if (spikesAnimated)
			{
				spikesAnimated.setActive(activateState, false);
			}
			RingTrigger ringTrigger = target.GetComponent<RingTrigger>();
			if (ringTrigger)
			{
				if (activateIsToggle)
				{
					ringTrigger.toggle();
				}
				else
				{
					ringTrigger.setActive(activateState);
				}
			}
			// A child trigger is only armed, moving from INACTIVE to ACTIVE; it is not fired, and
			// a trigger in any other state is left unchanged.
			TriggerObject triggerObject = target.GetComponentInChildren<TriggerObject>();
			if (triggerObject && triggerObject.triggeredState == TriggerState.INACTIVE)
			{
				triggerObject.triggeredState = TriggerState.ACTIVE;
			}
			Sound2D sound2D = target.GetComponent<Sound2D>();
			if (sound2D)
			{
				sound2D.setActive(activateState, false);
			}
			foreach (Sound3D sound3D in target.GetComponents<Sound3D>())
			{
				sound3D.setActive(activateState, false);
			}
			Rotator rotator = target.GetComponent<Rotator>();
			if (rotator)
			{
				rotator.activate(activateState);
			}
			// A Mine is activated whatever activateState says.
			Mine mine = target.GetComponent<Mine>();
			if (mine)
			{
				mine.activate();
			}
			GhostPlatform ghostPlatform = target.GetComponent<GhostPlatform>();
			if (ghostPlatform)
			{
				ghostPlatform.setActive(activateState, activateState);
			}
		}
	}

	public void activate()
	{
		if (!Replay.eventHandlingAllowed())
		{
			return;
		}
		if (Game.isSinglePlayer() && Game.startedFrom == StartedFrom.LEVEL_EDITOR)
		{
			shootCounter++;
			// Only counts in single player started from the level editor; exactly the 66th call loads
			// level 165.
			if (shootCounter == 66)
			{
				Game.startLevel(165);
			}
		}
		// Only the ACTIVE to TRIGGERED transition dispatches anything, so later calls change
		// nothing except the counter above until a restart restores the state.
		if (triggeredState == TriggerState.ACTIVE)
		{
			triggeredState = TriggerState.TRIGGERED;
			// The replay id comes from the parent object, so this component needs a parent
			// transform.
			Replay.reportEvent(ReplayEvent.TRIGGER, Replay.safeId(base.transform.parent.gameObject));
			dispatchTriggerSignal(activateTargets, activateState, activateIsToggle, base.gameObject);
			AudioManager.play3DSoundAtPosition(AudioManager.sounds3D.ignite, base.transform.position, 1000f, 1000f);
			AudioManager.play3DSound(bonefireAudioSource, AudioManager.sounds3D.bonefire);
			if (GetComponentInParent<MetalSign>())
			{
				MetalSign.playHandAnimation();
			}
			OneLiners.triggerActivated(Vector3.Distance(base.gameObject.transform.position, CharacterView.instance.transform.position));
		}
	}
}
