/*
 * Each frame, sets the first blend shape to a random flicker up to 25, or to blinkValue scaled to
 * 0–100 when that is larger.
 */
using System;
using UnityEngine;

public class BigSpeaker : MonoBehaviour
{
	SkinnedMeshRenderer rendererSpeaker;
	public float blinkValue;

	void Awake ()
	{
		rendererSpeaker = GetComponent<SkinnedMeshRenderer>();
	}

	void Update ()
	{
		rendererSpeaker.SetBlendShapeWeight(0, Mathf.Max(UnityEngine.Random.value * 25, blinkValue*100));
	}
}
