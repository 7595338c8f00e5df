/*
 * Draws one background texture behind subtitles at a fixed spot, x 573 to 1343 and y 929 to 999.
 * init loads the texture once and must run before drawing, and the draw method restores GUI.color
 * after tinting.
 */
using UnityEngine;
public class SubtitlesPsd {
	private static bool inited = false;
	public static float subtitlesBackground_x = 573;
	public static float subtitlesBackground_y = 929;
	public static float subtitlesBackground_width = 770;
	public static float subtitlesBackground_height = 70;
	public static string subtitlesBackground_value = "";
	public static Rect subtitlesBackground_rect = new Rect(573,929,770,70);
	public static Texture subtitlesBackground;
			public static void init() {
				if (inited) return;
				inited = true;
		subtitlesBackground = Resources.Load<Texture>("SubtitlesPsd/subtitlesBackground");
			}
	/// <summary>
	/// Offsets shift the 770 by 70 rectangle; r, g, b and alpha tint it only for this call.
	/// </summary>
	public static void draw_subtitlesBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(subtitlesBackground_x + offsetX, subtitlesBackground_y + offsetY, subtitlesBackground_width, subtitlesBackground_height), subtitlesBackground);
		GUI.color = originalColor;
	}
	public static void draw_document() {
		draw_subtitlesBackground(0, 0, 1, 1, 1, 1);
	}
}
