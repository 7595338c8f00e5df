/*
 * Flashes the object's _TintColor once over 0.25 s from Start, mirrors the pulse to an optional
 * Speaker, then resets both and removes only this component.
 */
using UnityEngine;

public class JumpPlateBlink : MonoBehaviour {

	private Material material;
	private float startTimestamp;
	private Speaker speaker;

	private void Awake(){
		MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
		if(meshRenderer){
			// The renderer's material property gives this object its own material instance, so the
			// tint changes only this object.
			material = meshRenderer.material;
		}else{
			SkinnedMeshRenderer skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();
			material = skinnedMeshRenderer.material;
		}
        speaker = GetComponent<Speaker>();
    }

	// Use this for initialization
	void Start () {
		startTimestamp = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - startTimestamp < 0.25f){
			// Half a sine period rises from 0 to 1 and back to 0; at 0.125 s the value is 1, which
			// makes the tint white times 2.5.
			float value = Mathf.Sin((Time.time - startTimestamp) / 0.25f * Mathf.PI);
			Color temp = Color.white * (1 + value * 1.5f);
			material.SetColor("_TintColor", temp);
            if(speaker != null)
            {
                speaker.blinkValue = value;
            }
        } else {
            if (speaker != null)
            {
                speaker.blinkValue = 0;
            }

            material.SetColor("_TintColor", Color.white);
			Destroy(this);
		}
	}
}
