/*
 * Holds fixed layout data and textures for a credits screen laid out in a 1920 by 1080 pixel
 * frame, and draws its pieces through Unity's immediate-mode GUI. init has to run before drawing,
 * because it fills the static Texture fields that the draw methods read. Each element has float
 * fields that its draw method reads and a separate Rect that only the button methods hit-test
 * against. Draw methods tint through GUI.color and then restore it. Button methods draw on Repaint
 * and report a left click on MouseDown, and draw_document paints the elements back to front with
 * no click handling.
 */
using System;
using UnityEngine;
using System.Linq;
using GreatClock;


public class CreditsPsd 
{     	static bool inited = false;	 	 	 	
	/// <summary>
	/// Positions are in pixels of the 1920 by 1080 frame, with the origin at the top left as in
	/// IMGUI. The controller group has no draw method of its own and is drawn through its three
	/// children by draw_controller.
	/// </summary>
	public static float controller_x = 66f;	
	public static float controller_y = 965f;	
	public static float controller_width = 375f;	
	public static float controller_height = 67f;	
	public static string controller_value = "";	
	/// <summary>
	/// Each _rect repeats its element's four numbers as a separate value. Changing only the float
	/// fields moves the drawing but not the area a button method tests for clicks, so the two have
	/// to be kept in step.
	/// </summary>
	public static Rect controller_rect = new Rect(66f, 965f, 375f, 67f);	public static float controller_keyBackPS_x = 69f;	
	public static float controller_keyBackPS_y = 965f;	
	public static float controller_keyBackPS_width = 66f;	
	public static float controller_keyBackPS_height = 66f;	
	public static string controller_keyBackPS_value = "";	
	public static Rect controller_keyBackPS_rect = new Rect(69f, 965f, 66f, 66f);	public static float controller_keyBackXbox_x = 66f;	
	public static float controller_keyBackXbox_y = 966f;	
	public static float controller_keyBackXbox_width = 66f;	
	public static float controller_keyBackXbox_height = 66f;	
	public static string controller_keyBackXbox_value = "";	
	public static Rect controller_keyBackXbox_rect = new Rect(66f, 966f, 66f, 66f);	public static float controller_textBack_area_x = 150f;	
	public static float controller_textBack_area_y = 968f;	
	public static float controller_textBack_area_width = 291f;	
	public static float controller_textBack_area_height = 58f;	
	public static string controller_textBack_area_value = "";	
	public static Rect controller_textBack_area_rect = new Rect(150f, 968f, 291f, 58f);	public static float buttonBack_x = 815f;	
	public static float buttonBack_y = 908f;	
	public static float buttonBack_width = 284f;	
	public static float buttonBack_height = 141f;	
	public static string buttonBack_value = "";	
	public static Rect buttonBack_rect = new Rect(815f, 908f, 284f, 141f);	public static float title_x = 830f;	
	public static float title_y = 62f;	
	public static float title_width = 272f;	
	public static float title_height = 83f;	
	public static string title_value = "";	
	public static Rect title_rect = new Rect(830f, 62f, 272f, 83f);	public static float JustPineWhite_1k_x = 1598f;	
	public static float JustPineWhite_1k_y = 854f;	
	public static float JustPineWhite_1k_width = 138f;	
	public static float JustPineWhite_1k_height = 143f;	
	public static string JustPineWhite_1k_value = "";	
	public static Rect JustPineWhite_1k_rect = new Rect(1598f, 854f, 138f, 143f);	public static float PineLogo_x = 1531f;	
	public static float PineLogo_y = 938f;	
	public static float PineLogo_width = 243f;	
	public static float PineLogo_height = 63f;	
	public static string PineLogo_value = "";	
	public static Rect PineLogo_rect = new Rect(1531f, 938f, 243f, 63f);	public static float credits_x = 20f;	
	public static float credits_y = 224f;	
	public static float credits_width = 1855f;	
	public static float credits_height = 571f;	
	public static string credits_value = "";	
	public static Rect credits_rect = new Rect(20f, 224f, 1855f, 571f);	public static float pine_x = 1585f;	
	public static float pine_y = 815f;	
	public static float pine_width = 112f;	
	public static float pine_height = 183f;	
	public static string pine_value = "";	
	/// <summary>
	/// The background fills the whole frame from the origin, which sets the coordinate space that
	/// every other position here uses.
	/// </summary>
	public static Rect pine_rect = new Rect(1585f, 815f, 112f, 183f);	public static float background_x = 0f;	
	public static float background_y = 0f;	
	public static float background_width = 1920f;	
	public static float background_height = 1080f;	
	public static string background_value = "";	
	public static Rect background_rect = new Rect(0f, 0f, 1920f, 1080f);	
	// textures	
	public static Texture controller_keyBackPS;
    public static Texture controller_keyBackXbox;
    public static Texture buttonBack;
    public static Texture title;
    public static Texture JustPineWhite_1k;
    public static Texture PineLogo;
    public static Texture credits;
    public static Texture pine;
    public static Texture background;

