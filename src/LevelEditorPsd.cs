/*
 * Draws a fixed-layout level editor screen with Unity's immediate-mode GUI, using textures and
 * coordinates held in static fields. init loads the textures once through Resources.Load, and each
 * draw_ method then reads its element's x, y, width and height floats, shifts the position by a
 * caller offset and tints the draw with a caller color. Group methods such as draw_level call
 * their element drawers in a fixed order. Each button_ method draws its group on Repaint and, on a
 * left MouseDown inside that group's stored Rect, reports a hit and consumes the event.
 * draw_document draws every element at its stored position with no offset or tint, and like all
 * GUI calls these methods only draw when called from OnGUI.
 */
using UnityEngine;


/// <summary>
/// Holds only static members, so all callers share one set of textures and layout numbers. The
/// layout fields are public and mutable, so a change made by any caller moves that element for
/// every later draw.
/// </summary>
public class LevelEditorPsd {

    //textures
    public static Texture selectTargetTextSlot;
    /// <summary>
    /// Each texture field starts null and is set only by init. The draw helper with the matching
    /// name passes the field straight to GUI.DrawTexture.
    /// </summary>
    public static Texture selectTargetOverlay;
    public static Texture start_menu_levelBackground;
    public static Texture start_menu_box;
    public static Texture ExtraPanel_mutator;
    public static Texture ExtraPanel_bg;
    public static Texture level_textSkullUber;
    public static Texture level_textSkull;
    public static Texture level_textLevelName;
    public static Texture level_textLevelDescription;
    public static Texture level_environment;
    public static Texture level_panel;
    public static Texture edObjects_iconFrame;
    public static Texture edObjects_hover;
    public static Texture edObjects_panel;
    public static Texture selected_property1;
    public static Texture selected_waypoint1;
    public static Texture selected_target1;
    public static Texture selected_panel;

    /// <summary>
    /// Guards init so the loads run once. Nothing in this class sets it back to false, so later
    /// init calls return at once even if a load stored null.
    /// </summary>
    private static bool inited = false;
    /// <summary>
    /// Loads each texture from a path under a Resources folder. Resources.Load returns null when no
    /// asset matches a path, and that result is stored as is. Call this before the first texture
    /// draw; repeat calls cost only the flag check.
    /// </summary>
    public static void init () {
		if (inited) {
			return;
		}

        // The flag is set before any load, so a repeat call returns early even if this call
        // stopped partway through the list.
        inited = true;

    //textures
        selectTargetTextSlot = Resources.Load<Texture>("LevelEditorPsd/selectTargetTextSlot");
        // Paths are relative to a Resources folder and carry no file extension, as Resources.Load
        // expects. The generic form returns the asset typed as Texture, or null.
        selectTargetOverlay = Resources.Load<Texture>("LevelEditorPsd/selectTargetOverlay");
        start_menu_levelBackground = Resources.Load<Texture>("LevelEditorPsd/start_menu_levelBackground");
        start_menu_box = Resources.Load<Texture>("LevelEditorPsd/start_menu_box");
        ExtraPanel_mutator = Resources.Load<Texture>("LevelEditorPsd/ExtraPanel_mutator");
        ExtraPanel_bg = Resources.Load<Texture>("LevelEditorPsd/ExtraPanel_bg");
        level_textSkullUber = Resources.Load<Texture>("LevelEditorPsd/level_textSkullUber");
        level_textSkull = Resources.Load<Texture>("LevelEditorPsd/level_textSkullUber");
        level_textLevelName = Resources.Load<Texture>("LevelEditorPsd/level_textLevelName");
        level_textLevelDescription = Resources.Load<Texture>("LevelEditorPsd/level_textLevelDescription");
        level_environment = Resources.Load<Texture>("LevelEditorPsd/ExtraPanel_mutator");
        level_panel = Resources.Load<Texture>("LevelEditorPsd/ExtraPanel_bg");
        edObjects_iconFrame = Resources.Load<Texture>("LevelEditorPsd/edObjects_iconFrame");
        edObjects_hover = Resources.Load<Texture>("LevelEditorPsd/edObjects_hover");
        edObjects_panel = Resources.Load<Texture>("LevelEditorPsd/edObjects_panel");
        selected_property1 = Resources.Load<Texture>("LevelEditorPsd/selected_property1");
        selected_waypoint1 = Resources.Load<Texture>("LevelEditorPsd/selected_waypoint1");
        selected_target1 = Resources.Load<Texture>("LevelEditorPsd/selected_waypoint1");
        selected_panel = Resources.Load<Texture>("LevelEditorPsd/selected_panel");
		
	}


//component drawers
    public static void draw_settings_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		// Saves the caller's GUI.color so the tint below affects only this box. With the defaults
		// r = g = b = alpha = 1 the color is plain white and the box draws untinted.
		var _color = GUI.color;
		// GUI.color multiplies everything drawn after it, so alpha 0.5 draws the box at half
		// opacity and r = 0 removes its red.
		GUI.color = new Color(r,g,b,alpha);

