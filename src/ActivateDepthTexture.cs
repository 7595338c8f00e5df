/*
 * Turns on the camera's depth texture unless quality is below SeumLow.
 */
using UnityEngine;

public class ActivateDepthTexture : MonoBehaviour {

	void Awake () {
        if (!UnityUtils.checkQualityLevelMoreOrEqual("SeumLow"))
            base.enabled = false;
	}

	void Start () {
		GetComponent<Camera>().depthTextureMode |= DepthTextureMode.Depth;
	}
}
