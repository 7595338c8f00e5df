/*
 * Draws a fixed-layout confirmation dialog with Unity's immediate-mode GUI, made of a box texture,
 * two button textures and a plain boxed title region. The layout is held in public static pixel
 * fields. init loads the textures once. The draw_ methods then read those fields each call and add
 * an optional offset and tint. They call GUI functions, so they must run while Unity is processing
 * GUI events (OnGUI), and init must have run first; until it does, the Texture fields are null.
 */
using UnityEngine;

public class QuitDialogPsd
{
	public static void init()
	{
		// The flag makes repeated init calls cheap no-ops, so callers can invoke init every frame
		// or from several places without reloading the assets.
		if (QuitDialogPsd.inited)
		{
			return;
		}
		QuitDialogPsd.inited = true;
		// Resources.Load looks up these paths under a Resources folder and returns null if no
		// Texture exists there, so a missing asset shows up as a null field rather than an
		// exception here.
		QuitDialogPsd.box = Resources.Load<Texture>("QuitDialogPsd/box");
		QuitDialogPsd.no = Resources.Load<Texture>("QuitDialogPsd/no");
		QuitDialogPsd.yes = Resources.Load<Texture>("QuitDialogPsd/yes");
	}

	private static bool inited = false;

	public static float box_x = 487f;

	public static float box_y = 248f;

	public static float box_width = 946f;

	public static float box_height = 584f;

	public static string box_value = "";

	/// <summary>
	/// Static field initializers run in textual order, so box_x through box_height already hold
	/// their values here. The Rect is a one-time copy: later changes to box_x and the other floats
	/// move what draw_box draws but leave box_rect unchanged.
	/// </summary>
	public static Rect box_rect = new Rect(QuitDialogPsd.box_x, QuitDialogPsd.box_y, QuitDialogPsd.box_width, QuitDialogPsd.box_height);

	public static Texture box;

	public static float no_x = 634f;

	public static float no_y = 615f;

	public static float no_width = 284f;

	public static float no_height = 141f;

	public static string no_value = "";

	public static Rect no_rect = new Rect(QuitDialogPsd.no_x, QuitDialogPsd.no_y, QuitDialogPsd.no_width, QuitDialogPsd.no_height);

	public static Texture no;

	public static float yes_x = 1000f;

	public static float yes_y = 615f;

	public static float yes_width = 284f;

	public static float yes_height = 141f;

	public static string yes_value = "";

	public static Rect yes_rect = new Rect(QuitDialogPsd.yes_x, QuitDialogPsd.yes_y, QuitDialogPsd.yes_width, QuitDialogPsd.yes_height);

	public static Texture yes;

	public static float title_area_x = 591f;

	public static float title_area_y = 334f;

	public static float title_area_width = 735f;

	public static float title_area_height = 281f;

	public static string title_area_value = "";

	public static Rect title_area_rect = new Rect(QuitDialogPsd.title_area_x, QuitDialogPsd.title_area_y, QuitDialogPsd.title_area_width, QuitDialogPsd.title_area_height);

	public static void draw_box(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		// Tints the draw by multiplying the texture with (r, g, b, alpha). The previous GUI.color
		// is restored afterwards so later GUI calls are not tinted. Example: draw_no(10f, 0f,
		// 0.5f) draws the no texture half-transparent at x = 634 + 10 = 644.
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(QuitDialogPsd.box_x + offsetX, QuitDialogPsd.box_y + offsetY, QuitDialogPsd.box_width, QuitDialogPsd.box_height), QuitDialogPsd.box);
		GUI.color = color;
	}

	public static void draw_no(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(QuitDialogPsd.no_x + offsetX, QuitDialogPsd.no_y + offsetY, QuitDialogPsd.no_width, QuitDialogPsd.no_height), QuitDialogPsd.no);
		GUI.color = color;
	}

	public static void draw_yes(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(QuitDialogPsd.yes_x + offsetX, QuitDialogPsd.yes_y + offsetY, QuitDialogPsd.yes_width, QuitDialogPsd.yes_height), QuitDialogPsd.yes);
		GUI.color = color;
	}

	public static void draw_title_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// This region has no texture; GUI.Box with an empty label draws only the current skin's
		// box frame over the title area's rectangle.
		GUI.Box(new Rect(QuitDialogPsd.title_area_x + offsetX, QuitDialogPsd.title_area_y + offsetY, QuitDialogPsd.title_area_width, QuitDialogPsd.title_area_height), "");
		GUI.color = color;
	}

	public static void draw_document()
	{
		// Later calls paint over earlier ones, so the box comes first and the buttons and title
		// frame appear on top of it.
		QuitDialogPsd.draw_box(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_no(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_yes(0f, 0f, 1f, 1f, 1f, 1f);
		QuitDialogPsd.draw_title_area(0f, 0f, 1f, 1f, 1f, 1f);
	}
}
