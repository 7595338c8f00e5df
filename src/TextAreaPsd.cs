/*
 * Lays out a label strip above a taller texture field, both measured from the widget's own origin
 * so callers position it with an offset. init loads the single texture once, and each draw method
 * restores GUI.color after tinting.
 */
using UnityEngine;
public class TextAreaPsd {
	private static bool inited = false;
	public static float text_area_x = 9;
	public static float text_area_y = 27;
	public static float text_area_width = 418;
	public static float text_area_height = 43;
	public static string text_area_value = "";
	/// <summary>
	/// The label ends at y 70 and the field starts at y 69, so the two overlap by one pixel.
	/// </summary>
	public static Rect text_area_rect = new Rect(9,27,418,43);
	public static Texture textField;
	public static float textField_x = 0;
	public static float textField_y = 69;
	public static float textField_width = 427;
	public static float textField_height = 205;
	public static string textField_value = "";
	public static Rect textField_rect = new Rect(0,69,427,205);
			public static void init() {
				if (inited) return;
				inited = true;
		textField = Resources.Load<Texture>("TextAreaPsd/textField");
			}
	public static void draw_text_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(text_area_x + offsetX, text_area_y + offsetY, text_area_width, text_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_textField(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(textField_x + offsetX, textField_y + offsetY, textField_width, textField_height), textField);
		GUI.color = originalColor;
	}
	public static void draw_document() {
		// The label frame is painted before the field texture, so the field covers that one-pixel
		// overlap.
		draw_text_area(0, 0, 1, 1, 1, 1);
		draw_textField(0, 0, 1, 1, 1, 1);
	}
}
