/*
 * Lays out a small panel in a local frame near the origin: an empty GUI box at 0,19 and a 100 by
 * 100 texture at 237,2. Callers place the whole panel by passing the same offset to both draw
 * methods. init loads the single texture once, and draw_document draws the box, then the texture,
 * with no offset.
 */
using UnityEngine;
using GreatClock;


public class CrosshairSelectorPsd 
{     	static bool inited = false;	 	 	 	
	public static float description_area_x = 0f;	
	public static float description_area_y = 19f;	
	public static float description_area_width = 187f;	
	public static float description_area_height = 70f;	
	public static string description_area_value = "";	
	public static Rect description_area_rect = new Rect(0f, 19f, 187f, 70f);	public static float crosshairBackground_x = 237f;	
	public static float crosshairBackground_y = 2f;	
	public static float crosshairBackground_width = 100f;	
	public static float crosshairBackground_height = 100f;	
	public static string crosshairBackground_value = "";	
	public static Rect crosshairBackground_rect = new Rect(237f, 2f, 100f, 100f);	
	// textures	
	public static Texture crosshairBackground;

    public static void init() 
	{  
		if ( inited ) return; inited = true;
		crosshairBackground = (Texture)Resources.Load<Texture>( "CrosshairSelectorPsd/crosshairBackground" );
	} 

	/// <summary>
	/// The box has no texture and takes its look from the current GUI skin's box style. An offset
	/// of 50,50 puts its top-left corner at 50,69.
	/// </summary>
	public static void draw_description_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.Box( new Rect( description_area_x + offsetX, description_area_y + offsetY, description_area_width, description_area_height ), "" );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshairBackground( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshairBackground_x + offsetX, crosshairBackground_y + offsetY, crosshairBackground_width, crosshairBackground_height ), crosshairBackground );
		// restore the previous color
		GUI.color = oldColor;
	}


	public static void draw_document() {
		draw_description_area();
		draw_crosshairBackground();
	}
}