    /// <summary>
    /// Loads each image from a Resources path made of the class name and the element name.
    /// textBack_area gets no texture because it is drawn as a GUI.Box. Resources.Load returns null
    /// when no asset exists at a path, so a missing image leaves its field null here rather than
    /// failing.
    /// </summary>
    public static void init() 
	{  
		// Once the static flag is set, later calls return at once, so textures load only on the
		// first call however often init is called.
		if ( inited ) return; inited = true;
		controller_keyBackPS = (Texture)Resources.Load<Texture>( "CreditsPsd/controller_keyBackPS" );
		controller_keyBackXbox = (Texture)Resources.Load<Texture>( "CreditsPsd/controller_keyBackXbox" );
		buttonBack = (Texture)Resources.Load<Texture>( "CreditsPsd/buttonBack" );
		title = (Texture)Resources.Load<Texture>( "CreditsPsd/title" );
		JustPineWhite_1k = (Texture)Resources.Load<Texture>( "CreditsPsd/JustPineWhite_1k" );
		PineLogo = (Texture)Resources.Load<Texture>( "CreditsPsd/PineLogo" );
		credits = (Texture)Resources.Load<Texture>( "CreditsPsd/credits" );
		pine = (Texture)Resources.Load<Texture>( "CreditsPsd/pine" );
		background = (Texture)Resources.Load<Texture>( "CreditsPsd/background" );
	} 

	/// <summary>
	/// Passes one offset and tint to all three parts so they move and fade together. The two icons
	/// sit at almost the same spot, 69,965 and 66,966, so the Xbox icon is painted over the PS
	/// icon.
	/// </summary>
	public static void draw_controller( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		draw_controller_keyBackPS( offsetX, offsetY, alpha, r, g, b );
		draw_controller_keyBackXbox( offsetX, offsetY, alpha, r, g, b );
		draw_controller_textBack_area( offsetX, offsetY, alpha, r, g, b );
	}

