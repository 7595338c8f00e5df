/*
 * Draws a replay screen layout with Unity's immediate-mode GUI: a full-size loading backdrop, a
 * bottom strip with a back button and a boxed playback-speed region, and player-name and message
 * images. The layout lives in public static pixel fields. init loads the five textures once. Each
 * draw_ method rebuilds its rectangle from the current x, y, width and height fields plus an
 * optional offset, and applies a temporary tint. All draw calls must run during GUI event
 * handling, and only after init; until then, the Texture fields are null.
 */
using UnityEngine;

public class ReplayPsd
{
	public static void init()
	{
		// Guards against reloading: only the first init call reaches Resources.Load, and every
		// later call returns here.
		if (ReplayPsd.inited)
		{
			return;
		}
		ReplayPsd.inited = true;
		// Each path is resolved under a Resources folder. An asset that is not found leaves its
		// field null instead of throwing.
		ReplayPsd.loadingBackground = Resources.Load<Texture>("ReplayPsd/loadingBackground");
		ReplayPsd.background = Resources.Load<Texture>("ReplayPsd/background");
		ReplayPsd.playerName = Resources.Load<Texture>("ReplayPsd/playerName");
		ReplayPsd.message = Resources.Load<Texture>("ReplayPsd/message");
		ReplayPsd.back = Resources.Load<Texture>("ReplayPsd/back");
	}

	private static bool inited = false;

	public static float loadingBackground_x = 0f;

	public static float loadingBackground_y = 0f;

	public static float loadingBackground_width = 1920f;

	public static float loadingBackground_height = 1080f;

	public static string loadingBackground_value = "";

	/// <summary>
	/// Built once, when the static fields are initialized, from the four floats above, which the
	/// textual initializer order has already set. Editing loadingBackground_x or the other floats
	/// later does not update this Rect, but it does change what draw_loadingBackground draws.
	/// </summary>
	public static Rect loadingBackground_rect = new Rect(ReplayPsd.loadingBackground_x, ReplayPsd.loadingBackground_y, ReplayPsd.loadingBackground_width, ReplayPsd.loadingBackground_height);

	public static Texture loadingBackground;

	public static float background_x = 0f;

	/// <summary>
	/// With y = 948 and height = 132, the strip spans rows 948 to 1080, which puts it along the
	/// bottom edge of the 1920 by 1080 loading backdrop.
	/// </summary>
	public static float background_y = 948f;

	public static float background_width = 1920f;

	public static float background_height = 132f;

	public static string background_value = "";

	public static Rect background_rect = new Rect(ReplayPsd.background_x, ReplayPsd.background_y, ReplayPsd.background_width, ReplayPsd.background_height);

	public static Texture background;

	public static float playerName_x = 551f;

	public static float playerName_y = 55f;

	public static float playerName_width = 818f;

	public static float playerName_height = 130f;

	public static string playerName_value = "";

	public static Rect playerName_rect = new Rect(ReplayPsd.playerName_x, ReplayPsd.playerName_y, ReplayPsd.playerName_width, ReplayPsd.playerName_height);

	public static Texture playerName;

	public static float message_x = 788f;

	public static float message_y = 492f;

	public static float message_width = 334f;

	public static float message_height = 69f;

	public static string message_value = "";

	public static Rect message_rect = new Rect(ReplayPsd.message_x, ReplayPsd.message_y, ReplayPsd.message_width, ReplayPsd.message_height);

	public static Texture message;

	/// <summary>
	/// Spans x 1272 to 1877 and y 971 to 1057, so it lies fully inside the bottom strip, toward its
	/// right end.
	/// </summary>
	public static float playbackSpeed_area_x = 1272f;

	public static float playbackSpeed_area_y = 971f;

	public static float playbackSpeed_area_width = 605f;

	public static float playbackSpeed_area_height = 86f;

	public static string playbackSpeed_area_value = "";

	public static Rect playbackSpeed_area_rect = new Rect(ReplayPsd.playbackSpeed_area_x, ReplayPsd.playbackSpeed_area_y, ReplayPsd.playbackSpeed_area_width, ReplayPsd.playbackSpeed_area_height);

	public static float back_x = 19f;

	/// <summary>
	/// The button spans y 930 to 1071, so its top 18 pixels rise above the strip that starts at
	/// 948.
	/// </summary>
	public static float back_y = 930f;

	public static float back_width = 284f;

	public static float back_height = 141f;

	public static string back_value = "";

	public static Rect back_rect = new Rect(ReplayPsd.back_x, ReplayPsd.back_y, ReplayPsd.back_width, ReplayPsd.back_height);

	public static Texture back;

	public static void draw_loadingBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The caller's GUI.color is saved first and restored after drawing, so the tint applies
		// only to this texture.
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(ReplayPsd.loadingBackground_x + offsetX, ReplayPsd.loadingBackground_y + offsetY, ReplayPsd.loadingBackground_width, ReplayPsd.loadingBackground_height), ReplayPsd.loadingBackground);
		GUI.color = color;
	}

	public static void draw_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(ReplayPsd.background_x + offsetX, ReplayPsd.background_y + offsetY, ReplayPsd.background_width, ReplayPsd.background_height), ReplayPsd.background);
		GUI.color = color;
	}

	public static void draw_playerName(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(ReplayPsd.playerName_x + offsetX, ReplayPsd.playerName_y + offsetY, ReplayPsd.playerName_width, ReplayPsd.playerName_height), ReplayPsd.playerName);
		GUI.color = color;
	}

	public static void draw_message(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(ReplayPsd.message_x + offsetX, ReplayPsd.message_y + offsetY, ReplayPsd.message_width, ReplayPsd.message_height), ReplayPsd.message);
		GUI.color = color;
	}

	public static void draw_playbackSpeed_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// No texture backs this region; GUI.Box with an empty string draws just the skin's box
		// frame for it.
		GUI.Box(new Rect(ReplayPsd.playbackSpeed_area_x + offsetX, ReplayPsd.playbackSpeed_area_y + offsetY, ReplayPsd.playbackSpeed_area_width, ReplayPsd.playbackSpeed_area_height), "");
		GUI.color = color;
	}

	public static void draw_back(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(ReplayPsd.back_x + offsetX, ReplayPsd.back_y + offsetY, ReplayPsd.back_width, ReplayPsd.back_height), ReplayPsd.back);
		GUI.color = color;
	}

	public static void draw_document()
	{
		// Order sets stacking. The full-screen backdrop is drawn first so it does not cover the
		// others. The strip comes before the back button, so the part of the button that overlaps
		// the strip stays visible.
		ReplayPsd.draw_loadingBackground(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_playerName(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_message(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_playbackSpeed_area(0f, 0f, 1f, 1f, 1f, 1f);
		ReplayPsd.draw_back(0f, 0f, 1f, 1f, 1f, 1f);
	}
}