		// Only the position takes the offset; the size never does. With offsetX 10 this box spans
		// x 51 to 161 (41 + 10, plus width 110). The empty string gives a box with no label.
		GUI.Box (new Rect (
			settings_area_x+offsetX,
			settings_area_y+offsetY,
			settings_area_width,
			settings_area_height
		),"");
		// Restoring the color keeps later controls in the caller's OnGUI from inheriting this
		// tint.
		GUI.color = _color;
    }
    public static void draw_help_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Reads the help_area_ floats at the moment of drawing, so changing help_area_x moves the
		// box on the next repaint while help_area_rect keeps its original numbers.
		GUI.Box (new Rect (
			help_area_x+offsetX,
			help_area_y+offsetY,
			help_area_width,
			help_area_height
		),"");
		// Restoring here matters most when several draws run in a row, because each one would
		// otherwise multiply its tint onto the last.
		GUI.color = _color;
    }
    public static void draw_play_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Same 110 by 65 size at y 43 as the other two area boxes, starting at x 258, which is 148
		// + 110, where the help box's width ends.
		GUI.Box (new Rect (
			play_area_x+offsetX,
			play_area_y+offsetY,
			play_area_width,
			play_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_selectTargetTextSlot (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// GUI.DrawTexture with no ScaleMode uses StretchToFill, so a texture whose proportions
		// differ from 934 by 98 is stretched to fit rather than letterboxed.
		GUI.DrawTexture (new Rect (
			selectTargetTextSlot_x+offsetX,
			selectTargetTextSlot_y+offsetY,
			selectTargetTextSlot_width,
			selectTargetTextSlot_height
		), selectTargetTextSlot);
		GUI.color = _color;
    }
	public static void draw_selectTargetOverlay (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// This 1037 by 331 rect at (441, 822) encloses the text slot's rect (x 491 to 1425, y 913
		// to 1011). Where the two are drawn together, whichever is drawn later paints over the
		// other.
		GUI.DrawTexture (new Rect (
			selectTargetOverlay_x+offsetX,
			selectTargetOverlay_y+offsetY,
			selectTargetOverlay_width,
			selectTargetOverlay_height
		), selectTargetOverlay);
		GUI.color = _color;
    }
    public static void draw_start_menu (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		//layers inside
		draw_start_menu_new_area( offsetX, offsetY, alpha, r, g, b);
		// Every child gets the same offset and tint. Immediate-mode GUI paints in call order, so
		// where children overlap, a later call lands on top of an earlier one.
		draw_start_menu_levelName_area( offsetX, offsetY, alpha, r, g, b);
		draw_start_menu_level_area( offsetX, offsetY, alpha, r, g, b);
		draw_start_menu_levelBackground( offsetX, offsetY, alpha, r, g, b);
		draw_start_menu_levelScroller_area( offsetX, offsetY, alpha, r, g, b);
		draw_start_menu_box( offsetX, offsetY, alpha, r, g, b);
	}

	public static bool button_start_menu (float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1) {

		// A passive control ID is taken on every event so the ID sequence stays the same across
		// Layout, Repaint and input passes. GetTypeForControl then gives the current event's type
		// as seen by this control.
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		bool hit = false;

		// Drawing only on Repaint keeps draw calls out of the Layout and input passes, where they
		// would show nothing.
		if(eventType == EventType.Repaint) {
			draw_start_menu(
			offsetX, offsetY,
			alpha, r,
			g, b);
		}

	    // The click test uses start_menu_rect, not the start_menu_ floats, and shifts only its
	    // position. With offset (10, 20) the area runs x 602 to 1338 and y 118 to 982.
	    // Rect.Contains includes the left and top edges and excludes the right and bottom ones.
	    if (eventType == EventType.MouseDown) {
			Rect buttonRect = start_menu_rect;
			buttonRect.x += offsetX;
			buttonRect.y += offsetY;

			// Button 0 is the left mouse button. The point comes from GameCursor.position rather
			// than Event.current.mousePosition, so it must be in the same coordinate space as
			// these rects.
			if(Event.current.button==0 && buttonRect.Contains(GameCursor.position))
			{
				hit = true;
				// GUI.changed lets an enclosing change check see that input happened. Use() marks
				// the event as used, so controls handled after this one see EventType.Used and
				// cannot claim the same click.
				GUI.changed = true;
				Event.current.Use();
			}
		}

		// True only on the one MouseDown event that hits. Repaint and every other event return
		// false, so the caller must act on the result within that same OnGUI pass.
		return hit;
	}
    public static void draw_start_menu_new_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 284 by 141 box at (816, 128), well inside the start_menu area of x 592 to 1328 and y
		// 98 to 962.
		GUI.Box (new Rect (
			start_menu_new_area_x+offsetX,
			start_menu_new_area_y+offsetY,
			start_menu_new_area_width,
			start_menu_new_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_start_menu_levelName_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// This 583 by 46 box at (668, 340) ends at x 1251 and y 386, which keeps it inside the
		// level_area box of x 664 to 1257 and y 334 to 394.
		GUI.Box (new Rect (
			start_menu_levelName_area_x+offsetX,
			start_menu_levelName_area_y+offsetY,
			start_menu_levelName_area_width,
			start_menu_levelName_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_start_menu_level_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 593 by 60 box at (664, 334) ends at x 1257 and y 394, which keeps it inside
		// levelBackground's rect of x 650 to 1269 and y 320 to 407.
		GUI.Box (new Rect (
			start_menu_level_area_x+offsetX,
			start_menu_level_area_y+offsetY,
			start_menu_level_area_width,
			start_menu_level_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_start_menu_levelBackground (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Stretched over 619 by 87 at (650, 320). Until init has run, the texture field is still
		// null.
		GUI.DrawTexture (new Rect (
			start_menu_levelBackground_x+offsetX,
			start_menu_levelBackground_y+offsetY,
			start_menu_levelBackground_width,
			start_menu_levelBackground_height
		), start_menu_levelBackground);
		GUI.color = _color;
    }
    public static void draw_start_menu_levelScroller_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 627 by 560 box at (646, 327) reaching y 887, which is above the start_menu rect's
		// bottom edge at 962.
		GUI.Box (new Rect (
			start_menu_levelScroller_area_x+offsetX,
			start_menu_levelScroller_area_y+offsetY,
			start_menu_levelScroller_area_width,
			start_menu_levelScroller_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_start_menu_box (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Uses the same numbers as start_menu_rect (592, 98, 736, 864), so this texture covers
		// exactly the area that button_start_menu hit-tests.
		GUI.DrawTexture (new Rect (
			start_menu_box_x+offsetX,
			start_menu_box_y+offsetY,
			start_menu_box_width,
			start_menu_box_height
		), start_menu_box);
		GUI.color = _color;
    }
    public static void draw_ExtraPanel (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		//layers inside
		draw_ExtraPanel_modifiers_area( offsetX, offsetY, alpha, r, g, b);
		// Three layers in this order: the modifiers box, the mutator texture and then the
		// background texture, which is drawn last.
		draw_ExtraPanel_mutator( offsetX, offsetY, alpha, r, g, b);
		draw_ExtraPanel_bg( offsetX, offsetY, alpha, r, g, b);
	}

	public static bool button_ExtraPanel (float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1) {

		// Follows the same event pattern as button_start_menu, so calling it from any OnGUI pass
		// keeps the control ID order stable.
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		bool hit = false;

		if(eventType == EventType.Repaint) {
			draw_ExtraPanel(
			offsetX, offsetY,
			alpha, r,
			g, b);
		}

	    // The hit area is ExtraPanel_rect (776, 62, 772, 946). At zero offset, a click at (780,
	    // 100) counts, while one at (770, 100) does not, because 770 < 776.
	    if (eventType == EventType.MouseDown) {
			Rect buttonRect = ExtraPanel_rect;
			buttonRect.x += offsetX;
			buttonRect.y += offsetY;

			// Right clicks, middle clicks and clicks outside the rect fall through with hit false
			// and leave the event unused for later controls.
			if(Event.current.button==0 && buttonRect.Contains(GameCursor.position))
			{
				hit = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}

		return hit;
	}
    public static void draw_ExtraPanel_modifiers_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// This 583 by 46 box at (965, 308) reaches x 1548, which is the right edge of
		// ExtraPanel_rect (776 + 772).
		GUI.Box (new Rect (
			ExtraPanel_modifiers_area_x+offsetX,
			ExtraPanel_modifiers_area_y+offsetY,
			ExtraPanel_modifiers_area_width,
			ExtraPanel_modifiers_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_ExtraPanel_mutator (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 761 by 106 texture starts at (776, 161), flush with the group's left edge.
		GUI.DrawTexture (new Rect (
			ExtraPanel_mutator_x+offsetX,
			ExtraPanel_mutator_y+offsetY,
			ExtraPanel_mutator_width,
			ExtraPanel_mutator_height
		), ExtraPanel_mutator);
		GUI.color = _color;
    }
	public static void draw_ExtraPanel_bg (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 584 by 946 texture at (964, 62) shares the group's top, height and right edge (964 +
		// 584 = 1548), so it covers the group's right-hand part.
		GUI.DrawTexture (new Rect (
			ExtraPanel_bg_x+offsetX,
			ExtraPanel_bg_y+offsetY,
			ExtraPanel_bg_width,
			ExtraPanel_bg_height
		), ExtraPanel_bg);
		GUI.color = _color;
    }
    public static void draw_level (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		//layers inside
		draw_level_camera_area( offsetX, offsetY, alpha, r, g, b);
		// Ten children drawn in the listed order, all with the caller's offset and tint. Where
		// they overlap, the level_panel texture drawn last paints over the rest.
		draw_level_cameraLabel_area( offsetX, offsetY, alpha, r, g, b);
		draw_level_textSkullUber( offsetX, offsetY, alpha, r, g, b);
		draw_level_textSkull( offsetX, offsetY, alpha, r, g, b);
		draw_level_textLevelName( offsetX, offsetY, alpha, r, g, b);
		draw_level_textLevelDescription( offsetX, offsetY, alpha, r, g, b);
		draw_level_environment( offsetX, offsetY, alpha, r, g, b);
		draw_level_toggleEnvironment_area( offsetX, offsetY, alpha, r, g, b);
		draw_level_close_area( offsetX, offsetY, alpha, r, g, b);
		draw_level_panel( offsetX, offsetY, alpha, r, g, b);
	}

	public static bool button_level (float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1) {

		// Same control ID and event handling as the other button_ methods. Only the group drawn
		// and the Rect tested differ.
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		bool hit = false;

		if(eventType == EventType.Repaint) {
			draw_level(
			offsetX, offsetY,
			alpha, r,
			g, b);
		}

	    if (eventType == EventType.MouseDown) {
			// level_rect is (182, 72, 772, 946). An offset of (-182, -72) moves the hit area to
			// run from (0, 0) to (772, 946).
			Rect buttonRect = level_rect;
			buttonRect.x += offsetX;
			buttonRect.y += offsetY;

			if(Event.current.button==0 && buttonRect.Contains(GameCursor.position))
			{
				hit = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}

		return hit;
	}
    public static void draw_level_camera_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 110 by 65 box at (762, 751) is the same size as the three area boxes along the top.
		GUI.Box (new Rect (
			level_camera_area_x+offsetX,
			level_camera_area_y+offsetY,
			level_camera_area_width,
			level_camera_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_level_cameraLabel_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// This box is 302 wide from x 453, so it ends at 755, just left of the camera box at 762.
		GUI.Box (new Rect (
			level_cameraLabel_area_x+offsetX,
			level_cameraLabel_area_y+offsetY,
			level_cameraLabel_area_width,
			level_cameraLabel_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_level_textSkullUber (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 421 by 70 texture at (453, 494). textSkull uses the same size 76 units lower, at y
		// 570.
		GUI.DrawTexture (new Rect (
			level_textSkullUber_x+offsetX,
			level_textSkullUber_y+offsetY,
			level_textSkullUber_width,
			level_textSkullUber_height
		), level_textSkullUber);
		GUI.color = _color;
    }
	public static void draw_level_textSkull (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Drawn from the level_textSkull field with the level_textSkull_ floats. The two skull
		// rows do not overlap, since 494 + 70 = 564 < 570.
		GUI.DrawTexture (new Rect (
			level_textSkull_x+offsetX,
			level_textSkull_y+offsetY,
			level_textSkull_width,
			level_textSkull_height
		), level_textSkull);
		GUI.color = _color;
    }
	public static void draw_level_textLevelName (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 422 by 70 texture at (453, 150), ending at y 220. The description rect starts at y
		// 203, so the two rects share a 17-unit band.
		GUI.DrawTexture (new Rect (
			level_textLevelName_x+offsetX,
			level_textLevelName_y+offsetY,
			level_textLevelName_width,
			level_textLevelName_height
		), level_textLevelName);
		GUI.color = _color;
    }
	public static void draw_level_textLevelDescription (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// At 435 by 320, this is the tallest text texture in the level group, placed at (440,
		// 203).
		GUI.DrawTexture (new Rect (
			level_textLevelDescription_x+offsetX,
			level_textLevelDescription_y+offsetY,
			level_textLevelDescription_width,
			level_textLevelDescription_height
		), level_textLevelDescription);
		GUI.color = _color;
    }
	public static void draw_level_environment (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 761 by 106 texture at (182, 644) is the same size as ExtraPanel_mutator and sits
		// flush with level_rect's left edge at 182.
		GUI.DrawTexture (new Rect (
			level_environment_x+offsetX,
			level_environment_y+offsetY,
			level_environment_width,
			level_environment_height
		), level_environment);
		GUI.color = _color;
    }
    public static void draw_level_toggleEnvironment_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 373 by 106 box at (527, 608). It matches the environment texture's height but starts
		// 36 units higher (608 against 644).
		GUI.Box (new Rect (
			level_toggleEnvironment_area_x+offsetX,
			level_toggleEnvironment_area_y+offsetY,
			level_toggleEnvironment_area_width,
			level_toggleEnvironment_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_level_close_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Same 284 by 141 size as start_menu_new_area and the selected_ action boxes, placed at
		// (520, 809).
		GUI.Box (new Rect (
			level_close_area_x+offsetX,
			level_close_area_y+offsetY,
			level_close_area_width,
			level_close_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_level_panel (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 584 by 946 texture at (370, 72) has a right edge at 954, equal to level_rect's (182
		// + 772). It fills the group's right side the way ExtraPanel_bg does.
		GUI.DrawTexture (new Rect (
			level_panel_x+offsetX,
			level_panel_y+offsetY,
			level_panel_width,
			level_panel_height
		), level_panel);
		GUI.color = _color;
    }
    public static void draw_edObjects (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		//layers inside
		draw_edObjects_iconFrame( offsetX, offsetY, alpha, r, g, b);
		// Five children: the frame and hover textures first, then the icon and scroller boxes,
		// then the full-size panel texture.
		draw_edObjects_hover( offsetX, offsetY, alpha, r, g, b);
		draw_edObjects_icon_area( offsetX, offsetY, alpha, r, g, b);
		draw_edObjects_scroller_area( offsetX, offsetY, alpha, r, g, b);
		draw_edObjects_panel( offsetX, offsetY, alpha, r, g, b);
	}

	public static bool button_edObjects (float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1) {

		// A new passive ID is taken on each call, so several button_ calls in one OnGUI get
		// distinct IDs as long as they run in the same order every pass.
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		bool hit = false;

		if(eventType == EventType.Repaint) {
			draw_edObjects(
			offsetX, offsetY,
			alpha, r,
			g, b);
		}

	    if (eventType == EventType.MouseDown) {
			// edObjects_rect starts at the origin (0, 0, 426, 1078). At zero offset, any left
			// click with x below 426 and y below 1078 hits.
			Rect buttonRect = edObjects_rect;
			buttonRect.x += offsetX;
			buttonRect.y += offsetY;

			if(Event.current.button==0 && buttonRect.Contains(GameCursor.position))
			{
				hit = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}

		return hit;
	}
	public static void draw_edObjects_iconFrame (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 76 by 78 frame at (45, 133) wraps the 72 by 72 hover and icon rects. It leaves 2
		// units on each side (45 to 47 and 119 to 121) and 3 above and below (133 to 136 and 208
		// to 211).
		GUI.DrawTexture (new Rect (
			edObjects_iconFrame_x+offsetX,
			edObjects_iconFrame_y+offsetY,
			edObjects_iconFrame_width,
			edObjects_iconFrame_height
		), edObjects_iconFrame);
		GUI.color = _color;
    }
	public static void draw_edObjects_hover (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Uses the same rect as edObjects_icon_area (47, 136, 72, 72), so the hover texture lines
		// up exactly with that box.
		GUI.DrawTexture (new Rect (
			edObjects_hover_x+offsetX,
			edObjects_hover_y+offsetY,
			edObjects_hover_width,
			edObjects_hover_height
		), edObjects_hover);
		GUI.color = _color;
    }
    public static void draw_edObjects_icon_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A single 72 by 72 slot. The stored x and y are absolute, so placing it elsewhere needs a
		// caller offset.
		GUI.Box (new Rect (
			edObjects_icon_area_x+offsetX,
			edObjects_icon_area_y+offsetY,
			edObjects_icon_area_width,
			edObjects_icon_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_edObjects_scroller_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 345 by 897 box at (33, 126) ends at x 378 and y 1023, inside the 426 by 1078 group.
		GUI.Box (new Rect (
			edObjects_scroller_area_x+offsetX,
			edObjects_scroller_area_y+offsetY,
			edObjects_scroller_area_width,
			edObjects_scroller_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_edObjects_panel (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Full group size at the origin, the same numbers as edObjects_rect.
		GUI.DrawTexture (new Rect (
			edObjects_panel_x+offsetX,
			edObjects_panel_y+offsetY,
			edObjects_panel_width,
			edObjects_panel_height
		), edObjects_panel);
		GUI.color = _color;
    }
    public static void draw_selected (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		//layers inside
		draw_selected_newWaypoint_area( offsetX, offsetY, alpha, r, g, b);
		// Eight children in order. The three action boxes drawn first share one rect (1574, 15,
		// 284, 141), so they stack on the same spot.
		draw_selected_returnToBase_area( offsetX, offsetY, alpha, r, g, b);
		draw_selected_newActivateTarget_area( offsetX, offsetY, alpha, r, g, b);
		draw_selected_property1( offsetX, offsetY, alpha, r, g, b);
		draw_selected_waypoint1( offsetX, offsetY, alpha, r, g, b);
		draw_selected_target1( offsetX, offsetY, alpha, r, g, b);
		draw_selected_removeTarget1_area( offsetX, offsetY, alpha, r, g, b);
		draw_selected_panel( offsetX, offsetY, alpha, r, g, b);
	}

	public static bool button_selected (float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1) {

		// Same event pattern as the other button_ methods, so a hit here also consumes the
		// MouseDown before later controls see it.
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType eventType = Event.current.GetTypeForControl(id);

		bool hit = false;

		if(eventType == EventType.Repaint) {
			draw_selected(
			offsetX, offsetY,
			alpha, r,
			g, b);
		}

	    if (eventType == EventType.MouseDown) {
			// selected_rect (1322, 0, 686, 905) reaches x 2008. A click at (2000, 10) hits, but
			// one at (2008, 10) misses because the right edge is excluded.
			Rect buttonRect = selected_rect;
			buttonRect.x += offsetX;
			buttonRect.y += offsetY;

			if(Event.current.button==0 && buttonRect.Contains(GameCursor.position))
			{
				hit = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}

		return hit;
	}
    public static void draw_selected_newWaypoint_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Shares its numbers with returnToBase and newActivateTarget. Each has its own four
		// floats, so moving one leaves the others in place.
		GUI.Box (new Rect (
			selected_newWaypoint_area_x+offsetX,
			selected_newWaypoint_area_y+offsetY,
			selected_newWaypoint_area_width,
			selected_newWaypoint_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_selected_returnToBase_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Same 284 by 141 box at (1574, 15). It draws over the newWaypoint box in draw_selected
		// because it is called after it.
		GUI.Box (new Rect (
			selected_returnToBase_area_x+offsetX,
			selected_returnToBase_area_y+offsetY,
			selected_returnToBase_area_width,
			selected_returnToBase_area_height
		),"");
		GUI.color = _color;
    }
    public static void draw_selected_newActivateTarget_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Third box on the same spot. Its tint multiplies onto whatever the two earlier boxes left
		// there.
		GUI.Box (new Rect (
			selected_newActivateTarget_area_x+offsetX,
			selected_newActivateTarget_area_y+offsetY,
			selected_newActivateTarget_area_width,
			selected_newActivateTarget_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_selected_property1 (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 311 by 44 texture at (1561, 49), inside the top band of the action boxes (y 15 to
		// 156).
		GUI.DrawTexture (new Rect (
			selected_property1_x+offsetX,
			selected_property1_y+offsetY,
			selected_property1_width,
			selected_property1_height
		), selected_property1);
		GUI.color = _color;
    }
	public static void draw_selected_waypoint1 (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 408 by 73 texture at (1418, 52), ending at x 1826.
		GUI.DrawTexture (new Rect (
			selected_waypoint1_x+offsetX,
			selected_waypoint1_y+offsetY,
			selected_waypoint1_width,
			selected_waypoint1_height
		), selected_waypoint1);
		GUI.color = _color;
    }
	public static void draw_selected_target1 (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// Same size as the waypoint texture but at x 1322, the group's left edge, which is 96
		// units further left.
		GUI.DrawTexture (new Rect (
			selected_target1_x+offsetX,
			selected_target1_y+offsetY,
			selected_target1_width,
			selected_target1_height
		), selected_target1);
		GUI.color = _color;
    }
    public static void draw_selected_removeTarget1_area (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{

		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// A 284 wide box at (1724, 13), reaching x 2008, the right edge of selected_rect.
		GUI.Box (new Rect (
			selected_removeTarget1_area_x+offsetX,
			selected_removeTarget1_area_y+offsetY,
			selected_removeTarget1_area_width,
			selected_removeTarget1_area_height
		),"");
		GUI.color = _color;
    }
	public static void draw_selected_panel (
		float offsetX = 0, float offsetY = 0,
		float alpha = 1, float r = 1,
		float g=1, float b=1)
	{
		var _color = GUI.color;
		GUI.color = new Color(r,g,b,alpha);

		// The 409 by 905 texture at (1511, 0) spans the group's full height from the top edge.
		GUI.DrawTexture (new Rect (
			selected_panel_x+offsetX,
			selected_panel_y+offsetY,
			selected_panel_width,
			selected_panel_height
		), selected_panel);
		GUI.color = _color;
    }
//values
    public static float settings_area_x = 41;
    /// <summary>
    /// Each element keeps its layout twice. The four floats are read by the draw_ methods, and a
    /// Rect built from the same literal numbers is read only by the button_ methods. Editing one
    /// does not update the other.
    /// </summary>
    public static float settings_area_y = 43;
    public static float settings_area_width = 110;
    public static float settings_area_height = 65;
    public static string settings_area_value = "";
    /// <summary>
    /// This Rect is built from literals when the class initializes, not from the floats above, so
    /// it keeps these numbers even if settings_area_x changes later.
    /// </summary>
    public static Rect settings_area_rect = new Rect(41,43,110,65);
    public static float help_area_x = 148;
    public static float help_area_y = 43;
    public static float help_area_width = 110;
    public static float help_area_height = 65;
    public static string help_area_value = "";
    public static Rect help_area_rect = new Rect(148,43,110,65);
    public static float play_area_x = 258;
    public static float play_area_y = 43;
    public static float play_area_width = 110;
    public static float play_area_height = 65;
    public static string play_area_value = "";
    public static Rect play_area_rect = new Rect(258,43,110,65);
    public static float selectTargetTextSlot_x = 491;
    public static float selectTargetTextSlot_y = 913;
    public static float selectTargetTextSlot_width = 934;
    public static float selectTargetTextSlot_height = 98;
    public static string selectTargetTextSlot_value = "";
    public static Rect selectTargetTextSlot_rect = new Rect(491,913,934,98);
    public static float selectTargetOverlay_x = 441;
    public static float selectTargetOverlay_y = 822;
    public static float selectTargetOverlay_width = 1037;
    public static float selectTargetOverlay_height = 331;
    public static string selectTargetOverlay_value = "";
    public static Rect selectTargetOverlay_rect = new Rect(441,822,1037,331);
    public static float start_menu_x = 592;
    public static float start_menu_y = 98;
    public static float start_menu_width = 736;
    public static float start_menu_height = 864;
    public static string start_menu_value = "";
    /// <summary>
    /// button_start_menu hit-tests against this rect, while draw_start_menu_box draws from the
    /// start_menu_box_ floats. Both hold the same numbers today, so moving the menu means changing
    /// both.
    /// </summary>
    public static Rect start_menu_rect = new Rect(592,98,736,864);
    public static float start_menu_new_area_x = 816;
    public static float start_menu_new_area_y = 128;
    public static float start_menu_new_area_width = 284;
    public static float start_menu_new_area_height = 141;
    public static string start_menu_new_area_value = "";
    public static Rect start_menu_new_area_rect = new Rect(816,128,284,141);
    public static float start_menu_levelName_area_x = 668;
    public static float start_menu_levelName_area_y = 340;
    public static float start_menu_levelName_area_width = 583;
    public static float start_menu_levelName_area_height = 46;
    public static string start_menu_levelName_area_value = "";
    public static Rect start_menu_levelName_area_rect = new Rect(668,340,583,46);
    public static float start_menu_level_area_x = 664;
    public static float start_menu_level_area_y = 334;
    public static float start_menu_level_area_width = 593;
    public static float start_menu_level_area_height = 60;
    public static string start_menu_level_area_value = "";
    public static Rect start_menu_level_area_rect = new Rect(664,334,593,60);
    public static float start_menu_levelBackground_x = 650;
    public static float start_menu_levelBackground_y = 320;
    public static float start_menu_levelBackground_width = 619;
    public static float start_menu_levelBackground_height = 87;
    public static string start_menu_levelBackground_value = "";
    public static Rect start_menu_levelBackground_rect = new Rect(650,320,619,87);
    public static float start_menu_levelScroller_area_x = 646;
    public static float start_menu_levelScroller_area_y = 327;
    public static float start_menu_levelScroller_area_width = 627;
    public static float start_menu_levelScroller_area_height = 560;
    public static string start_menu_levelScroller_area_value = "";
    public static Rect start_menu_levelScroller_area_rect = new Rect(646,327,627,560);
    public static float start_menu_box_x = 592;
    public static float start_menu_box_y = 98;
    public static float start_menu_box_width = 736;
    public static float start_menu_box_height = 864;
    public static string start_menu_box_value = "";
    public static Rect start_menu_box_rect = new Rect(592,98,736,864);
    public static float ExtraPanel_x = 776;
    public static float ExtraPanel_y = 62;
    public static float ExtraPanel_width = 772;
    public static float ExtraPanel_height = 946;
    public static string ExtraPanel_value = "";
    /// <summary>
    /// Tested by button_ExtraPanel. It spans x 776 to 1548 and y 62 to 1008 at zero offset.
    /// </summary>
    public static Rect ExtraPanel_rect = new Rect(776,62,772,946);
    public static float ExtraPanel_modifiers_area_x = 965;
    public static float ExtraPanel_modifiers_area_y = 308;
    public static float ExtraPanel_modifiers_area_width = 583;
    public static float ExtraPanel_modifiers_area_height = 46;
    public static string ExtraPanel_modifiers_area_value = "";
    public static Rect ExtraPanel_modifiers_area_rect = new Rect(965,308,583,46);
    public static float ExtraPanel_mutator_x = 776;
    public static float ExtraPanel_mutator_y = 161;
    public static float ExtraPanel_mutator_width = 761;
    public static float ExtraPanel_mutator_height = 106;
    public static string ExtraPanel_mutator_value = "";
    public static Rect ExtraPanel_mutator_rect = new Rect(776,161,761,106);
    public static float ExtraPanel_bg_x = 964;
    public static float ExtraPanel_bg_y = 62;
    public static float ExtraPanel_bg_width = 584;
    public static float ExtraPanel_bg_height = 946;
    public static string ExtraPanel_bg_value = "";
    public static Rect ExtraPanel_bg_rect = new Rect(964,62,584,946);
    public static float level_x = 182;
    public static float level_y = 72;
    public static float level_width = 772;
    public static float level_height = 946;
    public static string level_value = "";
    /// <summary>
    /// Tested by button_level. It spans x 182 to 954 and y 72 to 1018 at zero offset.
    /// </summary>
    public static Rect level_rect = new Rect(182,72,772,946);
    public static float level_camera_area_x = 762;
    public static float level_camera_area_y = 751;
    public static float level_camera_area_width = 110;
    public static float level_camera_area_height = 65;
    public static string level_camera_area_value = "";
    public static Rect level_camera_area_rect = new Rect(762,751,110,65);
    public static float level_cameraLabel_area_x = 453;
    public static float level_cameraLabel_area_y = 756;
    public static float level_cameraLabel_area_width = 302;
    public static float level_cameraLabel_area_height = 52;
    public static string level_cameraLabel_area_value = "";
    public static Rect level_cameraLabel_area_rect = new Rect(453,756,302,52);
    public static float level_textSkullUber_x = 453;
    public static float level_textSkullUber_y = 494;
    public static float level_textSkullUber_width = 421;
    public static float level_textSkullUber_height = 70;
    public static string level_textSkullUber_value = "";
    public static Rect level_textSkullUber_rect = new Rect(453,494,421,70);
    public static float level_textSkull_x = 453;
    public static float level_textSkull_y = 570;
    public static float level_textSkull_width = 421;
    public static float level_textSkull_height = 70;
    public static string level_textSkull_value = "";
    public static Rect level_textSkull_rect = new Rect(453,570,421,70);
    public static float level_textLevelName_x = 453;
    public static float level_textLevelName_y = 150;
    public static float level_textLevelName_width = 422;
    public static float level_textLevelName_height = 70;
    public static string level_textLevelName_value = "";
    public static Rect level_textLevelName_rect = new Rect(453,150,422,70);
    public static float level_textLevelDescription_x = 440;
    public static float level_textLevelDescription_y = 203;
    public static float level_textLevelDescription_width = 435;
    public static float level_textLevelDescription_height = 320;
    public static string level_textLevelDescription_value = "";
    public static Rect level_textLevelDescription_rect = new Rect(440,203,435,320);
    public static float level_environment_x = 182;
    public static float level_environment_y = 644;
    public static float level_environment_width = 761;
    public static float level_environment_height = 106;
    public static string level_environment_value = "";
    public static Rect level_environment_rect = new Rect(182,644,761,106);
    public static float level_toggleEnvironment_area_x = 527;
    public static float level_toggleEnvironment_area_y = 608;
    public static float level_toggleEnvironment_area_width = 373;
    public static float level_toggleEnvironment_area_height = 106;
    public static string level_toggleEnvironment_area_value = "";
    public static Rect level_toggleEnvironment_area_rect = new Rect(527,608,373,106);
    public static float level_close_area_x = 520;
    public static float level_close_area_y = 809;
    public static float level_close_area_width = 284;
    public static float level_close_area_height = 141;
    public static string level_close_area_value = "";
    public static Rect level_close_area_rect = new Rect(520,809,284,141);
    public static float level_panel_x = 370;
    public static float level_panel_y = 72;
    public static float level_panel_width = 584;
    public static float level_panel_height = 946;
    public static string level_panel_value = "";
    public static Rect level_panel_rect = new Rect(370,72,584,946);
    public static float edObjects_x = 0;
    public static float edObjects_y = 0;
    public static float edObjects_width = 426;
    public static float edObjects_height = 1078;
    public static string edObjects_value = "";
    /// <summary>
    /// Tested by button_edObjects. It spans the left 426 units from the top, and at 1078 high it is
    /// the tallest group.
    /// </summary>
    public static Rect edObjects_rect = new Rect(0,0,426,1078);
    public static float edObjects_iconFrame_x = 45;
    public static float edObjects_iconFrame_y = 133;
    public static float edObjects_iconFrame_width = 76;
    public static float edObjects_iconFrame_height = 78;
    public static string edObjects_iconFrame_value = "";
    public static Rect edObjects_iconFrame_rect = new Rect(45,133,76,78);
    public static float edObjects_hover_x = 47;
    public static float edObjects_hover_y = 136;
    public static float edObjects_hover_width = 72;
    public static float edObjects_hover_height = 72;
    public static string edObjects_hover_value = "";
    public static Rect edObjects_hover_rect = new Rect(47,136,72,72);
    public static float edObjects_icon_area_x = 47;
    public static float edObjects_icon_area_y = 136;
    public static float edObjects_icon_area_width = 72;
    public static float edObjects_icon_area_height = 72;
    public static string edObjects_icon_area_value = "";
    public static Rect edObjects_icon_area_rect = new Rect(47,136,72,72);
    public static float edObjects_scroller_area_x = 33;
    public static float edObjects_scroller_area_y = 126;
    public static float edObjects_scroller_area_width = 345;
    public static float edObjects_scroller_area_height = 897;
    public static string edObjects_scroller_area_value = "";
    public static Rect edObjects_scroller_area_rect = new Rect(33,126,345,897);
    public static float edObjects_panel_x = 0;
    public static float edObjects_panel_y = 0;
    public static float edObjects_panel_width = 426;
    public static float edObjects_panel_height = 1078;
    public static string edObjects_panel_value = "";
    public static Rect edObjects_panel_rect = new Rect(0,0,426,1078);
    public static float selected_x = 1322;
    public static float selected_y = 0;
    public static float selected_width = 686;
    public static float selected_height = 905;
    public static string selected_value = "";
    /// <summary>
    /// Tested by button_selected. Its height of 905 matches selected_panel's, and its right edge at
    /// 2008 matches removeTarget1's.
    /// </summary>
    public static Rect selected_rect = new Rect(1322,0,686,905);
    public static float selected_newWaypoint_area_x = 1574;
    public static float selected_newWaypoint_area_y = 15;
    public static float selected_newWaypoint_area_width = 284;
    public static float selected_newWaypoint_area_height = 141;
    public static string selected_newWaypoint_area_value = "";
    public static Rect selected_newWaypoint_area_rect = new Rect(1574,15,284,141);
    public static float selected_returnToBase_area_x = 1574;
    public static float selected_returnToBase_area_y = 15;
    public static float selected_returnToBase_area_width = 284;
    public static float selected_returnToBase_area_height = 141;
    public static string selected_returnToBase_area_value = "";
    public static Rect selected_returnToBase_area_rect = new Rect(1574,15,284,141);
    public static float selected_newActivateTarget_area_x = 1574;
    public static float selected_newActivateTarget_area_y = 15;
    public static float selected_newActivateTarget_area_width = 284;
    public static float selected_newActivateTarget_area_height = 141;
    public static string selected_newActivateTarget_area_value = "";
    public static Rect selected_newActivateTarget_area_rect = new Rect(1574,15,284,141);
    public static float selected_property1_x = 1561;
    public static float selected_property1_y = 49;
    public static float selected_property1_width = 311;
    public static float selected_property1_height = 44;
    public static string selected_property1_value = "";
    public static Rect selected_property1_rect = new Rect(1561,49,311,44);
    public static float selected_waypoint1_x = 1418;
    public static float selected_waypoint1_y = 52;
    public static float selected_waypoint1_width = 408;
    public static float selected_waypoint1_height = 73;
    public static string selected_waypoint1_value = "";
    public static Rect selected_waypoint1_rect = new Rect(1418,52,408,73);
    public static float selected_target1_x = 1322;
    public static float selected_target1_y = 52;
    public static float selected_target1_width = 408;
    public static float selected_target1_height = 73;
    public static string selected_target1_value = "";
    public static Rect selected_target1_rect = new Rect(1322,52,408,73);
    public static float selected_removeTarget1_area_x = 1724;
    public static float selected_removeTarget1_area_y = 13;
    public static float selected_removeTarget1_area_width = 284;
    public static float selected_removeTarget1_area_height = 141;
    public static string selected_removeTarget1_area_value = "";
    public static Rect selected_removeTarget1_area_rect = new Rect(1724,13,284,141);
    public static float selected_panel_x = 1511;
    public static float selected_panel_y = 0;
    public static float selected_panel_width = 409;
    public static float selected_panel_height = 905;
    public static string selected_panel_value = "";
    public static Rect selected_panel_rect = new Rect(1511,0,409,905);

//show functions
    public static void draw_document () {


//components
        //settings_area
        draw_settings_area();

        //help_area
        draw_help_area();

        //play_area
        draw_play_area();

        //selectTargetTextSlot
        draw_selectTargetTextSlot();

        //selectTargetOverlay
        draw_selectTargetOverlay();

        // start_menu
        draw_start_menu_new_area();
        // Group members are called one by one here instead of through the group methods, all with
        // default arguments, so each draws at its stored position, untinted and fully opaque. No
        // button_ method runs, so nothing here reacts to clicks.
        draw_start_menu_levelName_area();
        draw_start_menu_level_area();
        draw_start_menu_levelBackground();
        draw_start_menu_levelScroller_area();
        draw_start_menu_box();

        // ExtraPanel
        draw_ExtraPanel_modifiers_area();
        // Same three layers and order as draw_ExtraPanel, with the background last.
        draw_ExtraPanel_mutator();
        draw_ExtraPanel_bg();

        // level
        draw_level_camera_area();
        // Same ten layers and order as draw_level, so level_panel is painted after all the others.
        draw_level_cameraLabel_area();
        draw_level_textSkullUber();
        draw_level_textSkull();
        draw_level_textLevelName();
        draw_level_textLevelDescription();
        draw_level_environment();
        draw_level_toggleEnvironment_area();
        draw_level_close_area();
        draw_level_panel();

        // edObjects
        draw_edObjects_iconFrame();
        // Same order as draw_edObjects. The frame is drawn before the hover texture it surrounds.
        draw_edObjects_hover();
        draw_edObjects_icon_area();
        draw_edObjects_scroller_area();
        draw_edObjects_panel();

        // selected
        draw_selected_newWaypoint_area();
        // The three action boxes sharing one rect draw one after another here too, so only the
        // last tint and style show on top.
        draw_selected_returnToBase_area();
        draw_selected_newActivateTarget_area();
        draw_selected_property1();
        draw_selected_waypoint1();
        draw_selected_target1();
        draw_selected_removeTarget1_area();
        // Last call of the document, so where this panel overlaps earlier selected_ elements it
        // paints over them.
        draw_selected_panel();
    }
}
