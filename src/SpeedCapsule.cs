/*
 * Pickup that spins and bobs above its starting pose, hides itself and plays a sound when picked
 * up, and reappears on each level restart through a callback registered in Start and removed in
 * OnDestroy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SpeedCapsule : MonoBehaviour
{
	private Quaternion originalRotation;
	private Vector3 originalPosition;

	private bool inited;

	void Start ()
	{
		Game.restartLevelCallbacks.Add(RestartLevelCallback);

		originalRotation = transform.rotation;
	    originalPosition = transform.position;

		inited = true;
		// Running the restart callback here gives the first spawn the same visible, colliding,
		// emitting state as every later restart.
		RestartLevelCallback();
	}

	void OnDestroy()
	{
		Game.restartLevelCallbacks.Remove(RestartLevelCallback);
	}
	
	void Update ()
	{
		Vector3 rotation = originalRotation.eulerAngles;
        rotation.y += Time.time * 125;
	    transform.rotation = Quaternion.Euler(rotation);

        // sin² ranges from 0 to 1, so the height offset bobs between 0.1 and 0.2 units above
        // originalPosition; at Time.time 0 it is 0.1.
        transform.position = originalPosition + new Vector3(0.0f, (Mathf.Pow(Mathf.Sin(Time.time * 5.0f), 2) * 0.1f + 0.1f), 0.0f);
    }

	public void pickup()
	{
		// Disabling the collider stops a second pickup until the restart callback turns it back
		// on.
		gameObject.GetComponent<SphereCollider>().enabled = false;
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		gameObject.GetComponent<ParticleSystem>().Stop();
		gameObject.GetComponent<ParticleSystem>().Clear();
		AudioManager.play2DSound(AudioManager.sounds2D.powerup, false, 1f);
	}

	public void RestartLevelCallback()
	{
		if (!inited)
		{
			return;
		}

		gameObject.GetComponent<SphereCollider>().enabled = true;
		gameObject.GetComponent<MeshRenderer>().enabled = true;
		gameObject.GetComponent<ParticleSystem>().Play();
	}
}
