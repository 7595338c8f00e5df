/*
 * Draws a layered graphic built from thirteen textures and one plain box, each placed at a
 * hard-coded pixel rectangle. init loads the textures from Resources once. Each draw_ method then
 * paints its piece at its stored position plus an optional offset, tinted by the given color and
 * alpha, and puts GUI.color back afterwards. draw_document paints all fourteen pieces in a fixed
 * order with default arguments, so later pieces cover earlier ones where they overlap. All state
 * is static and shared, so init must run before any draw call, and draw calls belong inside
 * Unity's OnGUI pass.
 */
using UnityEngine;
using UnityEngine.UI;
using Rewired;
public class EdgeProximityPsd
{
	/// <summary>
	/// Guards init so the Resources loads run at most once for the whole program, since every field
	/// here is static.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Every piece gets a Texture, float position and size that its draw method reads, a _value
	/// string, and a _rect built from the same literals. Rect is a struct, so the floats and the
	/// rect are separate copies: setting spikeRight_x to 800 moves the drawn texture but leaves
	/// spikeRight_rect at 768,989.
	/// </summary>
	public static Texture spikeRight = null;
	public static float spikeRight_x = 768;
	public static float spikeRight_y = 989;
	public static float spikeRight_width = 76;
	public static float spikeRight_height = 45;
	public static string spikeRight_value = "";
	public static Rect spikeRight_rect = new Rect(768, 989, 76, 45);

	public static Texture spikeLeft = null;
	public static float spikeLeft_x = 1075;
	public static float spikeLeft_y = 989;
	public static float spikeLeft_width = 76;
	public static float spikeLeft_height = 45;
	public static string spikeLeft_value = "";
	public static Rect spikeLeft_rect = new Rect(1075, 989, 76, 45);

	public static Texture shineSlot = null;
	public static float shineSlot_x = 927;
	public static float shineSlot_y = 1020;
	public static float shineSlot_width = 73;
	public static float shineSlot_height = 38;
	public static string shineSlot_value = "";
	public static Rect shineSlot_rect = new Rect(927, 1020, 73, 38);

	/// <summary>
	/// The bar spans x 811 to 1108 and y 987 to 1036, which encloses the left and right rows and
	/// overlaps both spikes and the shine slot.
	/// </summary>
	public static Texture bar = null;
	public static float bar_x = 811;
	public static float bar_y = 987;
	public static float bar_width = 297;
	public static float bar_height = 49;
	public static string bar_value = "";
	public static Rect bar_rect = new Rect(811, 987, 297, 49);

	public static Texture shine = null;
	public static float shine_x = 940;
	public static float shine_y = 1022;
	public static float shine_width = 39;
	public static float shine_height = 28;
	public static string shine_value = "";
	public static Rect shine_rect = new Rect(940, 1022, 39, 28);

	/// <summary>
	/// The left row ends where the right row begins: 827 + 133 = 960, and right_x is 960, so
	/// together they cover x 827 to 1093.
	/// </summary>
	public static Texture left = null;
	public static float left_x = 827;
	public static float left_y = 1002;
	public static float left_width = 133;
	public static float left_height = 19;
	public static string left_value = "";
	public static Rect left_rect = new Rect(827, 1002, 133, 19);

	/// <summary>
	/// leftEnd covers x 953 to 964 and rightEnd x 956 to 967, both straddling the join at x = 960.
	/// </summary>
	public static Texture leftEnd = null;
	public static float leftEnd_x = 953;
	public static float leftEnd_y = 998;
	public static float leftEnd_width = 11;
	public static float leftEnd_height = 27;
	public static string leftEnd_value = "";
	public static Rect leftEnd_rect = new Rect(953, 998, 11, 27);

	public static Texture right = null;
	public static float right_x = 960;
	public static float right_y = 1002;
	public static float right_width = 133;
	public static float right_height = 19;
	public static string right_value = "";
	public static Rect right_rect = new Rect(960, 1002, 133, 19);

	public static Texture rightEnd = null;
	public static float rightEnd_x = 956;
	public static float rightEnd_y = 998;
	public static float rightEnd_width = 11;
	public static float rightEnd_height = 27;
	public static string rightEnd_value = "";
	public static Rect rightEnd_rect = new Rect(956, 998, 11, 27);

