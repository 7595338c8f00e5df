/*
 * Gives the gate a looping 3D ambience sound, created and started once in Awake.
 */
using UnityEngine;


public class Gate : MonoBehaviour
{
	public AudioSource audioSource;
	
	private void Awake ()
	{
		audioSource = AudioManager.create3DSource(this.gameObject, true, 15.0f);
		AudioManager.play3DSound(audioSource, AudioManager.sounds3D.portalAmbienceLoud, true);
    }
}
