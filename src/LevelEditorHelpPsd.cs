using System;
using UnityEngine;

public class LevelEditorHelpPsd
{
	private static bool inited = false;

	// Loads the images from the document; the draw functions don't call this,
    // so call it to get images before drawing.
	public static void init()
	{
		// The flag is set before any load, so a second call returns at once and the static
		// textures are loaded only once per domain.
		if (inited)
			return;
		inited = true;
		// The paths are relative to a Resources folder and have no file extension; a path that
		// does not match leaves the field holding null.
		keycap = Resources.Load<Texture>( "LevelEditorHelpPsd/keycap" );
		arrowRight = Resources.Load<Texture>( "LevelEditorHelpPsd/arrowRight" );
		arrowLeft = Resources.Load<Texture>( "LevelEditorHelpPsd/arrowLeft" );
		arrowUp = Resources.Load<Texture>( "LevelEditorHelpPsd/arrowUp" );
		arrowDown = Resources.Load<Texture>( "LevelEditorHelpPsd/arrowDown" );
		rmb = Resources.Load<Texture>( "LevelEditorHelpPsd/rmb" );
		scrollWheel = Resources.Load<Texture>( "LevelEditorHelpPsd/scrollWheel" );
		lmb = Resources.Load<Texture>( "LevelEditorHelpPsd/lmb" );
		textSlot = Resources.Load<Texture>( "LevelEditorHelpPsd/textSlot" );
	}

	// Imported data from layer keycap in the .psd:
	public static float keycap_x = 52f;
	public static float keycap_y = 41f;
	public static float keycap_width = 46f;
	public static float keycap_height = 45f;
	public static string keycap_value = "";
	public static Texture keycap;

	// The keycap's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_keycap() with different positions.
	public static Rect keycap_rect = new Rect( 52f, 41f, 46f, 45f );
	/// <summary>
	/// Draw keycap at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_keycap( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		// Save the current tint and put it back afterwards so that later IMGUI drawing in the same
		// OnGUI pass is not tinted by this call.
		Color originalColor = GUI.color;
		// The r, g, b and alpha values multiply the texture's own colors; the defaults of 1 draw
		// the image unchanged.
		GUI.color = new Color(r, g, b, alpha);
		// The draw position comes from keycap_x and keycap_y plus the offset. For example, an
		// offset of (10, 5) draws at (62, 46), size 46 by 45.
		GUI.DrawTexture( new Rect(keycap_x+offsetX,keycap_y+offsetY,keycap_width,keycap_height),keycap );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the keycap the same way it would have been done by draw_keycap() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_keycap( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		// A control ID is taken on every event, so callers must call the button functions in the
		// same order each pass to keep the IDs matched. Passive means the button never takes
		// keyboard focus.
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		// Drawing happens only on Repaint and hit testing only on MouseDown, so one OnGUI frame
		// never does both for this control.
		if( type == EventType.Repaint )
		{
			draw_keycap( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// The hit area starts from keycap_rect, not from keycap_x and keycap_y. Changing the
			// _x or _y fields moves the drawn image but not the clickable area.
			Rect rect = keycap_rect;
			// The offset shifts the hit area the same way as the drawn image. An offset of (10, 5)
			// gives x 62 to 108 and y 46 to 91.
			rect.x += offsetX;
			rect.y += offsetY;
			// Only button 0, the left button, counts. The test reads GameCursor.position rather
			// than the event's own mouse position.
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				// Setting GUI.changed lets an enclosing BeginChangeCheck or EndChangeCheck see the
				// click.
				GUI.changed = true;
				// Consuming the event stops controls processed later from also seeing this press.
				// Where hit areas overlap, the first button called wins.
				Event.current.Use();
			}
		}
		// The return value is true only for the MouseDown event of a press. It is false on Repaint
		// and on every other event, so it fires once per click, not while the button is held.
		return returnvalue;
	}

	// Imported data from layer arrowRight in the .psd:
	public static float arrowRight_x = 69f;
	public static float arrowRight_y = 54f;
	public static float arrowRight_width = 11f;
	public static float arrowRight_height = 20f;
	public static string arrowRight_value = "";
	public static Texture arrowRight;

