/*
 * Stores layout and textures for ten crosshair images, each placed so its centre falls within a
 * few pixels of 959,540, and draws them with Unity's immediate-mode GUI. init loads the textures
 * from Resources once behind a static flag. Each draw method saves GUI.color, applies the tint,
 * paints one image at its stored rectangle shifted by the offset and then restores the color.
 * draw_document paints all ten on top of each other with default arguments.
 */
using UnityEngine;
using GreatClock;


public class CrosshairPsd 
{     	static bool inited = false;	 	 	 	
	/// <summary>
	/// crosshair10 covers x 946 to 972 and y 527 to 553, so its centre is 959,540. To centre it on
	/// another point, pass that point minus 959,540 as the offset: offsetX -459 and offsetY -240
	/// centre it on 500,300.
	/// </summary>
	public static float crosshair10_x = 946f;	
	public static float crosshair10_y = 527f;	
	public static float crosshair10_width = 26f;	
	public static float crosshair10_height = 26f;	
	public static string crosshair10_value = "";	
	/// <summary>
	/// Each Rect copy is separate from the float fields, and the draw methods in this class read
	/// only the floats, so editing a Rect does not move its image.
	/// </summary>
	public static Rect crosshair10_rect = new Rect(946f, 527f, 26f, 26f);	public static float crosshair9_x = 944f;	
	public static float crosshair9_y = 524f;	
	public static float crosshair9_width = 31f;	
	public static float crosshair9_height = 31f;	
	public static string crosshair9_value = "";	
	public static Rect crosshair9_rect = new Rect(944f, 524f, 31f, 31f);	public static float crosshair8_x = 944f;	
	public static float crosshair8_y = 531f;	
	public static float crosshair8_width = 28f;	
	public static float crosshair8_height = 20f;	
	public static string crosshair8_value = "";	
	public static Rect crosshair8_rect = new Rect(944f, 531f, 28f, 20f);	public static float crosshair7_x = 947f;	
	public static float crosshair7_y = 528f;	
	public static float crosshair7_width = 25f;	
	public static float crosshair7_height = 25f;	
	public static string crosshair7_value = "";	
	public static Rect crosshair7_rect = new Rect(947f, 528f, 25f, 25f);	public static float crosshair6_x = 958f;	
	public static float crosshair6_y = 539f;	
	public static float crosshair6_width = 2f;	
	public static float crosshair6_height = 2f;	
	public static string crosshair6_value = "";	
	/// <summary>
	/// crosshair6 is only 2 by 2 pixels at 958,539, so its centre is also 959,540, while
	/// crosshair5's 8 by 8 square is centred at 959,541. Because sizes and positions differ per
	/// image, one shared offset keeps the crosshairs on the same point only to within a pixel or
	/// two.
	/// </summary>
	public static Rect crosshair6_rect = new Rect(958f, 539f, 2f, 2f);	public static float crosshair5_x = 955f;	
	public static float crosshair5_y = 537f;	
	public static float crosshair5_width = 8f;	
	public static float crosshair5_height = 8f;	
	public static string crosshair5_value = "";	
	public static Rect crosshair5_rect = new Rect(955f, 537f, 8f, 8f);	public static float crosshair4_x = 947f;	
	public static float crosshair4_y = 528f;	
	public static float crosshair4_width = 25f;	
	public static float crosshair4_height = 25f;	
	public static string crosshair4_value = "";	
	public static Rect crosshair4_rect = new Rect(947f, 528f, 25f, 25f);	public static float crosshair3_x = 946f;	
	public static float crosshair3_y = 527f;	
	public static float crosshair3_width = 26f;	
	public static float crosshair3_height = 26f;	
	public static string crosshair3_value = "";	
	public static Rect crosshair3_rect = new Rect(946f, 527f, 26f, 26f);	public static float crosshair2_x = 947f;	
	public static float crosshair2_y = 528f;	
	public static float crosshair2_width = 24f;	
	public static float crosshair2_height = 27f;	
	public static string crosshair2_value = "";	
	/// <summary>
	/// crosshair1 has the same x and size as crosshair2 but sits 4 pixels higher, which puts its
	/// centre at 959,537.5 instead of 959,541.5.
	/// </summary>
	public static Rect crosshair2_rect = new Rect(947f, 528f, 24f, 27f);	public static float crosshair1_x = 947f;	
	public static float crosshair1_y = 524f;	
	public static float crosshair1_width = 24f;	
	public static float crosshair1_height = 27f;	
	public static string crosshair1_value = "";	
	public static Rect crosshair1_rect = new Rect(947f, 524f, 24f, 27f);	
	// textures	
	public static Texture crosshair10;
    public static Texture crosshair9;
    public static Texture crosshair8;
    public static Texture crosshair7;
    public static Texture crosshair6;
    public static Texture crosshair5;
    public static Texture crosshair4;
    public static Texture crosshair3;
    public static Texture crosshair2;
    public static Texture crosshair1;

