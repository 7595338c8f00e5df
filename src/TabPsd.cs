/*
 * Lays out a tab: a 270 by 87 texture whose origin is the tab's own corner, with a text frame
 * inset 22 pixels on the left and top. init loads the texture once before drawing. Callers place
 * the tab by passing an offset, since every coordinate starts at (0, 0).
 */
using UnityEngine;
public class TabPsd {
	private static bool inited = false;
	public static Texture selected;
	public static float selected_x = 0;
	public static float selected_y = 0;
	public static float selected_width = 270;
	public static float selected_height = 87;
	public static string selected_value = "";
	public static Rect selected_rect = new Rect(0,0,270,87);
	/// <summary>
	/// The text frame spans x 22 to 246 and y 22 to 65, inside the 270 by 87 texture.
	/// </summary>
	public static float text_area_x = 22;
	public static float text_area_y = 22;
	public static float text_area_width = 224;
	public static float text_area_height = 43;
	public static string text_area_value = "";
	public static Rect text_area_rect = new Rect(22,22,224,43);
			public static void init() {
				if (inited) return;
				inited = true;
		selected = Resources.Load<Texture>("TabPsd/selected");
			}
	public static void draw_selected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(selected_x + offsetX, selected_y + offsetY, selected_width, selected_height), selected);
		GUI.color = originalColor;
	}
	public static void draw_text_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(text_area_x + offsetX, text_area_y + offsetY, text_area_width, text_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_document() {
		// The texture is painted first, so the text frame drawn next sits on top of it.
		draw_selected(0, 0, 1, 1, 1, 1);
		draw_text_area(0, 0, 1, 1, 1, 1);
	}
}
