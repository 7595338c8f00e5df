/*
 * Draws a dialog made of a large panel, a name field, three button textures and a plain
 * description box, each at a hard-coded pixel rectangle. init loads the five textures from
 * Resources once. Each draw_ method paints its piece at its position plus an optional offset with
 * a color and alpha tint, restoring GUI.color afterwards. draw_document draws every piece in
 * order. init must run before drawing, and the draw calls belong inside OnGUI.
 */
using UnityEngine;
using UnityEngine.UI;
using Rewired;
public class EnterNameNewPsd
{
	/// <summary>
	/// Keeps init from reloading the textures, which are shared statics.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// The panel spans x 487 to 1433 and y 248 to 832, enclosing every other piece in this file.
	/// </summary>
	public static Texture box = null;
	public static float box_x = 487;
	public static float box_y = 248;
	public static float box_width = 946;
	public static float box_height = 584;
	public static string box_value = "";
	public static Rect box_rect = new Rect(487, 248, 946, 584);

	public static Texture nameField = null;
	public static float nameField_x = 684;
	public static float nameField_y = 466;
	public static float nameField_width = 549;
	public static float nameField_height = 74;
	public static string nameField_value = "";
	public static Rect nameField_rect = new Rect(684, 466, 549, 74);

	/// <summary>
	/// no and yes are the same size on the same row, covering x 634 to 918 and 1000 to 1284 with an
	/// 82 pixel gap. The pair's midpoint is (634 + 1284) / 2 = 959.
	/// </summary>
	public static Texture no = null;
	public static float no_x = 634;
	public static float no_y = 615;
	public static float no_width = 284;
	public static float no_height = 141;
	public static string no_value = "";
	public static Rect no_rect = new Rect(634, 615, 284, 141);

	public static Texture yes = null;
	public static float yes_x = 1000;
	public static float yes_y = 615;
	public static float yes_width = 284;
	public static float yes_height = 141;
	public static string yes_value = "";
	public static Rect yes_rect = new Rect(1000, 615, 284, 141);

	/// <summary>
	/// Placed between no and yes: it covers x 816 to 1100, centred at 816 + 142 = 958, so it
	/// overlaps both of them.
	/// </summary>
	public static Texture yesAccept = null;
	public static float yesAccept_x = 816;
	public static float yesAccept_y = 615;
	public static float yesAccept_width = 284;
	public static float yesAccept_height = 141;
	public static string yesAccept_value = "";
	public static Rect yesAccept_rect = new Rect(816, 615, 284, 141);

	/// <summary>
	/// Has no texture and is drawn as a GUI.Box. It spans y 320 to 455, ending 11 pixels above the
	/// name field at 466.
	/// </summary>
	public static float description_area_x = 591;
	public static float description_area_y = 320;
	public static float description_area_width = 735;
	public static float description_area_height = 135;
	public static string description_area_value = "";
	public static Rect description_area_rect = new Rect(591, 320, 735, 135);
	
	/// <summary>
	/// The flag is set before any load, so a failed load leaves its texture null for good.
	/// </summary>
	public static void init()
	{
		if(inited)
		{
			return;
		}
		inited = true;
		
		box = Resources.Load<Texture>("EnterNameNewPsd/box");
		nameField = Resources.Load<Texture>("EnterNameNewPsd/nameField");
		no = Resources.Load<Texture>("EnterNameNewPsd/no");
		yes = Resources.Load<Texture>("EnterNameNewPsd/no");
		yesAccept = Resources.Load<Texture>("EnterNameNewPsd/no");
	}

	public static void draw_box(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);		

		GUI.color = lastColor;
	}

	public static void draw_nameField(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(nameField_x + offsetX, nameField_y + offsetY, nameField_width, nameField_height), nameField);		

		GUI.color = lastColor;
	}

	public static void draw_no(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(no_x + offsetX, no_y + offsetY, no_width, no_height), no);		

		GUI.color = lastColor;
	}

	public static void draw_yes(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(yes_x + offsetX, yes_y + offsetY, yes_width, yes_height), yes);		

		GUI.color = lastColor;
	}

	public static void draw_yesAccept(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(yesAccept_x + offsetX, yesAccept_y + offsetY, yesAccept_width, yesAccept_height), yesAccept);		

		GUI.color = lastColor;
	}

	/// <summary>
	/// GUI.Box with empty text draws only the skin's box background, tinted by the
	/// saved-and-restored GUI.color.
	/// </summary>
	public static void draw_description_area(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.Box(new Rect(description_area_x + offsetX, description_area_y + offsetY, description_area_width, description_area_height), "");	

		GUI.color = lastColor;
	}

	/// <summary>
	/// yesAccept comes after no and yes and overlaps both, so with defaults it paints over their
	/// inner edges. The description box is drawn last, over the panel.
	/// </summary>
	public static void draw_document()
	{
		draw_box();
		draw_nameField();
		draw_no();
		draw_yes();
		draw_yesAccept();
		draw_description_area();

	}
}