	/// <summary>
	/// The dark pieces reuse the exact rectangles of left, leftEnd, right and rightEnd, so drawing
	/// a dark piece and its plain twin puts one directly on top of the other.
	/// </summary>
	public static Texture leftDark = null;
	public static float leftDark_x = 827;
	public static float leftDark_y = 1002;
	public static float leftDark_width = 133;
	public static float leftDark_height = 19;
	public static string leftDark_value = "";
	public static Rect leftDark_rect = new Rect(827, 1002, 133, 19);

	public static Texture leftDarkEnd = null;
	public static float leftDarkEnd_x = 953;
	public static float leftDarkEnd_y = 998;
	public static float leftDarkEnd_width = 11;
	public static float leftDarkEnd_height = 27;
	public static string leftDarkEnd_value = "";
	public static Rect leftDarkEnd_rect = new Rect(953, 998, 11, 27);

	public static Texture rightDark = null;
	public static float rightDark_x = 960;
	public static float rightDark_y = 1002;
	public static float rightDark_width = 133;
	public static float rightDark_height = 19;
	public static string rightDark_value = "";
	public static Rect rightDark_rect = new Rect(960, 1002, 133, 19);

	public static Texture rightDarkEnd = null;
	public static float rightDarkEnd_x = 956;
	public static float rightDarkEnd_y = 998;
	public static float rightDarkEnd_width = 11;
	public static float rightDarkEnd_height = 27;
	public static string rightDarkEnd_value = "";
	public static Rect rightDarkEnd_rect = new Rect(956, 998, 11, 27);

	/// <summary>
	/// Has no texture and is drawn as a GUI.Box. Its rectangle, x 826 to 1094 and y 1001 to 1022,
	/// is one pixel larger on each side than the rows at x 827 to 1093 and y 1002 to 1021.
	/// </summary>
	public static float textSlot_area_x = 826;
	public static float textSlot_area_y = 1001;
	public static float textSlot_area_width = 268;
	public static float textSlot_area_height = 21;
	public static string textSlot_area_value = "";
	public static Rect textSlot_area_rect = new Rect(826, 1001, 268, 21);
	
	/// <summary>
	/// The flag is set before any load. Resources.Load returns null for a missing asset, so any
	/// texture that failed to load stays null, because later calls return early.
	/// </summary>
	public static void init()
	{
		if(inited)
		{
			return;
		}
		inited = true;
		
		// Paths are relative to a Resources folder and carry no file extension.
		spikeRight = Resources.Load<Texture>("EdgeProximityPsd/spikeRight");
		spikeLeft = Resources.Load<Texture>("EdgeProximityPsd/spikeLeft");
		shineSlot = Resources.Load<Texture>("EdgeProximityPsd/shineSlot");
		bar = Resources.Load<Texture>("EdgeProximityPsd/bar");
		shine = Resources.Load<Texture>("EdgeProximityPsd/shine");
		left = Resources.Load<Texture>("EdgeProximityPsd/left");
		leftEnd = Resources.Load<Texture>("EdgeProximityPsd/leftEnd");
		right = Resources.Load<Texture>("EdgeProximityPsd/right");
		rightEnd = Resources.Load<Texture>("EdgeProximityPsd/rightEnd");
		leftDark = Resources.Load<Texture>("EdgeProximityPsd/leftDark");
		leftDarkEnd = Resources.Load<Texture>("EdgeProximityPsd/leftDarkEnd");
		rightDark = Resources.Load<Texture>("EdgeProximityPsd/rightDark");
		rightDarkEnd = Resources.Load<Texture>("EdgeProximityPsd/rightDarkEnd");
	}

	/// <summary>
	/// With offsetX 10, offsetY -5 and alpha 0.5, this draws at Rect(778, 984, 76, 45) with tint
	/// Color(1, 1, 1, 0.5). The default arguments give an untinted, opaque texture at its stored
	/// spot.
	/// </summary>
	public static void draw_spikeRight(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		// GUI.color is a global tint for every later GUI call, so it is saved here and restored
		// after drawing.
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(spikeRight_x + offsetX, spikeRight_y + offsetY, spikeRight_width, spikeRight_height), spikeRight);		

