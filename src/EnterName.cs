/*
 * Runs the name-entry screen. On start it stops any soundtrack, puts one-liners into the menu
 * state, and starts an intro sound and a looping sound at the same time. Update waits for the
 * first video to stop, then swaps in the looping clip and enables typing. Typed characters build
 * playerName, which OnGUI draws with a blinking cursor. Enter opens the account and loads the main
 * menu.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class EnterName : MonoBehaviour
{
	public AudioClip introSound;
	public AudioClip loopSound;
	public VideoClip loopVideoClip;
	private VideoPlayer movieTexture;
	public Font font;
	public Material loopMaterial;
	private bool works;
	public string playerName = "";
	private bool inputActive;
	private float firstClipTimestamp;

	private void Awake()
	{
		DateTime now = DateTime.Now;
		works = true;
		if (!works)
		{
			Application.Quit();
		}
		else
		{
			Game.commonInit();
		}
	}

	private void Start()
	{
		if (!works)
		{
			return;
		}
		if (AudioManager.instance != null)
		{
			AudioManager.stopPlayingSoundtrack();
		}
		if (OneLiners.instance != null)
		{
			OneLiners.changeState(OneLiners.State.MENU);
		}
		movieTexture = GetComponent<VideoPlayer>();
		// This stores a frame count, not a time, so the 20 in Update means twenty frames after
		// Start.
		firstClipTimestamp = Time.frameCount;
		AudioSource introSource = gameObject.AddComponent<AudioSource>();
		introSource.clip = introSound;
		introSource.loop = false;
		introSource.Play();
		AudioSource loopSource = gameObject.AddComponent<AudioSource>();
		loopSource.clip = loopSound;
		loopSource.loop = true;
		loopSource.Play();
	}

	private void Update()
	{
		if (!works)
		{
			return;
		}
		// This swap fires once. Afterwards the clip equals loopVideoClip, so the condition stays
		// false and inputActive stays set.
		if (!movieTexture.isPlaying && movieTexture.clip != loopVideoClip && firstClipTimestamp + 20f < Time.frameCount)
		{
			movieTexture.clip = loopVideoClip;
			movieTexture.isLooping = true;
			movieTexture.Play();
			inputActive = true;
		}
		if (!inputActive)
		{
			return;
		}
		string inputString = Input.inputString;
		string allowedChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_";
		for (int i = 0; i < inputString.Length; i++)
		{
			char c = inputString[i];
			if (c == '\b' && playerName.Length > 0)
			{
				playerName = playerName.Substring(0, playerName.Length - 1);
			}
			// A newline submits at any length, but a carriage return needs at least two
			// characters. The loop keeps going after a submit, so later characters in the same
			// frame are still handled.
			if (c == '\n' || (c == '\r' && playerName.Length > 1))
			{
				Accounts.current = Accounts.useAccount(playerName, "");
				LevelMetadata.init();
				SceneManager.LoadScene("MainMenu");
			}
			// Only letters, digits and underscore are kept, up to 16 characters. A backspace is
			// not in this set, so it is never appended.
			if (allowedChars.IndexOf(c) != -1 && playerName.Length < 16)
			{
				playerName += c.ToString();
			}
		}
	}

	private void OnGUI()
	{
		if (!inputActive)
		{
			return;
		}
		SeumUI.recalculateMatrices();
		SeumUI.initFont(font);
		// This scales a 1920x1080 layout to the screen; for example, a 960x540 screen gives 0.5 on
		// both axes.
		float x = (float)Screen.width / 1920f;
		float y = (float)Screen.height / 1080f;
		GUI.matrix = Matrix4x4.TRS(default(Vector3), Quaternion.identity, new Vector3(x, y, 1f));
		string cursorColor = "#440000";
		// The cursor is bright red in the first half of each second and dark red in the second
		// half.
		if (Time.time - Mathf.Floor(Time.time) < 0.5f)
		{
			cursorColor = "red";
		}
		string label = string.Format("<color=red><size=44>{0}</size></color><color={1}><size=44>|</size></color>", playerName, cursorColor);
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.Label(new Rect(0f, 785f, 1920f, 128f), label);
	}

	private void LateUpdate()
	{
		if (works)
		{
			Game.commonLateUpdate();
		}
	}
}