	// The arrowRight's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_arrowRight() with different positions.
	public static Rect arrowRight_rect = new Rect( 69f, 54f, 11f, 20f );
	/// <summary>
	/// Draw arrowRight at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_arrowRight( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(arrowRight_x+offsetX,arrowRight_y+offsetY,arrowRight_width,arrowRight_height),arrowRight );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the arrowRight the same way it would have been done by draw_arrowRight() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_arrowRight( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_arrowRight( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// arrowRight and arrowLeft have identical rects at (69, 54). A click at (70, 60) falls
			// in both, and only the first of the two called receives it.
			Rect rect = arrowRight_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer arrowLeft in the .psd:
	public static float arrowLeft_x = 69f;
	public static float arrowLeft_y = 54f;
	public static float arrowLeft_width = 11f;
	public static float arrowLeft_height = 20f;
	public static string arrowLeft_value = "";
	public static Texture arrowLeft;

	// The arrowLeft's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_arrowLeft() with different positions.
	public static Rect arrowLeft_rect = new Rect( 69f, 54f, 11f, 20f );
	/// <summary>
	/// Draw arrowLeft at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_arrowLeft( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(arrowLeft_x+offsetX,arrowLeft_y+offsetY,arrowLeft_width,arrowLeft_height),arrowLeft );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the arrowLeft the same way it would have been done by draw_arrowLeft() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_arrowLeft( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_arrowLeft( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// The hit area comes from arrowLeft_rect, so changing arrowLeft_x or arrowLeft_y has
			// no effect on clicks.
			Rect rect = arrowLeft_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer arrowUp in the .psd:
	public static float arrowUp_x = 64f;
	public static float arrowUp_y = 58f;
	public static float arrowUp_width = 21f;
	public static float arrowUp_height = 12f;
	public static string arrowUp_value = "";
	public static Texture arrowUp;

	// The arrowUp's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_arrowUp() with different positions.
	public static Rect arrowUp_rect = new Rect( 64f, 58f, 21f, 12f );
	/// <summary>
	/// Draw arrowUp at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_arrowUp( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(arrowUp_x+offsetX,arrowUp_y+offsetY,arrowUp_width,arrowUp_height),arrowUp );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the arrowUp the same way it would have been done by draw_arrowUp() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_arrowUp( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_arrowUp( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// arrowUp and arrowDown share the rect (64, 58, 21, 12), so only the first of them
			// called each pass can report a click.
			Rect rect = arrowUp_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer arrowDown in the .psd:
	public static float arrowDown_x = 64f;
	public static float arrowDown_y = 58f;
	public static float arrowDown_width = 21f;
	public static float arrowDown_height = 12f;
	public static string arrowDown_value = "";
	public static Texture arrowDown;

	// The arrowDown's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_arrowDown() with different positions.
	public static Rect arrowDown_rect = new Rect( 64f, 58f, 21f, 12f );
	/// <summary>
	/// Draw arrowDown at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_arrowDown( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(arrowDown_x+offsetX,arrowDown_y+offsetY,arrowDown_width,arrowDown_height),arrowDown );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the arrowDown the same way it would have been done by draw_arrowDown() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_arrowDown( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_arrowDown( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			Rect rect = arrowDown_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer rmb in the .psd:
	public static float rmb_x = 59f;
	public static float rmb_y = 38f;
	public static float rmb_width = 32f;
	public static float rmb_height = 47f;
	public static string rmb_value = "";
	public static Texture rmb;

	// The rmb's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_rmb() with different positions.
	public static Rect rmb_rect = new Rect( 59f, 38f, 32f, 47f );
	/// <summary>
	/// Draw rmb at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_rmb( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(rmb_x+offsetX,rmb_y+offsetY,rmb_width,rmb_height),rmb );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the rmb the same way it would have been done by draw_rmb() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_rmb( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_rmb( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// rmb and lmb share the rect (59, 38, 32, 47), and scrollWheel is one unit wider. A
			// left click in that area goes to whichever of the three is called first.
			Rect rect = rmb_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// This button reacts to the left mouse button, as all the buttons here do.
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer scrollWheel in the .psd:
	public static float scrollWheel_x = 59f;
	public static float scrollWheel_y = 38f;
	public static float scrollWheel_width = 33f;
	public static float scrollWheel_height = 47f;
	public static string scrollWheel_value = "";
	public static Texture scrollWheel;

