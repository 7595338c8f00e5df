/*
 * Draws a mode-selection screen with Unity's immediate-mode GUI from textures loaded out of the
 * Resources folder, and reports left-clicks on its pieces. init fills the static texture fields
 * once, and it must run before any draw call, or the fields are still null. Each piece has its own
 * draw method that tints with GUI.color, draws at a fixed position plus a caller offset, and then
 * restores the color. Composite methods call those pieces in a fixed order, so later pieces paint
 * over earlier ones. The button methods draw on Repaint and test the piece's stored Rect on
 * MouseDown.
 */
using UnityEngine;

/// <summary>
/// All members are static, so every caller shares one set of textures, positions and the inited
/// flag, and a change to a position field moves that piece for every caller.
/// </summary>
public class ModesPlay {
    /// <summary>
    /// Stays null until init assigns it, and keeps the value from Resources.Load, which is null
    /// when no asset exists at the given path.
    /// </summary>
    public static Texture Window_controller_keyBackPS;
    public static Texture Window_controller_keyBackXbox;
    public static Texture Window_back;
    public static Texture Window_mainwindowmask;
    public static Texture Window_speedbw;
    public static Texture Window_speedcglow;
    public static Texture Window_speedc;
    public static Texture Window_speedwindow;
    public static Texture Window_dailybw;
    public static Texture Window_dailycglow;
    public static Texture Window_dailyc;
    public static Texture Window_dailywindow;
    public static Texture Window_endlessbw;
    public static Texture Window_endlesscglow;
    public static Texture Window_endlessc;
    public static Texture Window_endlesswindow;
    public static Texture Window_mainwindow;

