using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

/// <summary>
/// Draws a full-screen fade using static state that is shared across scenes. Only one intro or
/// outro is tracked at a time.
/// </summary>
public class SimpleTransition
{
	/// <summary>
	/// This is in 1920x1080 design units, and the stretch matrix scales it to the real screen.
	/// </summary>
	private static Rect fullscreenRect = new Rect(0f, 0f, 1920, 1080);

	private static Color baseColor;
	/// <summary>
	/// A negative timestamp means that phase is not running. Values far in the past also keep
	/// inProgress() false.
	/// </summary>
	private static float introTimestamp = -1000f;
	private static float outroTimestamp = -1000f;

	private const float DURATION_OUTRO = 0.8f;
	private const float DURATION_INTRO = 0.4f;

	private static Texture2D whiteTexture;

	/// <summary>
	/// Draws only on Repaint, and restores the GUI color and box background afterwards so that
	/// other IMGUI drawing is not tinted.
	/// </summary>
	private static void drawRect(Rect position, Color color)
	{
		if (Event.current.type == EventType.Repaint)
		{
			Texture2D backupTexture = GUI.skin.box.normal.background;
			Color baseColor = GUI.color;
			GUI.color = color;
			GUI.skin.box.normal.background = whiteTexture;
			GUI.Box(position, "");
			GUI.color = baseColor;
			GUI.skin.box.normal.background = backupTexture;
		}
	}

	/// <summary>
	/// Must run before draw(), otherwise the box uses a null background.
	/// </summary>
	public static void init()
	{
		if (whiteTexture == null)
		{
			whiteTexture = new Texture2D(1, 1);
			whiteTexture.SetPixel(0, 0, Color.white);
			whiteTexture.Apply();
		}
	}

	/// <summary>
	/// The outro ramps alpha from 0 to 1 over 0.8 s and the intro ramps it from 1 to 0 over 0.4 s.
	/// Since each start resets the other timestamp, at most one branch applies.
	/// </summary>
	public static void draw()
	{
		// Every stash must be paired with the unstash below.
		SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
		Color c = baseColor;
		if (outroTimestamp >= 0f)
		{
			c.a = Mathf.Clamp01((Time.unscaledTime - outroTimestamp) / DURATION_OUTRO);
		}
		if (introTimestamp >= 0f)
		{
			c.a = 1f - Mathf.Clamp01((Time.unscaledTime - introTimestamp) / DURATION_INTRO);
		}
		drawRect(fullscreenRect, c);
		SeumUI.unstashMatrix();
	}

	/** Begin the "window appearing" transition effect. If color is specified, also change the color of the window. */
	public static void startIntro(Color? color = null)
	{
		if (color != null)
		{
			baseColor = (Color) color;
		}

		introTimestamp = Time.unscaledTime;
		outroTimestamp = -10000f;
	}

	/** Begin the "window fading away" transition effect. If color is specified, also change the color of the window. */
	public static void startOutro(Color? color = null)
	{
		if (color != null)
		{
			baseColor = (Color) color;
		}

		outroTimestamp = Time.unscaledTime;
		introTimestamp = -10000f;
	}

	/** Return true if an intro or outro effect is currently in progress. */
	public static bool inProgress()
	{
		// Right after startIntro the outro stamp is -10000, so only the intro window of 0.4 s
		// counts.
		return (Time.unscaledTime - introTimestamp <= DURATION_INTRO || Time.unscaledTime - outroTimestamp <= DURATION_OUTRO);
	}

	public static bool waitingForIntro()
	{
		// The screen is fully faded out and stays that way until startIntro is called.
		return !inProgress() && outroTimestamp >= 0f;
	}

	public static bool waitingForOutro()
	{
		return !inProgress() && introTimestamp >= 0f;
	}
}