    /// <summary>
    /// Fills the ten Texture fields from the CrosshairPsd folder in Resources. Later calls stop at
    /// the guard, and any path without an asset leaves its field null.
    /// </summary>
    public static void init() 
	{  
		if ( inited ) return; inited = true;
		crosshair10 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair10" );
		crosshair9 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair9" );
		crosshair8 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair8" );
		crosshair7 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair7" );
		crosshair6 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair6" );
		crosshair5 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair5" );
		crosshair4 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair4" );
		crosshair3 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair3" );
		crosshair2 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair2" );
		crosshair1 = (Texture)Resources.Load<Texture>( "CrosshairPsd/crosshair1" );
	} 

	/// <summary>
	/// The tint is set just for this image and the previous color is put back, so GUI drawn
	/// afterwards is unaffected. The offset moves the image while its size stays 26 by 26.
	/// </summary>
	public static void draw_crosshair10( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		// Example: offsetX 40 and offsetY 0 give a rectangle at 986,527 of size 26 by 26.
		GUI.DrawTexture( new Rect( crosshair10_x + offsetX, crosshair10_y + offsetY, crosshair10_width, crosshair10_height ), crosshair10 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair9( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair9_x + offsetX, crosshair9_y + offsetY, crosshair9_width, crosshair9_height ), crosshair9 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair8( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair8_x + offsetX, crosshair8_y + offsetY, crosshair8_width, crosshair8_height ), crosshair8 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair7( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair7_x + offsetX, crosshair7_y + offsetY, crosshair7_width, crosshair7_height ), crosshair7 );
		// restore the previous color
		GUI.color = oldColor;
	}

	/// <summary>
	/// GUI.DrawTexture's default stretch mode fills the rectangle with the whole texture, so at
	/// default arguments the image is squeezed into a 2 by 2 square whatever its own pixel size.
	/// </summary>
	public static void draw_crosshair6( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair6_x + offsetX, crosshair6_y + offsetY, crosshair6_width, crosshair6_height ), crosshair6 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair5( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair5_x + offsetX, crosshair5_y + offsetY, crosshair5_width, crosshair5_height ), crosshair5 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair4( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair4_x + offsetX, crosshair4_y + offsetY, crosshair4_width, crosshair4_height ), crosshair4 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair3( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair3_x + offsetX, crosshair3_y + offsetY, crosshair3_width, crosshair3_height ), crosshair3 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair2( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair2_x + offsetX, crosshair2_y + offsetY, crosshair2_width, crosshair2_height ), crosshair2 );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_crosshair1( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( crosshair1_x + offsetX, crosshair1_y + offsetY, crosshair1_width, crosshair1_height ), crosshair1 );
		// restore the previous color
		GUI.color = oldColor;
	}


	/// <summary>
	/// Paints from 10 down to 1, so crosshair1 ends up on top of all the others. Drawing a single
	/// crosshair needs a call to its own draw method.
	/// </summary>
	public static void draw_document() {
		draw_crosshair10();
		draw_crosshair9();
		draw_crosshair8();
		draw_crosshair7();
		draw_crosshair6();
		draw_crosshair5();
		draw_crosshair4();
		draw_crosshair3();
		draw_crosshair2();
		draw_crosshair1();
	}
}