	// The scrollWheel's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_scrollWheel() with different positions.
	public static Rect scrollWheel_rect = new Rect( 59f, 38f, 33f, 47f );
	/// <summary>
	/// Draw scrollWheel at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_scrollWheel( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(scrollWheel_x+offsetX,scrollWheel_y+offsetY,scrollWheel_width,scrollWheel_height),scrollWheel );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the scrollWheel the same way it would have been done by draw_scrollWheel() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_scrollWheel( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_scrollWheel( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			Rect rect = scrollWheel_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer lmb in the .psd:
	public static float lmb_x = 59f;
	public static float lmb_y = 38f;
	public static float lmb_width = 32f;
	public static float lmb_height = 47f;
	public static string lmb_value = "";
	public static Texture lmb;

	// The lmb's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_lmb() with different positions.
	public static Rect lmb_rect = new Rect( 59f, 38f, 32f, 47f );
	/// <summary>
	/// Draw lmb at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_lmb( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(lmb_x+offsetX,lmb_y+offsetY,lmb_width,lmb_height),lmb );
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draw the lmb the same way it would have been done by draw_lmb() but operates
	/// as a button that return true at moment of a pressed left button under the image.
	/// </summary>
	public static bool button_lmb( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		int id = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(id);
		bool returnvalue = false;
		if( type == EventType.Repaint )
		{
			draw_lmb( offsetX,offsetY, alpha, r,g,b );
		}
		else if( type == EventType.MouseDown )
		{
			// The hit area comes from lmb_rect, not from lmb_x and lmb_y.
			Rect rect = lmb_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if( Event.current.button==0 && rect.Contains(GameCursor.position) )
			{
				returnvalue = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return returnvalue;
	}

	// Imported data from layer textSlot in the .psd:
	public static float textSlot_x = 352f;
	public static float textSlot_y = 36f;
	public static float textSlot_width = 999f;
	public static float textSlot_height = 53f;
	/// <summary>
	/// None of the _value strings is read anywhere in this class.
	/// </summary>
	public static string textSlot_value = "";
	public static Texture textSlot;

	// The textSlot's area in screen coordinates, top left is [0,0],
	// increasing towards the bottom right corner.
	// This is where the image in the PSD document was placed by default
	// when the importer ran, note that it dosen't move when you call
	// draw_textSlot() with different positions.
	public static Rect textSlot_rect = new Rect( 352f, 36f, 999f, 53f );
	/// <summary>
	/// Draw textSlot at the position specified in the PSD document, or with an offset.
	/// A color parameter can be specified, alpha 1 is original.
	/// </summary>
	public static void draw_textSlot( float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1 )
	{
		// Save and restore the tint as the other draw functions do, so the tint stays confined to
		// this image.
		Color originalColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture( new Rect(textSlot_x+offsetX,textSlot_y+offsetY,textSlot_width,textSlot_height),textSlot );
		GUI.color = originalColor;
	}

	/// <summary>
	/// Draw a snapshot of the document using layer visibility from when
	/// the importer was used, except groups that are turned off will be always off.
	/// </summary>
	public static void draw_document()
	{
		// Images are drawn in call order, so each later one paints over the earlier ones where
		// they overlap. Here lmb is drawn over scrollWheel and rmb, and the arrows over the
		// keycap.
		draw_keycap( 0,0, 1, 1,1,1 );
		draw_arrowRight( 0,0, 1, 1,1,1 );
		draw_arrowLeft( 0,0, 1, 1,1,1 );
		draw_arrowUp( 0,0, 1, 1,1,1 );
		draw_arrowDown( 0,0, 1, 1,1,1 );
		draw_rmb( 0,0, 1, 1,1,1 );
		draw_scrollWheel( 0,0, 1, 1,1,1 );
		draw_lmb( 0,0, 1, 1,1,1 );
		// All offsets are zero and all tints are white, so every image is drawn at its stored _x
		// and _y with its original colors.
		draw_textSlot( 0,0, 1, 1,1,1 );
	}

}
