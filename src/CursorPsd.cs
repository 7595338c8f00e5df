/*
 * Holds two pointer images with fixed rectangles near 53,53 and draws them through Unity's
 * immediate-mode GUI once init has loaded them from Resources. Because the stored positions never
 * change, callers move an image through the offset arguments. To put cursor's top-left corner at
 * 400,300, pass 347 and 247, which gives the rectangle 400,300,58,75.
 */
using UnityEngine;
using GreatClock;


public class CursorPsd 
{     	static bool inited = false;	 	 	 	
	public static float cursor_x = 53f;	
	public static float cursor_y = 53f;	
	public static float cursor_width = 58f;	
	public static float cursor_height = 75f;	
	public static string cursor_value = "";	
	public static Rect cursor_rect = new Rect(53f, 53f, 58f, 75f);	public static float cursorEditor_x = 51f;	
	public static float cursorEditor_y = 59f;	
	public static float cursorEditor_width = 25f;	
	public static float cursorEditor_height = 36f;	
	public static string cursorEditor_value = "";	
	public static Rect cursorEditor_rect = new Rect(51f, 59f, 25f, 36f);	
	// textures	
	public static Texture cursor;
    public static Texture cursorEditor;

    public static void init() 
	{  
		if ( inited ) return; inited = true;
		cursor = (Texture)Resources.Load<Texture>( "CursorPsd/cursor" );
		cursorEditor = (Texture)Resources.Load<Texture>( "CursorPsd/cursorEditor" );
	} 

	public static void draw_cursor( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( cursor_x + offsetX, cursor_y + offsetY, cursor_width, cursor_height ), cursor );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_cursorEditor( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( cursorEditor_x + offsetX, cursorEditor_y + offsetY, cursorEditor_width, cursorEditor_height ), cursorEditor );
		// restore the previous color
		GUI.color = oldColor;
	}


	/// <summary>
	/// Draws cursorEditor after cursor, so it is painted over cursor where the two overlap, from x
	/// 53 to 76 and y 59 to 95.
	/// </summary>
	public static void draw_document() {
		draw_cursor();
		draw_cursorEditor();
	}
}