    /// <summary>
    /// Loads every texture field from the ModesPlay folder under Resources; calling it again does
    /// nothing, so a screen can call it on every entry.
    /// </summary>
    public static void init() {
        // The flag is set before any load, so a second call returns at once, even if some loads in
        // the first call found no asset.
        if(inited)return;
             inited = true;
            // Resources.Load takes a path relative to a Resources folder, without a file
            // extension, and the cast to Texture passes a null result straight into the field.
            Window_controller_keyBackPS = (Texture)Resources.Load("ModesPlay/Window_controller_keyBackPS", typeof(Texture));
             Window_controller_keyBackXbox = (Texture)Resources.Load("ModesPlay/Window_controller_keyBackXbox", typeof(Texture));
             Window_back = (Texture)Resources.Load("ModesPlay/Window_back", typeof(Texture));
             Window_mainwindowmask = (Texture)Resources.Load("ModesPlay/Window_mainwindowmask", typeof(Texture));
             Window_speedbw = (Texture)Resources.Load("ModesPlay/Window_speedbw", typeof(Texture));
             Window_speedcglow = (Texture)Resources.Load("ModesPlay/Window_speedcglow", typeof(Texture));
             Window_speedc = (Texture)Resources.Load("ModesPlay/Window_speedc", typeof(Texture));
             Window_speedwindow = (Texture)Resources.Load("ModesPlay/Window_speedwindow", typeof(Texture));
             Window_dailybw = (Texture)Resources.Load("ModesPlay/Window_dailybw", typeof(Texture));
             Window_dailycglow = (Texture)Resources.Load("ModesPlay/Window_dailycglow", typeof(Texture));
             Window_dailyc = (Texture)Resources.Load("ModesPlay/Window_dailyc", typeof(Texture));
             Window_dailywindow = (Texture)Resources.Load("ModesPlay/Window_speedwindow", typeof(Texture));
             Window_endlessbw = (Texture)Resources.Load("ModesPlay/Window_endlessbw", typeof(Texture));
             Window_endlesscglow = (Texture)Resources.Load("ModesPlay/Window_endlesscglow", typeof(Texture));
             Window_endlessc = (Texture)Resources.Load("ModesPlay/Window_endlessc", typeof(Texture));
             Window_endlesswindow = (Texture)Resources.Load("ModesPlay/Window_speedwindow", typeof(Texture));
             Window_mainwindow = (Texture)Resources.Load("ModesPlay/Window_mainwindow", typeof(Texture));
    }
    /// <summary>
    /// Draws the whole mode screen apart from the controller hint pieces, passing the same offset
    /// and tint to every piece, so the layout moves and fades as one unit.
    /// </summary>
    public static void draw_Window(float offsetX = 0, float offsetY = 0, float alpha = 1f
    , float r = 1f, float g = 1f, float b = 1f
    ) {
        // Drawn first, so it sits beneath everything else; IMGUI paints in call order, and each
        // later call covers the earlier ones where they overlap.
        draw_Window_back( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_speedrunText_area( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_dailyText_area( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_endlessText_area( offsetX,  offsetY,  alpha, r,  g,  b);
        // Comes after the three text boxes, so where the mask is opaque it covers them; the
        // per-mode images that follow paint over the mask.
        draw_Window_mainwindowmask( offsetX,  offsetY,  alpha, r,  g,  b);
        // For each mode, the order is bw, cglow, c and then the window frame; the first three
        // share one rect, so each one paints over the one before.
        draw_Window_speedbw( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_speedcglow( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_speedc( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_speedwindow( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_dailybw( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_dailycglow( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_dailyc( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_dailywindow( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_endlessbw( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_endlesscglow( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_endlessc( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_endlesswindow( offsetX,  offsetY,  alpha, r,  g,  b);
        // Drawn last, so its pixels cover every earlier piece; its rect spans from x 314 to 1616
        // and from y 67 to 1035.
        draw_Window_mainwindow( offsetX,  offsetY,  alpha, r,  g,  b);
    }

    /// <summary>
    /// Acts as one large button over Window_rect, covering x 66 to 1616 and y 67 to 1035; it
    /// returns true only while handling the MouseDown event that hit it.
    /// </summary>
    public static bool button_Window(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	// IMGUI gives control IDs by call order, so this method has to be called in the same order on
	// every event of a frame, or the IDs of later controls shift between Layout and Repaint.
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	// GetTypeForControl returns the event type as seen by this control, so an event that another
	// control has already used shows up here as Used and matches neither branch.
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	// Draws only on Repaint; on Layout, MouseUp, key events and the rest, nothing is drawn and the
	// method returns false.
	if(eventType == EventType.Repaint){
		draw_Window(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		// Rect is a struct, so r1 is a local copy; adding the offset below leaves Window_rect
		// itself unchanged for the next call.
		Rect r1 = Window_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		// Only the left mouse button counts. With a zero offset, a cursor at (100, 500) lies
		// inside the span from (66, 67) to (1616, 1035) and counts as a press; with offsetX 100,
		// the left edge moves to 166 and the same point misses.
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		// Setting GUI.changed lets enclosing code that checks BeginChangeCheck or GUI.changed see
		// that this click happened.
		GUI.changed = true;
		buttonPressed = true;
		// Marks the event as used, so any button checked after this one in the same OnGUI pass
		// sees Used and returns false; this is how overlapping buttons settle on a single winner.
		Event.current.Use();
		}
	}
	// The result is false on every non-MouseDown event and on a MouseDown outside the rect or with
	// another button, so callers can act on it directly inside OnGUI.
	return buttonPressed;
}

/// <summary>
/// Draws the controller hint group, which draw_Window leaves out; the caller chooses whether and
/// when to show it, with its own offset and tint.
/// </summary>
public static void draw_Window_controller(float offsetX = 0, float offsetY = 0, float alpha = 1f
    , float r = 1f, float g = 1f, float b = 1f
    ) {
        // The PS and Xbox key images sit at almost the same spot, (3, 898) and (0, 899), both 66
        // square, so when both are drawn the Xbox image covers the PS one where the Xbox image is
        // opaque.
        draw_Window_controller_keyBackPS( offsetX,  offsetY,  alpha, r,  g,  b);
        draw_Window_controller_keyBackXbox( offsetX,  offsetY,  alpha, r,  g,  b);
        // Drawn after the two key images, to their right starting at x 84, so it does not overlap
        // them.
        draw_Window_controller_textBack_area( offsetX,  offsetY,  alpha, r,  g,  b);
    }

    /// <summary>
    /// Every single-piece draw method follows this pattern: save GUI.color, set the tint, draw at
    /// the stored position shifted by the offset with the stored size, then restore the color.
    /// </summary>
    public static void draw_Window_controller_keyBackPS(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        // The color is saved so that the tint applied here does not leak into GUI calls made after
        // this method returns.
        Color orgColor = GUI.color;
	// GUI.color multiplies the colors of later GUI drawing; the defaults (1, 1, 1, 1) leave the
	// texture as it is, and alpha 0.5 draws it half transparent.
	GUI.color = new Color(r, g, b, alpha);
	// Only x and y take the offset, so the size never changes; with offsetX 10 and offsetY -5,
	// this draws at (13, 893) with size 66 by 66.
	GUI.DrawTexture(new Rect(Window_controller_keyBackPS_x + offsetX, Window_controller_keyBackPS_y + offsetY, Window_controller_keyBackPS_width, Window_controller_keyBackPS_height), Window_controller_keyBackPS);
        // Restoring the color here is what lets the composite methods call pieces one after
        // another without each one tinting the next.
        GUI.color = orgColor;
    }
    public static void draw_Window_controller_keyBackXbox(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_controller_keyBackXbox_x + offsetX, Window_controller_keyBackXbox_y + offsetY, Window_controller_keyBackXbox_width, Window_controller_keyBackXbox_height), Window_controller_keyBackXbox);
        GUI.color = orgColor;
    }
    public static void draw_Window_controller_textBack_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// GUI.Box draws the skin's box style with the text held in
	// Window_controller_textBack_area_value, so assigning that static field changes the label on
	// the next draw.
	GUI.Box(new Rect(Window_controller_textBack_area_x + offsetX, Window_controller_textBack_area_y + offsetY, Window_controller_textBack_area_width, Window_controller_textBack_area_height), Window_controller_textBack_area_value);
        GUI.color = orgColor;
    }

    /// <summary>
    /// The back piece spans x 822 to 1106 and y 836 to 977, below the three mode columns.
    /// </summary>
    public static void draw_Window_back(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// With offset (0, 0) the texture fills (822, 836, 284, 141); the Rect field Window_back_rect
	// is not read here, so moving this piece means editing Window_back_x and Window_back_y.
	GUI.DrawTexture(new Rect(Window_back_x + offsetX, Window_back_y + offsetY, Window_back_width, Window_back_height), Window_back);
        GUI.color = orgColor;
    }
    /// <summary>
    /// The three text boxes share the same y of 186 and size of 341 by 56, and sit at x 413, 793
    /// and 1176, one in each column; this one is the rightmost.
    /// </summary>
    public static void draw_Window_speedrunText_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// The box text comes from Window_speedrunText_area_value, a public static field, so it can be
	// set before drawing.
	GUI.Box(new Rect(Window_speedrunText_area_x + offsetX, Window_speedrunText_area_y + offsetY, Window_speedrunText_area_width, Window_speedrunText_area_height), Window_speedrunText_area_value);
        GUI.color = orgColor;
    }
    /// <summary>
    /// The middle column's text box, 380 pixels to the left of the speedrun box.
    /// </summary>
    public static void draw_Window_dailyText_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// The box text comes from Window_dailyText_area_value, read again on each call.
	GUI.Box(new Rect(Window_dailyText_area_x + offsetX, Window_dailyText_area_y + offsetY, Window_dailyText_area_width, Window_dailyText_area_height), Window_dailyText_area_value);
        GUI.color = orgColor;
    }
    /// <summary>
    /// The leftmost text box, starting at x 413 and ending at 754, which leaves a gap of 39 before
    /// the middle column begins at 793.
    /// </summary>
    public static void draw_Window_endlessText_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// The box text comes from Window_endlessText_area_value, read again on each call.
	GUI.Box(new Rect(Window_endlessText_area_x + offsetX, Window_endlessText_area_y + offsetY, Window_endlessText_area_width, Window_endlessText_area_height), Window_endlessText_area_value);
        GUI.color = orgColor;
    }
    /// <summary>
    /// The mask spans x 372 to 1556 and y 120 to 854, wide enough to sit under all three mode
    /// columns.
    /// </summary>
    public static void draw_Window_mainwindowmask(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// The texture is stretched to 1184 by 734 pixels plus any offset, whatever its own pixel size.
	GUI.DrawTexture(new Rect(Window_mainwindowmask_x + offsetX, Window_mainwindowmask_y + offsetY, Window_mainwindowmask_width, Window_mainwindowmask_height), Window_mainwindowmask);
        GUI.color = orgColor;
    }

    /// <summary>
    /// The hit area is Window_mainwindowmask_rect, which contains all three column rects; if it is
    /// checked before the column buttons on a MouseDown, it uses the event and they all return
    /// false.
    /// </summary>
    public static bool button_Window_mainwindowmask(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_mainwindowmask(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		// A local copy of the struct, so the static rect keeps its stored origin across calls.
		Rect r1 = Window_mainwindowmask_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		// For example, a left-click at (500, 500) with zero offset falls within x 372 to 1556 and
		// y 120 to 854 and counts as a press.
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// One of three layers in the rightmost column that share the rect (1173, 235, 347, 554); in
    /// draw_Window it is the lowest of the three.
    /// </summary>
    public static void draw_Window_speedbw(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// With the defaults, this draws at (1173, 235) and reaches x 1520 and y 789.
	GUI.DrawTexture(new Rect(Window_speedbw_x + offsetX, Window_speedbw_y + offsetY, Window_speedbw_width, Window_speedbw_height), Window_speedbw);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Window_speedbw_rect, Window_speedcglow_rect and Window_speedc_rect hold the same numbers, so
    /// a left-click there satisfies all three tests, and only the first button checked in the pass
    /// returns true.
    /// </summary>
    public static bool button_Window_speedbw(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_speedbw(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		// The hit test reads the Rect field, while the draw reads the separate x, y, width and
		// height fields; both hold the same numbers, and they must be changed together or the
		// click area drifts away from the image.
		Rect r1 = Window_speedbw_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// Same rect as the other two layers of this column; in draw_Window it is drawn after the bw
    /// layer.
    /// </summary>
    public static void draw_Window_speedcglow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_speedcglow_x + offsetX, Window_speedcglow_y + offsetY, Window_speedcglow_width, Window_speedcglow_height), Window_speedcglow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Returns true only when no earlier control in the same pass has used the MouseDown.
    /// </summary>
    public static bool button_Window_speedcglow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_speedcglow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_speedcglow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The topmost of the three same-sized layers of the right column, drawn just before that
    /// column's frame.
    /// </summary>
    public static void draw_Window_speedc(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// With offsetX 10, this draws at x 1183, and width 347 still gives a right edge of 1530.
	GUI.DrawTexture(new Rect(Window_speedc_x + offsetX, Window_speedc_y + offsetY, Window_speedc_width, Window_speedc_height), Window_speedc);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Its hit rect matches button_Window_speedbw and button_Window_speedcglow exactly, so which
    /// one fires depends only on the order in which the caller invokes them.
    /// </summary>
    public static bool button_Window_speedc(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_speedc(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_speedc_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The right column's frame, at (1169, 149) with size 356 by 644; it is 4 pixels wider on each
    /// side than the layers inside and starts above them at y 149.
    /// </summary>
    public static void draw_Window_speedwindow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_speedwindow_x + offsetX, Window_speedwindow_y + offsetY, Window_speedwindow_width, Window_speedwindow_height), Window_speedwindow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// The frame rect reaches from y 149 to 793, so it also covers the speedrun text box at y 186
    /// to 242, which has no button of its own.
    /// </summary>
    public static bool button_Window_speedwindow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_speedwindow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		// Shifted by the caller's offset in the same way as the drawn frame, so the two stay
		// aligned while the offset changes.
		Rect r1 = Window_speedwindow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The middle column's layers start at y 221 with height 568, ending at 789, the same bottom
    /// edge as the right column, which starts at 235 with height 554.
    /// </summary>
    public static void draw_Window_dailybw(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	// Drawn at (791, 221) with the defaults; an offset moves the image but keeps its size.
	GUI.DrawTexture(new Rect(Window_dailybw_x + offsetX, Window_dailybw_y + offsetY, Window_dailybw_width, Window_dailybw_height), Window_dailybw);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Shares its rect with the dailycglow and dailyc buttons, so only the first of them checked in
    /// a pass can return true for one click.
    /// </summary>
    public static bool button_Window_dailybw(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_dailybw(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_dailybw_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The middle glow layer, drawn over dailybw in draw_Window.
    /// </summary>
    public static void draw_Window_dailycglow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_dailycglow_x + offsetX, Window_dailycglow_y + offsetY, Window_dailycglow_width, Window_dailycglow_height), Window_dailycglow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// On Repaint this only draws and returns false, so a caller can use this one call both to show
    /// the layer and to detect the click.
    /// </summary>
    public static bool button_Window_dailycglow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_dailycglow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_dailycglow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The top image layer of the middle column.
    /// </summary>
    public static void draw_Window_dailyc(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_dailyc_x + offsetX, Window_dailyc_y + offsetY, Window_dailyc_width, Window_dailyc_height), Window_dailyc);
        GUI.color = orgColor;
    }

    /// <summary>
    /// A left-click at (900, 400) with zero offset lies inside x 791 to 1138 and y 221 to 789 and
    /// returns true, unless an earlier control has used the event.
    /// </summary>
    public static bool button_Window_dailyc(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_dailyc(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_dailyc_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The middle column's frame, at (787, 149) with size 356 by 644, the same size as the other
    /// two frames.
    /// </summary>
    public static void draw_Window_dailywindow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_dailywindow_x + offsetX, Window_dailywindow_y + offsetY, Window_dailywindow_width, Window_dailywindow_height), Window_dailywindow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// The hit area extends up to y 149, so it includes the daily text box at y 186, which lies
    /// within x 787 to 1143.
    /// </summary>
    public static bool button_Window_dailywindow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_dailywindow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_dailywindow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The left column's layers use (410, 221, 347, 568), the same y and size as the middle column,
    /// shifted 381 pixels to the left.
    /// </summary>
    public static void draw_Window_endlessbw(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_endlessbw_x + offsetX, Window_endlessbw_y + offsetY, Window_endlessbw_width, Window_endlessbw_height), Window_endlessbw);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Shares its rect with the endlesscglow and endlessc buttons; only the first one checked in a
    /// pass returns true for a given click.
    /// </summary>
    public static bool button_Window_endlessbw(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_endlessbw(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_endlessbw_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The left column's glow layer, drawn over endlessbw in draw_Window.
    /// </summary>
    public static void draw_Window_endlesscglow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_endlesscglow_x + offsetX, Window_endlesscglow_y + offsetY, Window_endlesscglow_width, Window_endlesscglow_height), Window_endlesscglow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Like the other buttons, it has to be called in a stable order on every event so its control
    /// ID stays consistent.
    /// </summary>
    public static bool button_Window_endlesscglow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_endlesscglow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_endlesscglow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The top image layer of the left column.
    /// </summary>
    public static void draw_Window_endlessc(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_endlessc_x + offsetX, Window_endlessc_y + offsetY, Window_endlessc_width, Window_endlessc_height), Window_endlessc);
        GUI.color = orgColor;
    }

    /// <summary>
    /// With offsetX -50, the hit area becomes x 360 to 707, matching the image drawn with the same
    /// offset.
    /// </summary>
    public static bool button_Window_endlessc(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_endlessc(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_endlessc_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The left column's frame, at (406, 149) with size 356 by 644.
    /// </summary>
    public static void draw_Window_endlesswindow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_endlesswindow_x + offsetX, Window_endlesswindow_y + offsetY, Window_endlesswindow_width, Window_endlesswindow_height), Window_endlesswindow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Its hit rect spans x 406 to 762 and y 149 to 793, which includes the endless text box.
    /// </summary>
    public static bool button_Window_endlesswindow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_endlesswindow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_endlesswindow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    /// <summary>
    /// The large frame is drawn last in draw_Window and draw_document, so wherever it is opaque it
    /// hides the pieces under it.
    /// </summary>
    public static void draw_Window_mainwindow(float offsetX = 0, float offsetY = 0, float alpha = 1f, 
    float r = 1f, float g = 1f, float b = 1f
    ) {
        Color orgColor = GUI.color;
	GUI.color = new Color(r, g, b, alpha);
	GUI.DrawTexture(new Rect(Window_mainwindow_x + offsetX, Window_mainwindow_y + offsetY, Window_mainwindow_width, Window_mainwindow_height), Window_mainwindow);
        GUI.color = orgColor;
    }

    /// <summary>
    /// Its rect (314, 67, 1302, 968) contains every column and the mask, so if it is checked first,
    /// it takes every left-click in that area.
    /// </summary>
    public static bool button_Window_mainwindow(float offsetX = 0, float offsetY = 0, float alpha = 1f,
        float r = 1f, float g = 1f, float b = 1f
    ){
	int controlId = GUIUtility.GetControlID(FocusType.Passive);
	EventType eventType = Event.current.GetTypeForControl(controlId);
	bool buttonPressed = false;
	if(eventType == EventType.Repaint){
		draw_Window_mainwindow(offsetX,  offsetY,  alpha
            ,r,  g,  b			);
	}else if(eventType == EventType.MouseDown){
		Rect r1 = Window_mainwindow_rect;
		r1.x += offsetX;
	        r1.y += offsetY;
		if(Event.current.button == 0 && r1.Contains(GameCursor.position)){
		GUI.changed = true;
		buttonPressed = true;
		Event.current.Use();
		}
	}
	return buttonPressed;
}
    
    /// <summary>
    /// Draws every piece at its stored position, with no offset or tint, including the controller
    /// group that draw_Window leaves out; it shows the full layout at once.
    /// </summary>
    public static void draw_document() {

         // The controller group comes first here, so the mode screen pieces drawn afterwards paint
         // over it where they overlap.
         draw_Window_controller_keyBackPS( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_controller_keyBackXbox( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_controller_textBack_area( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_back( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_speedrunText_area( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_dailyText_area( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_endlessText_area( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_mainwindowmask( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_speedbw( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_speedcglow( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_speedc( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_speedwindow( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_dailybw( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_dailycglow( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_dailyc( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_dailywindow( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_endlessbw( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_endlesscglow( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_endlessc( 0, 0, 1f, 1f,1f, 1f);
    draw_Window_endlesswindow( 0, 0, 1f, 1f,1f, 1f);
    // Last call, so the large frame ends up above everything else drawn by this method.
    draw_Window_mainwindow( 0, 0, 1f, 1f,1f, 1f);

    }

    /// <summary>
    /// Set by init before the textures load; it is never reset, so the textures are loaded at most
    /// once.
    /// </summary>
    private static bool inited = false;
    /// <summary>
    /// Outer bounds of the whole layout: right edge 66 + 1550 = 1616 and bottom edge 67 + 968 =
    /// 1035, matching Window_rect, which button_Window tests.
    /// </summary>
    public static float Window_x = 66f;
    public static float Window_y = 67f;
    public static float Window_width = 1550f;
    public static float Window_height = 968f;
    /// <summary>
    /// Each piece has a matching string field; only the three text boxes and the controller text
    /// box read theirs, passing it to GUI.Box.
    /// </summary>
    public static string Window_value = "";
    /// <summary>
    /// Each piece keeps its bounds twice, as four floats and as a Rect; draw methods read the
    /// floats and button methods read the Rect, so an edit must update both.
    /// </summary>
    public static Rect Window_rect = new Rect(66f, 67f, 1550f, 968f);
    /// <summary>
    /// The controller group bounds span x 66 to 441 and y 965 to 1032, while its child pieces use
    /// their own absolute positions near y 898 to 964.
    /// </summary>
    public static float Window_controller_x = 66f;
    public static float Window_controller_y = 965f;
    public static float Window_controller_width = 375f;
    public static float Window_controller_height = 67f;
    public static string Window_controller_value = "";
    public static Rect Window_controller_rect = new Rect(66f, 965f, 375f, 67f);
    /// <summary>
    /// Positions are absolute, not relative to the group; this key image covers x 3 to 69 and y 898
    /// to 964.
    /// </summary>
    public static float Window_controller_keyBackPS_x = 3f;
    public static float Window_controller_keyBackPS_y = 898f;
    public static float Window_controller_keyBackPS_width = 66f;
    public static float Window_controller_keyBackPS_height = 66f;
    public static string Window_controller_keyBackPS_value = "";
    public static Rect Window_controller_keyBackPS_rect = new Rect(3f, 898f, 66f, 66f);
    public static float Window_controller_keyBackXbox_x = 0f;
    public static float Window_controller_keyBackXbox_y = 899f;
    public static float Window_controller_keyBackXbox_width = 66f;
    public static float Window_controller_keyBackXbox_height = 66f;
    public static string Window_controller_keyBackXbox_value = "";
    public static Rect Window_controller_keyBackXbox_rect = new Rect(0f, 899f, 66f, 66f);
    /// <summary>
    /// The controller text box covers x 84 to 375 and y 901 to 959.
    /// </summary>
    public static float Window_controller_textBack_area_x = 84f;
    public static float Window_controller_textBack_area_y = 901f;
    public static float Window_controller_textBack_area_width = 291f;
    public static float Window_controller_textBack_area_height = 58f;
    public static string Window_controller_textBack_area_value = "";
    public static Rect Window_controller_textBack_area_rect = new Rect(84f, 901f, 291f, 58f);
    /// <summary>
    /// Bounds of the back image below the columns, ending at y 977.
    /// </summary>
    public static float Window_back_x = 822f;
    public static float Window_back_y = 836f;
    public static float Window_back_width = 284f;
    public static float Window_back_height = 141f;
    public static string Window_back_value = "";
    public static Rect Window_back_rect = new Rect(822f, 836f, 284f, 141f);
    /// <summary>
    /// The three text boxes share width, height and y; only x differs, 1176 here against 793 and
    /// 413 below.
    /// </summary>
    public static float Window_speedrunText_area_x = 1176f;
    public static float Window_speedrunText_area_y = 186f;
    public static float Window_speedrunText_area_width = 341f;
    public static float Window_speedrunText_area_height = 56f;
    public static string Window_speedrunText_area_value = "";
    public static Rect Window_speedrunText_area_rect = new Rect(1176f, 186f, 341f, 56f);
    public static float Window_dailyText_area_x = 793f;
    public static float Window_dailyText_area_y = 186f;
    public static float Window_dailyText_area_width = 341f;
    public static float Window_dailyText_area_height = 56f;
    public static string Window_dailyText_area_value = "";
    public static Rect Window_dailyText_area_rect = new Rect(793f, 186f, 341f, 56f);
    public static float Window_endlessText_area_x = 413f;
    public static float Window_endlessText_area_y = 186f;
    public static float Window_endlessText_area_width = 341f;
    public static float Window_endlessText_area_height = 56f;
    public static string Window_endlessText_area_value = "";
    public static Rect Window_endlessText_area_rect = new Rect(413f, 186f, 341f, 56f);
    /// <summary>
    /// The mask starts 58 pixels right of the large frame (372 against 314) and ends at x 1556, 60
    /// short of the frame's right edge at 1616.
    /// </summary>
    public static float Window_mainwindowmask_x = 372f;
    public static float Window_mainwindowmask_y = 120f;
    public static float Window_mainwindowmask_width = 1184f;
    public static float Window_mainwindowmask_height = 734f;
    public static string Window_mainwindowmask_value = "";
    public static Rect Window_mainwindowmask_rect = new Rect(372f, 120f, 1184f, 734f);
    /// <summary>
    /// bw, cglow and c in the right column hold identical numbers; if one moves, the others need
    /// the same change to stay stacked.
    /// </summary>
    public static float Window_speedbw_x = 1173f;
    public static float Window_speedbw_y = 235f;
    public static float Window_speedbw_width = 347f;
    public static float Window_speedbw_height = 554f;
    public static string Window_speedbw_value = "";
    public static Rect Window_speedbw_rect = new Rect(1173f, 235f, 347f, 554f);
    public static float Window_speedcglow_x = 1173f;
    public static float Window_speedcglow_y = 235f;
    public static float Window_speedcglow_width = 347f;
    public static float Window_speedcglow_height = 554f;
    public static string Window_speedcglow_value = "";
    public static Rect Window_speedcglow_rect = new Rect(1173f, 235f, 347f, 554f);
    public static float Window_speedc_x = 1173f;
    public static float Window_speedc_y = 235f;
    public static float Window_speedc_width = 347f;
    public static float Window_speedc_height = 554f;
    public static string Window_speedc_value = "";
    public static Rect Window_speedc_rect = new Rect(1173f, 235f, 347f, 554f);
    /// <summary>
    /// The frame extends 4 pixels past each side of the layers (1169 against 1173, width 356
    /// against 347 + 8 = 355) and starts at y 149, above the layers.
    /// </summary>
    public static float Window_speedwindow_x = 1169f;
    public static float Window_speedwindow_y = 149f;
    public static float Window_speedwindow_width = 356f;
    public static float Window_speedwindow_height = 644f;
    public static string Window_speedwindow_value = "";
    public static Rect Window_speedwindow_rect = new Rect(1169f, 149f, 356f, 644f);
    /// <summary>
    /// The middle column's layers start 14 pixels higher than the right column's (221 against 235)
    /// and are 14 pixels taller, so their bottoms line up at 789.
    /// </summary>
    public static float Window_dailybw_x = 791f;
    public static float Window_dailybw_y = 221f;
    public static float Window_dailybw_width = 347f;
    public static float Window_dailybw_height = 568f;
    public static string Window_dailybw_value = "";
    public static Rect Window_dailybw_rect = new Rect(791f, 221f, 347f, 568f);
    public static float Window_dailycglow_x = 791f;
    public static float Window_dailycglow_y = 221f;
    public static float Window_dailycglow_width = 347f;
    public static float Window_dailycglow_height = 568f;
    public static string Window_dailycglow_value = "";
    public static Rect Window_dailycglow_rect = new Rect(791f, 221f, 347f, 568f);
    public static float Window_dailyc_x = 791f;
    public static float Window_dailyc_y = 221f;
    public static float Window_dailyc_width = 347f;
    public static float Window_dailyc_height = 568f;
    public static string Window_dailyc_value = "";
    public static Rect Window_dailyc_rect = new Rect(791f, 221f, 347f, 568f);
    /// <summary>
    /// All three frames use y 149 and size 356 by 644; only x differs, at 1169, 787 and 406.
    /// </summary>
    public static float Window_dailywindow_x = 787f;
    public static float Window_dailywindow_y = 149f;
    public static float Window_dailywindow_width = 356f;
    public static float Window_dailywindow_height = 644f;
    public static string Window_dailywindow_value = "";
    public static Rect Window_dailywindow_rect = new Rect(787f, 149f, 356f, 644f);
    /// <summary>
    /// The left column's layers, 381 pixels left of the middle column's at 791, with the same size.
    /// </summary>
    public static float Window_endlessbw_x = 410f;
    public static float Window_endlessbw_y = 221f;
    public static float Window_endlessbw_width = 347f;
    public static float Window_endlessbw_height = 568f;
    public static string Window_endlessbw_value = "";
    public static Rect Window_endlessbw_rect = new Rect(410f, 221f, 347f, 568f);
    public static float Window_endlesscglow_x = 410f;
    public static float Window_endlesscglow_y = 221f;
    public static float Window_endlesscglow_width = 347f;
    public static float Window_endlesscglow_height = 568f;
    public static string Window_endlesscglow_value = "";
    public static Rect Window_endlesscglow_rect = new Rect(410f, 221f, 347f, 568f);
    public static float Window_endlessc_x = 410f;
    public static float Window_endlessc_y = 221f;
    public static float Window_endlessc_width = 347f;
    public static float Window_endlessc_height = 568f;
    public static string Window_endlessc_value = "";
    public static Rect Window_endlessc_rect = new Rect(410f, 221f, 347f, 568f);
    /// <summary>
    /// The left column's frame, ending at x 762.
    /// </summary>
    public static float Window_endlesswindow_x = 406f;
    public static float Window_endlesswindow_y = 149f;
    public static float Window_endlesswindow_width = 356f;
    public static float Window_endlesswindow_height = 644f;
    public static string Window_endlesswindow_value = "";
    public static Rect Window_endlesswindow_rect = new Rect(406f, 149f, 356f, 644f);
    /// <summary>
    /// The large frame's right and bottom edges (1616 and 1035) match Window_rect, and its left
    /// edge sits 248 pixels right of Window_x.
    /// </summary>
    public static float Window_mainwindow_x = 314f;
    public static float Window_mainwindow_y = 67f;
    public static float Window_mainwindow_width = 1302f;
    public static float Window_mainwindow_height = 968f;
    public static string Window_mainwindow_value = "";
    public static Rect Window_mainwindow_rect = new Rect(314f, 67f, 1302f, 968f);
}
