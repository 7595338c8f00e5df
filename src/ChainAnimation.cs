/*
 * Sways the object around its starting rotation, using a random phase and a speed between 0.5 and
 * 1.
 */
using System;
using UnityEngine;

public class ChainAnimation : MonoBehaviour
{
	Quaternion originalRotation;
	public float angleChange = 30;

	public float randomOffset;
	public float speed;

	// Use this for initialization
	void Start ()
	{
		originalRotation = transform.rotation;

		randomOffset = UnityEngine.Random.value * Mathf.PI * 2;
		speed = 0.5f + UnityEngine.Random.value * 0.5f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Vector3 euler = originalRotation.eulerAngles;
		// The offset spans -1.5 to 0.5 times angleChange, so with 30 it runs from -45 to 15
		// degrees.
		euler.y += Mathf.Sin(Time.time * speed + randomOffset) * angleChange - angleChange * 0.5f;

		transform.rotation = Quaternion.Euler(euler);

	}
}
