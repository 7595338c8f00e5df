/*
 * Drives blend shape 0 each frame with random jitter up to 25, raised to blinkValue × 100 whenever
 * that is larger.
 */
using UnityEngine;

public class Speaker : MonoBehaviour
{
	private SkinnedMeshRenderer rendererSpeaker;
	public float blinkValue;

	void Awake()
	{
		rendererSpeaker = GetComponent<SkinnedMeshRenderer>();
	}
	
	void Update()
	{
		rendererSpeaker.SetBlendShapeWeight(0, Mathf.Max(Random.value * 25f, blinkValue * 100f));
	}
}
