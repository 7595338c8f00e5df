/*
 * Lays out and draws a two-part strip: an empty GUI.Box frame for text and a background texture
 * loaded by init. The static coordinates place it near the lower left of the frame. Each draw
 * method tints through GUI.color and then restores it, with offsets moving the element without
 * resizing it.
 */
using UnityEngine;
public class StripPsd {
	private static bool inited = false;
	public static float skipText_area_x = 21;
	public static float skipText_area_y = 986;
	public static float skipText_area_width = 321;
	public static float skipText_area_height = 72;
	public static string skipText_area_value = "";
	/// <summary>
	/// The text frame, x 21 to 342 and y 986 to 1058, lies entirely inside the background's
	/// rectangle.
	/// </summary>
	public static Rect skipText_area_rect = new Rect(21,986,321,72);
	public static Texture skipBackground;
	public static float skipBackground_x = 0;
	public static float skipBackground_y = 949;
	public static float skipBackground_width = 447;
	public static float skipBackground_height = 145;
	public static string skipBackground_value = "";
	public static Rect skipBackground_rect = new Rect(0,949,447,145);
			/// <summary>
			/// Later calls return at once because the flag is set first; skipBackground stays null
			/// until this runs.
			/// </summary>
			public static void init() {
				if (inited) return;
				inited = true;
		skipBackground = Resources.Load<Texture>("StripPsd/skipBackground");
			}
	public static void draw_skipText_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(skipText_area_x + offsetX, skipText_area_y + offsetY, skipText_area_width, skipText_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_skipBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(skipBackground_x + offsetX, skipBackground_y + offsetY, skipBackground_width, skipBackground_height), skipBackground);
		GUI.color = originalColor;
	}
	public static void draw_document() {
		// The text frame is painted first, so the background texture, drawn next, lands on top of
		// it.
		draw_skipText_area(0, 0, 1, 1, 1, 1);
		draw_skipBackground(0, 0, 1, 1, 1, 1);
	}
}
