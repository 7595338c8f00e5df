/*
 * Draws a screen made of two full-size overlay textures, a panel, an icon, three stacked saw
 * textures and a plain box, each at a hard-coded pixel rectangle. init loads the seven textures
 * from Resources once. Each draw_ method then paints one piece at its position plus an optional
 * offset with a color and alpha tint, restoring GUI.color afterwards. draw_document paints all
 * eight in a fixed back-to-front order. init must run first, and every draw call belongs inside
 * Unity's OnGUI pass.
 */
using UnityEngine;
using UnityEngine.UI;
using Rewired;
public class EndlessModePsd
{
	/// <summary>
	/// Makes init a one-time load, since all textures and positions here are static and shared.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Both overlays sit at 0,0 with size 1920 by 1080. A nonzero offset shifts the whole texture
	/// by that many pixels.
	/// </summary>
	public static Texture edgeJumpOverlay = null;
	public static float edgeJumpOverlay_x = 0;
	public static float edgeJumpOverlay_y = 0;
	public static float edgeJumpOverlay_width = 1920;
	public static float edgeJumpOverlay_height = 1080;
	public static string edgeJumpOverlay_value = "";
	public static Rect edgeJumpOverlay_rect = new Rect(0, 0, 1920, 1080);

	public static Texture speedOverlay = null;
	public static float speedOverlay_x = 0;
	public static float speedOverlay_y = 0;
	public static float speedOverlay_width = 1920;
	public static float speedOverlay_height = 1080;
	public static string speedOverlay_value = "";
	public static Rect speedOverlay_rect = new Rect(0, 0, 1920, 1080);

	/// <summary>
	/// Has no texture and is drawn as a GUI.Box. It spans x 1109 to 1216, starting 3 pixels right
	/// of the icon's edge at 1024 + 82 = 1106, and lies inside the panel's x 720 to 1243 and y 11
	/// to 149.
	/// </summary>
	public static float distance_area_x = 1109;
	public static float distance_area_y = 53;
	public static float distance_area_width = 107;
	public static float distance_area_height = 35;
	public static string distance_area_value = "";
	public static Rect distance_area_rect = new Rect(1109, 53, 107, 35);

	public static Texture icon = null;
	public static float icon_x = 1024;
	public static float icon_y = 29;
	public static float icon_width = 82;
	public static float icon_height = 82;
	public static string icon_value = "";
	public static Rect icon_rect = new Rect(1024, 29, 82, 82);

	/// <summary>
	/// The three saws share one centre: saw3 is 749 + 20 = 769 and 54 + 20 = 74, saw2 is 742 + 27 =
	/// 769 and 47 + 27 = 74, and saw1 is 737 + 32 = 769 and 41 + 32 = 73.
	/// </summary>
	public static Texture saw3 = null;
	public static float saw3_x = 749;
	public static float saw3_y = 54;
	public static float saw3_width = 40;
	public static float saw3_height = 40;
	public static string saw3_value = "";
	public static Rect saw3_rect = new Rect(749, 54, 40, 40);

	public static Texture saw2 = null;
	public static float saw2_x = 742;
	public static float saw2_y = 47;
	public static float saw2_width = 54;
	public static float saw2_height = 54;
	public static string saw2_value = "";
	public static Rect saw2_rect = new Rect(742, 47, 54, 54);

	public static Texture saw1 = null;
	public static float saw1_x = 737;
	public static float saw1_y = 41;
	public static float saw1_width = 64;
	public static float saw1_height = 64;
	public static string saw1_value = "";
	public static Rect saw1_rect = new Rect(737, 41, 64, 64);

	public static Texture background = null;
	public static float background_x = 720;
	public static float background_y = 11;
	public static float background_width = 523;
	public static float background_height = 138;
	public static string background_value = "";
	public static Rect background_rect = new Rect(720, 11, 523, 138);
	
	/// <summary>
	/// The flag is set before loading, so a texture that Resources.Load could not find stays null
	/// for every later call.
	/// </summary>
	public static void init()
	{
		if(inited)
		{
			return;
		}
		inited = true;
		
		edgeJumpOverlay = Resources.Load<Texture>("EndlessModePsd/edgeJumpOverlay");
		speedOverlay = Resources.Load<Texture>("EndlessModePsd/speedOverlay");
		icon = Resources.Load<Texture>("EndlessModePsd/icon");
		saw3 = Resources.Load<Texture>("EndlessModePsd/saw3");
		saw2 = Resources.Load<Texture>("EndlessModePsd/saw2");
		saw1 = Resources.Load<Texture>("EndlessModePsd/saw1");
		background = Resources.Load<Texture>("EndlessModePsd/background");
	}

	/// <summary>
	/// With offsetY 20 and alpha 0.3, this draws at Rect(0, 20, 1920, 1080) at 30% opacity.
	/// GUI.color is saved and restored so the tint does not reach later GUI calls.
	/// </summary>
	public static void draw_edgeJumpOverlay(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(edgeJumpOverlay_x + offsetX, edgeJumpOverlay_y + offsetY, edgeJumpOverlay_width, edgeJumpOverlay_height), edgeJumpOverlay);		

		GUI.color = lastColor;
	}

	public static void draw_speedOverlay(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(speedOverlay_x + offsetX, speedOverlay_y + offsetY, speedOverlay_width, speedOverlay_height), speedOverlay);		

		GUI.color = lastColor;
	}

	/// <summary>
	/// GUI.Box with empty text draws only the skin's box background. The tint and alpha apply to it
	/// as they do to the textures.
	/// </summary>
	public static void draw_distance_area(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.Box(new Rect(distance_area_x + offsetX, distance_area_y + offsetY, distance_area_width, distance_area_height), "");	

		GUI.color = lastColor;
	}

	public static void draw_icon(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(icon_x + offsetX, icon_y + offsetY, icon_width, icon_height), icon);		

		GUI.color = lastColor;
	}

	public static void draw_saw3(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(saw3_x + offsetX, saw3_y + offsetY, saw3_width, saw3_height), saw3);		

		GUI.color = lastColor;
	}

	public static void draw_saw2(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(saw2_x + offsetX, saw2_y + offsetY, saw2_width, saw2_height), saw2);		

		GUI.color = lastColor;
	}

	public static void draw_saw1(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(saw1_x + offsetX, saw1_y + offsetY, saw1_width, saw1_height), saw1);		

		GUI.color = lastColor;
	}

	public static void draw_background(float offsetX = 0, float offsetY = 0, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
	{
		Color lastColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		
		GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);		

		GUI.color = lastColor;
	}

	/// <summary>
	/// The two full-screen overlays are drawn first, so everything after them paints over them. The
	/// 523×138 panel at 720,11 comes next, under the icon, saws and distance box that lie inside it,
	/// and the saws go from the largest to the smallest, as the HUD draws them.
	/// </summary>
	public static void draw_document()
	{
		draw_edgeJumpOverlay();
		draw_speedOverlay();
		draw_background();
		// The box is drawn before the icon, but they do not overlap: the icon ends at x 1106 and
		// the box begins at 1109.
		draw_distance_area();
		draw_icon();
		// Since the saws share a centre, each smaller saw lands over the middle of the one drawn
		// before it.
		draw_saw1();
		draw_saw2();
		draw_saw3();

	}
}