		// Without this restore, the tint and alpha would carry over to whatever the caller draws
		// next in the same OnGUI pass.
		GUI.color = lastColor;
	}

	public static void draw_spikeLeft(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(spikeLeft_x + offsetX, spikeLeft_y + offsetY, spikeLeft_width, spikeLeft_height), spikeLeft);		

		GUI.color = lastColor;
	}

	public static void draw_shineSlot(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(shineSlot_x + offsetX, shineSlot_y + offsetY, shineSlot_width, shineSlot_height), shineSlot);		

		GUI.color = lastColor;
	}

	public static void draw_bar(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(bar_x + offsetX, bar_y + offsetY, bar_width, bar_height), bar);		

		GUI.color = lastColor;
	}

	public static void draw_shine(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(shine_x + offsetX, shine_y + offsetY, shine_width, shine_height), shine);		

		GUI.color = lastColor;
	}

	public static void draw_left(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(left_x + offsetX, left_y + offsetY, left_width, left_height), left);		

		GUI.color = lastColor;
	}

	public static void draw_leftEnd(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(leftEnd_x + offsetX, leftEnd_y + offsetY, leftEnd_width, leftEnd_height), leftEnd);		

		GUI.color = lastColor;
	}

	public static void draw_right(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(right_x + offsetX, right_y + offsetY, right_width, right_height), right);		

		GUI.color = lastColor;
	}

	public static void draw_rightEnd(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(rightEnd_x + offsetX, rightEnd_y + offsetY, rightEnd_width, rightEnd_height), rightEnd);		

		GUI.color = lastColor;
	}

	/// <summary>
	/// Reads the same position and size values as draw_left apart from its own fields, so both draw
	/// at 827,1002 unless one set is changed.
	/// </summary>
	public static void draw_leftDark(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(leftDark_x + offsetX, leftDark_y + offsetY, leftDark_width, leftDark_height), leftDark);		

		GUI.color = lastColor;
	}

	public static void draw_leftDarkEnd(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(leftDarkEnd_x + offsetX, leftDarkEnd_y + offsetY, leftDarkEnd_width, leftDarkEnd_height), leftDarkEnd);		

		GUI.color = lastColor;
	}

	public static void draw_rightDark(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(rightDark_x + offsetX, rightDark_y + offsetY, rightDark_width, rightDark_height), rightDark);		

		GUI.color = lastColor;
	}

	public static void draw_rightDarkEnd(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(rightDarkEnd_x + offsetX, rightDarkEnd_y + offsetY, rightDarkEnd_width, rightDarkEnd_height), rightDarkEnd);		

		GUI.color = lastColor;
	}

	/// <summary>
	/// GUI.Box with empty text draws only the current skin's box background, tinted by the color
	/// set above.
	/// </summary>
	public static void draw_textSlot_area(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.Box(new Rect(textSlot_area_x + offsetX, textSlot_area_y + offsetY, textSlot_area_width, textSlot_area_height), "");	

		GUI.color = lastColor;
	}

	/// <summary>
	/// Uses only default arguments, so every piece is opaque and untinted at its stored position.
	/// Each later call paints over earlier ones.
	/// </summary>
	public static void draw_document()
	{
		draw_spikeRight();
		draw_spikeLeft();
		draw_shineSlot();
		// The bar comes after both spikes and the shine slot, so it covers the parts of them that
		// lie inside its rectangle.
		draw_bar();
		// The shine is drawn after the bar, so it shows on top, within the shine slot's x 927 to
		// 1000 range.
		draw_shine();
		draw_left();
		draw_leftEnd();
		draw_right();
		draw_rightEnd();
		// The dark pieces come after the plain ones at the same rectangles, so at full alpha they
		// hide them.
		draw_leftDark();
		draw_leftDarkEnd();
		draw_rightDark();
		draw_rightDarkEnd();
		// Drawn last, so the box background lies over every texture inside x 826 to 1094.
		draw_textSlot_area();

	}
}
