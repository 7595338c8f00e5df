/*
 * Plays a splash sound and video, then loads MainMenu once the video is not playing and more than
 * one second has passed since Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class IxriLioSplash : MonoBehaviour
{
	public VideoPlayer videoPlayer;

	private float timestamp;

	private void Start()
	{
		if (AudioManager.instance != null)
		{
			AudioManager.stopPlayingSoundtrack();
		}
		if (OneLiners.instance != null)
		{
			OneLiners.changeState(OneLiners.State.MENU);
		}
		base.GetComponent<AudioSource>().Play();
		timestamp = Time.time;
	}

	private void Update()
	{
		if (!videoPlayer.isPlaying && timestamp + 1f < Time.time)
		{
			SceneManager.LoadScene("MainMenu");
		}
	}
}