	/// <summary>
	/// GUI.color multiplies every later GUI draw, so the tint is set for this texture alone and the
	/// old color is put back afterwards. Without that restore, controls drawn later in the same
	/// OnGUI pass would inherit the tint. With the defaults the image is untinted and opaque, and
	/// alpha 0.5 draws it at half opacity. The offset shifts the position only.
	/// </summary>
	public static void draw_controller_keyBackPS( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		// Example: offsetX 10 and offsetY -5 draw the icon at 79,960 with its size left at 66 by
		// 66.
		GUI.DrawTexture( new Rect( controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height ), controller_keyBackPS );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_controller_keyBackXbox( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height ), controller_keyBackXbox );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_controller_textBack_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		// No texture exists for this element, so an empty box is drawn in the current GUI skin's
		// box style, tinted by the color set above.
		GUI.Box( new Rect( controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height ), "" );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_buttonBack( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( buttonBack_x + offsetX, buttonBack_y + offsetY, buttonBack_width, buttonBack_height ), buttonBack );
		// restore the previous color
		GUI.color = oldColor;
	}

	/// <summary>
	/// Has to be called on every OnGUI event, not only on Repaint, because it draws on Repaint and
	/// detects the click on MouseDown. It returns true only during the MouseDown event of a left
	/// press inside the offset rectangle, so the click fires on press, not on release.
	/// </summary>
	public static bool button_buttonBack( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		// A control ID is requested on every event type so that the sequence of IDs in one OnGUI
		// pass matches the other passes. Skipping it on some events would shift the IDs of every
		// control after it.
		int controlId = GUIUtility.GetControlID (FocusType.Passive);
		var type = Event.current.GetTypeForControl(controlId);
		bool output = false;
		switch(type)
		{
			case EventType.Repaint: 
				draw_buttonBack( offsetX, offsetY, alpha, r, g, b);
			break;

			case EventType.MouseDown: {
				// Rect is a struct, so this copy can be shifted without moving the stored
				// buttonBack_rect. With offsetX 100 the tested area runs from x 915 to 1199,
				// matching where draw_buttonBack paints it.
				Rect btnRect = buttonBack_rect;
				btnRect.x += offsetX;
				btnRect.y += offsetY;
				// Rect.Contains includes the left and top edges but not the right and bottom ones.
				// With no offset, a pointer at x 815 hits and one at x 1099 misses.
				if (Event.current.button == 0 && btnRect.Contains(GameCursor.position)) {
					output = true;
					GUI.changed = true;
					// Using the event marks it as consumed, so controls handled after this one in
					// the same pass see it as Used and do not react to the same click.
					Event.current.Use();
				}
			}
			break;			
		}
		return output;
	}

	public static void draw_title( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( title_x + offsetX, title_y + offsetY, title_width, title_height ), title );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_JustPineWhite_1k( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( JustPineWhite_1k_x + offsetX, JustPineWhite_1k_y + offsetY, JustPineWhite_1k_width, JustPineWhite_1k_height ), JustPineWhite_1k );
		// restore the previous color
		GUI.color = oldColor;
	}

	/// <summary>
	/// Hit-tests JustPineWhite_1k_rect, x 1598 to 1736 and y 854 to 997, which overlaps PineLogo's
	/// x 1531 to 1774 and y 938 to 1001. On a MouseDown in the shared part, whichever of the two
	/// button methods runs first takes the click and uses the event.
	/// </summary>
	public static bool button_JustPineWhite_1k( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlId = GUIUtility.GetControlID (FocusType.Passive);
		var type = Event.current.GetTypeForControl(controlId);
		bool output = false;
		switch(type)
		{
			case EventType.Repaint: 
				draw_JustPineWhite_1k( offsetX, offsetY, alpha, r, g, b);
			break;

			case EventType.MouseDown: {
				Rect btnRect = JustPineWhite_1k_rect;
				btnRect.x += offsetX;
				btnRect.y += offsetY;
				if (Event.current.button == 0 && btnRect.Contains(GameCursor.position)) {
					output = true;
					GUI.changed = true;
					Event.current.Use();
				}
			}
			break;			
		}
		return output;
	}

	public static void draw_PineLogo( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( PineLogo_x + offsetX, PineLogo_y + offsetY, PineLogo_width, PineLogo_height ), PineLogo );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static bool button_PineLogo( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		int controlId = GUIUtility.GetControlID (FocusType.Passive);
		var type = Event.current.GetTypeForControl(controlId);
		bool output = false;
		switch(type)
		{
			case EventType.Repaint: 
				draw_PineLogo( offsetX, offsetY, alpha, r, g, b);
			break;

			case EventType.MouseDown: {
				Rect btnRect = PineLogo_rect;
				btnRect.x += offsetX;
				btnRect.y += offsetY;
				if (Event.current.button == 0 && btnRect.Contains(GameCursor.position)) {
					output = true;
					GUI.changed = true;
					Event.current.Use();
				}
			}
			break;			
		}
		return output;
	}

	public static void draw_credits( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( credits_x + offsetX, credits_y + offsetY, credits_width, credits_height ), credits );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_pine( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( pine_x + offsetX, pine_y + offsetY, pine_width, pine_height ), pine );
		// restore the previous color
		GUI.color = oldColor;
	}

	public static void draw_background( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f ) {
		Color oldColor = GUI.color;
		GUI.color = new Color( r, g, b, alpha );
	
		GUI.DrawTexture( new Rect( background_x + offsetX, background_y + offsetY, background_width, background_height ), background );
		// restore the previous color
		GUI.color = oldColor;
	}


	/// <summary>
	/// Paints in list order, so later items cover earlier ones: background first, pine last. Click
	/// detection exists only in the button_ methods, which this method does not call.
	/// </summary>
	public static void draw_document() {
		draw_background();
		draw_controller_keyBackPS();
		draw_controller_keyBackXbox();
		draw_controller_textBack_area();
		draw_buttonBack();
		draw_title();
		draw_JustPineWhite_1k();
		draw_PineLogo();
		draw_credits();
		draw_pine();
	}
}
