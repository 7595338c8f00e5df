/*
 * A narrower form of the label-and-field pair: the label frame sits on the left, the texture field
 * on the right, and both coordinates are local to the widget. init loads the texture once before
 * drawing, and each draw method restores GUI.color after tinting.
 */
using UnityEngine;
public class TextFieldSmallPsd {
	private static bool inited = false;
	public static float text_area_x = 6;
	public static float text_area_y = 14;
	public static float text_area_width = 86;
	public static float text_area_height = 70;
	public static string text_area_value = "";
	/// <summary>
	/// The label spans x 6 to 92 and the field starts at x 94, which leaves a two pixel gap.
	/// </summary>
	public static Rect text_area_rect = new Rect(6,14,86,70);
	public static Texture textField;
	public static float textField_x = 94;
	public static float textField_y = 12;
	public static float textField_width = 154;
	public static float textField_height = 74;
	public static string textField_value = "";
	/// <summary>
	/// The field covers x 94 to 248, so the whole widget is 248 pixels wide.
	/// </summary>
	public static Rect textField_rect = new Rect(94,12,154,74);
			public static void init() {
				if (inited) return;
				inited = true;
		textField = Resources.Load<Texture>("TextFieldSmallPsd/textField");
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
		draw_text_area(0, 0, 1, 1, 1, 1);
		draw_textField(0, 0, 1, 1, 1, 1);
	}
}
