/*
 * Swings the object back and forth about its vertical axis. The swing is timed from the last level
 * restart. The physics body moves in FixedUpdate, and a duplicated view hierarchy is smoothed with
 * TransformInterpolation in LateUpdate. A trail child slides along x with the swing angle, and a
 * whoosh plays each time the swing reverses. A level restart resets the pose, the active flag and
 * the trigger count.
 */
using System.Collections.Generic;
using Rewired;
using UnityEngine;

public class AxeAnimation : MonoBehaviour
{
	public float speed = 3f;
	public float angleRange = 40f; // Angle in degrees
	private TransformInterpolation viewInterpolation = new TransformInterpolation();

	public float offset = 0;

	public bool startActiveValue = true;
	/// <summary>
	/// With -1, setActive applies at once. Otherwise calls are counted, and only the
	/// triggersRequired-th call and later ones change the active flag.
	/// </summary>
	public int triggersRequired = -1;

	public GameObject soundSource;
	public GameObject trail;
	TrailRenderer trailRenderer;
	float maxTrailX = 2f;

	private Vector3 originalPosition;
	private Quaternion originalRotation;

	bool active;
	int triggersFired;

	float previousAngle;
	bool rising;

	AudioSource axeWhooshAudioSource;

	public GameObject view;
	bool inited;

	void Start()
	{
		Game.restartLevelCallbacks.Add(RestartLevelCallback);

		view = TransformInterpolation.duplicateGameObjectViewHierarchy(transform, transform.parent, true, false);

		originalPosition = transform.localPosition;
		originalRotation = transform.rotation;

		axeWhooshAudioSource = AudioManager.create3DSource(soundSource);
		axeWhooshAudioSource.maxDistance = 30;

		trailRenderer = trail.GetComponent<TrailRenderer>();

		// RestartLevelCallback does nothing until this flag is set, so the pose and audio source
		// are captured before any reset runs.
		inited = true;
		RestartLevelCallback();
	}

	void OnDestroy()
	{
		Game.restartLevelCallbacks.Remove(RestartLevelCallback);
	}

	private void FixedUpdate()
	{
		if (!active) return;

		simulate();

		TransformInterpolation.addFixedUpdate(viewInterpolation, transform);
	}

	void LateUpdate()
	{
		// Set interpolated view
		TransformInterpolation.interpolateTo(viewInterpolation, view.transform);
	}

	/// <summary>
	/// Maps the angle linearly to a trail x offset. With angleRange 40 and maxTrailX 2 the divisor
	/// is 10, so angle 20 gives -2 and angle -10 gives 1.
	/// </summary>
	private float angleToLocalPosition(float angle)
	{
		float angleRad = angleRange / 2;
		float pos = -angle / (angleRad / maxTrailX);
		return pos;
	}

	void simulate()
	{
		if (angleRange == 0) return;

		float sinValue = Mathf.Sin((FPSInputController.freezeTime - Game.restartTimestamp + offset) * speed);
		// The easing keeps the sign but pushes magnitudes outward, so the axe lingers near its
		// ends: |sin| 0.5 becomes about 0.65. The result spans plus or minus half of angleRange.
		float angle = ((sinValue < 0 ? -1 : 1) * (1 - Mathf.Pow(1 - Mathf.Abs(sinValue), 1.5f))) * angleRange * 0.5f;

		GetComponent<Rigidbody>().MoveRotation(originalRotation * Quaternion.Euler(0, angle, 0));

		Vector3 lp = trail.transform.localPosition;
		lp.x = angleToLocalPosition(angle);
		trail.transform.localPosition = lp;

		// The trail shows only while its offset stays within 90% of maxTrailX, which hides it near
		// the swing extremes.
		trailRenderer.enabled = (trail.transform.localPosition.x < maxTrailX * 0.9f && trail.transform.localPosition.x > -maxTrailX * 0.9f);

		bool previousRising = rising;
		rising = angle > previousAngle;
		if (previousRising != rising)
			AudioManager.playRandom3DSound(axeWhooshAudioSource, AudioManager.sounds3D.axeWhoosh);

		previousAngle = angle;
	}

	void RestartLevelCallback()
	{
		if (!inited)
			return;

		transform.localPosition = originalPosition;
		transform.rotation = originalRotation;

		active = startActiveValue;
		triggersFired = 0;
		previousAngle = 0;
		rising = false;

		axeWhooshAudioSource.Stop();

		// Posing for time zero and then snapping the interpolation stops the view from blending in
		// from its pre-restart pose.
		simulate();

		TransformInterpolation.initTo(viewInterpolation, transform);
	}

	public void setActive(bool activateState)
	{
		if (triggersRequired == -1)
		{
			active = activateState;
			return;
		}

		if (++triggersFired >= triggersRequired)
			active = activateState;
	}

	public bool isActive()
	{
		return active;
	}

	void OnDisable()
	{
		if (view != null)
			view.SetActive(false);
	}

	void OnEnable()
	{
		if (view != null)
			view.SetActive(true);
	}
}
