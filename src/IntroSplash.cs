/*
 * Boots the game. It quits when Steam asks for a relaunch through the client, runs common init,
 * and starts loading MainMenu in the background with activation held back. Update moves a timer
 * along the animation curve to fade the logo. The first time the curve passes its last key,
 * ixriLio is cleared and the logo stops drawing. On the next Update the curve is still past its
 * end, so activation of the loaded scene is allowed.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroSplash : MonoBehaviour
{
	public AnimationCurve animationCurve;

	public const uint appId = 457210u;

	public const uint demoId = 468430u;

	public const uint dlcSoundtrackId = 506910u;

	public const uint dlc1Id = 713560u;

	public const uint dlc2Id = 1949040u;

	private Matrix4x4 middleCenterMatrix;

	private float timer;

	private float timePerLogo;

	private float alpha;

	private bool ixriLio;

	private AsyncOperation loadSceneResult;

	private void Start()
	{
		if (SteamAPI.RestartAppIfNecessary(new AppId_t(appId)))
		{
			Application.Quit();
			return;
		}
		Debug.Log("Starting Seum " + MainMenu.getSeumVersion());
		Game.commonInit();
		loadSceneResult = SceneManager.LoadSceneAsync("MainMenu");
		// Holding activation lets MainMenu load during the splash without switching to it.
		loadSceneResult.allowSceneActivation = false;
		IntroSplashPsd.init();
		middleCenterMatrix = SeumUI.responsiveMatrix(0.5f, 0.5f, 0f, 0f);
		timer = 0f;
		timePerLogo = 3f;
		alpha = 0f;
		ixriLio = true;
		Game.inFocus = true;
		GameCursor.lockCursor();
		ModLoader.Initialize();
	}

	private void Update()
	{
		// The timer does not start until after the first frame and the first half second.
		if (Time.frameCount > 1 && Time.time > 0.5f)
		{
			timer += Time.deltaTime;
			// The curve is sampled over 3 seconds per logo. For example, timer 1.5 gives curveTime 0.5.
			float curveTime = timer / timePerLogo;
			alpha = animationCurve.Evaluate(curveTime);
			Keyframe keyframe = animationCurve[animationCurve.length - 1];
			if (curveTime > keyframe.time)
			{
				if (ixriLio)
				{
					ixriLio = false;
				}
				else
				{
					loadSceneResult.allowSceneActivation = true;
				}
			}
		}
	}

	private void LateUpdate()
	{
		Game.commonLateUpdate();
	}

	private void OnGUI()
	{
		GUI.matrix = middleCenterMatrix;
		if (ixriLio)
		{
			IntroSplashPsd.draw_PineLogo(0f, 0f, alpha, 1f, 1f, 1f);
		}
	}
}
