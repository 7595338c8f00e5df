/*
 * Holds the textures and pixel layout for a layered icon-button graphic and draws its layers with
 * Unity's immediate-mode GUI. init loads every texture once from Resources under the IconButtonPsd
 * folder. Each layer then has position and size fields, a rect built from them, and a draw_ method
 * that tints the texture and paints it at those coordinates plus a caller offset. Three layers
 * also have a button_ method that paints on Repaint and reports a left click inside the rect on
 * MouseDown. All state is static and shared, and init has to run before any draw, or the texture
 * fields are still null.
 */
using System;
using UnityEngine;

public class IconButtonPsd {
	/// <summary>
	/// Guards init so the loads happen once per run; it is set before the loads, so an asset that
	/// is missing is not tried again on a later call.
	/// </summary>
	private static bool inited = false;
	/// <summary>
	/// Every texture field stays null until init runs, and Resources.Load also leaves a field null
	/// when no asset exists at its path.
	/// </summary>
	public static Texture normal = null;
	public static Texture hover = null;
	public static Texture down = null;
	public static Texture normalDisabled = null;
	public static Texture hoverDisabled = null;
	public static Texture downDisabled = null;
	public static Texture normalSelected = null;
	public static Texture hoverSelected = null;
	public static Texture downSelected = null;
	public static Texture focused = null;
	public static Texture icons_camera = null;
	public static Texture icons_play = null;
	public static Texture icons_help = null;
	public static Texture icons_settings = null;
	public static Texture icons_origin = null;
	public static Texture icons_target = null;
	public static Texture icons_addWaypoint = null;
	public static Texture icons_remove = null;

	/// <summary>
	/// Loads the nine state backgrounds, the focus overlay and the eight icon textures by path
	/// relative to a Resources folder; a second call returns at once.
	/// </summary>
	public static void init() {
		if (inited) {
			return;
		}
		inited = true;
		
		// Each path is the folder name plus the field name, so renaming an asset file means
		// changing the matching string here as well.
		normal = Resources.Load<Texture>("IconButtonPsd/normal");
		hover = Resources.Load<Texture>("IconButtonPsd/hover");
		down = Resources.Load<Texture>("IconButtonPsd/down");
		normalDisabled = Resources.Load<Texture>("IconButtonPsd/normalDisabled");
		hoverDisabled = Resources.Load<Texture>("IconButtonPsd/hoverDisabled");
		downDisabled = Resources.Load<Texture>("IconButtonPsd/downDisabled");
		normalSelected = Resources.Load<Texture>("IconButtonPsd/normalSelected");
		hoverSelected = Resources.Load<Texture>("IconButtonPsd/hoverSelected");
		downSelected = Resources.Load<Texture>("IconButtonPsd/downSelected");
		focused = Resources.Load<Texture>("IconButtonPsd/focused");
		icons_camera = Resources.Load<Texture>("IconButtonPsd/icons_camera");
		icons_play = Resources.Load<Texture>("IconButtonPsd/icons_play");
		icons_help = Resources.Load<Texture>("IconButtonPsd/icons_help");
		icons_settings = Resources.Load<Texture>("IconButtonPsd/icons_settings");
		icons_origin = Resources.Load<Texture>("IconButtonPsd/icons_origin");
		icons_target = Resources.Load<Texture>("IconButtonPsd/icons_target");
		icons_addWaypoint = Resources.Load<Texture>("IconButtonPsd/icons_addWaypoint");
		icons_remove = Resources.Load<Texture>("IconButtonPsd/icons_remove");
	}

    /// <summary>
    /// Layout of the normal layer in GUI pixels: before any offset the texture spans x 0 to 110 and
    /// y 2 to 67.
    /// </summary>
    public static float normal_x = 0;
    public static float normal_y = 2;
    public static float normal_width = 110;
    public static float normal_height = 65;
    public static string normal_value = "";
    /// <summary>
    /// Static initializers run in textual order, so this rect sees the four values above. It is
    /// built only once, so later edits to normal_x and the others move what draw_normal paints but
    /// not the area that button_normal tests.
    /// </summary>
    public static Rect normal_rect = new Rect(normal_x, normal_y, normal_width, normal_height);

    /// <summary>
    /// Paints the normal texture at its native size with its top-left corner at (normal_x +
    /// offsetX, normal_y + offsetY). GUI.color multiplies the texture, so r, g, b and alpha of 1
    /// leave it unchanged, alpha 0.5 draws it half transparent, and g and b of 0 keep only its red
    /// channel.
    /// </summary>
    public static void draw_normal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        // The previous tint is saved and restored after drawing so the colour does not carry over
        // into the GUI calls that follow.
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(normal_x + offsetX, normal_y + offsetY, normal_width, normal_height), normal);
        GUI.color = tmp;
    }

    /// <summary>
    /// Acts as a click-only button over the normal texture. It always draws the same texture, with
    /// no hover or pressed look, and returns true only during the MouseDown event of a left click
    /// inside the offset rect, so one press gives true once.
    /// </summary>
    public static bool button_normal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        // A control ID is taken on every event so the IDs of later controls in the same OnGUI pass
        // keep the same order across layout, repaint and input events; GetTypeForControl then
        // gives the event type as this control sees it.
        int controlID = GUIUtility.GetControlID (FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl (controlID);
        bool result = false;
        
        // Drawing happens only on Repaint; any other event type, such as Layout, draws nothing and
        // the method returns false.
        if (eventType == EventType.Repaint) {
            draw_normal(offsetX, offsetY, alpha, r, g, b);
        } else if (eventType == EventType.MouseDown) {
            // The struct is copied before shifting, so normal_rect itself stays unchanged. With
            // offset (200, 100) the tested area is x 200 to 310 and y 102 to 167.
            Rect rect = normal_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            // Button 0 is the left mouse button. Rect.Contains includes the left and top edges but
            // not the right and bottom ones, so in the example above a point at x 310 misses. The
            // point tested comes from GameCursor.position, not from the event.
            if (Event.current.button == 0 && rect.Contains (GameCursor.position)) {
                result = true;
                // GUI.changed lets an enclosing change check notice the click, and Use marks the
                // event as consumed so later controls see it as Used and do not react to the same
                // press.
                GUI.changed = true;
                Event.current.Use ();
            }
        }

        return result;
    }

    /// <summary>
    /// The hover layer has the same 110 by 65 footprint at (0, 2) as the normal layer, so drawing
    /// it at the same offset covers exactly the same area.
    /// </summary>
    public static float hover_x = 0;
    public static float hover_y = 2;
    public static float hover_width = 110;
    public static float hover_height = 65;
    public static string hover_value = "";
    public static Rect hover_rect = new Rect(hover_x, hover_y, hover_width, hover_height);

    /// <summary>
    /// Paints the hover texture with the same tint and restore steps as draw_normal; this layer has
    /// no button_ method, only drawing.
    /// </summary>
    public static void draw_hover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(hover_x + offsetX, hover_y + offsetY, hover_width, hover_height), hover);
        GUI.color = tmp;
    }

    /// <summary>
    /// The down layer shares the same footprint as the normal and hover layers.
    /// </summary>
    public static float down_x = 0;
    public static float down_y = 2;
    public static float down_width = 110;
    public static float down_height = 65;
    public static string down_value = "";
    public static Rect down_rect = new Rect(down_x, down_y, down_width, down_height);

    /// <summary>
    /// Paints the down texture at its fixed position plus the offset, with the usual tint and
    /// colour restore.
    /// </summary>
    public static void draw_down(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(down_x + offsetX, down_y + offsetY, down_width, down_height), down);
        GUI.color = tmp;
    }

    /// <summary>
    /// The disabled layers use the same 110 by 65 footprint at (0, 2) as the enabled ones.
    /// </summary>
    public static float normalDisabled_x = 0;
    public static float normalDisabled_y = 2;
    public static float normalDisabled_width = 110;
    public static float normalDisabled_height = 65;
    public static string normalDisabled_value = "";
    public static Rect normalDisabled_rect = new Rect(normalDisabled_x, normalDisabled_y, normalDisabled_width, normalDisabled_height);

    /// <summary>
    /// Paints the normalDisabled texture at the offset position, tinted by r, g, b and alpha.
    /// </summary>
    public static void draw_normalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(normalDisabled_x + offsetX, normalDisabled_y + offsetY, normalDisabled_width, normalDisabled_height), normalDisabled);
        GUI.color = tmp;
    }

    /// <summary>
    /// Runs the same click logic as button_normal with the normalDisabled texture and rect. It
    /// still returns true on a left click inside its rect; the disabled texture alone does not stop
    /// input.
    /// </summary>
    public static bool button_normalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        int controlID = GUIUtility.GetControlID (FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl (controlID);
        bool result = false;
        
        if (eventType == EventType.Repaint) {
            draw_normalDisabled(offsetX, offsetY, alpha, r, g, b);
        } else if (eventType == EventType.MouseDown) {
            // With the default zero offset the tested area is x 0 to 110 and y 2 to 67, the same
            // as for button_normal.
            Rect rect = normalDisabled_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            if (Event.current.button == 0 && rect.Contains (GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use ();
            }
        }

        return result;
    }

    /// <summary>
    /// Same footprint as the other disabled layers.
    /// </summary>
    public static float hoverDisabled_x = 0;
    public static float hoverDisabled_y = 2;
    public static float hoverDisabled_width = 110;
    public static float hoverDisabled_height = 65;
    public static string hoverDisabled_value = "";
    public static Rect hoverDisabled_rect = new Rect(hoverDisabled_x, hoverDisabled_y, hoverDisabled_width, hoverDisabled_height);

    /// <summary>
    /// Paints the hoverDisabled texture; drawing only, with no click handling.
    /// </summary>
    public static void draw_hoverDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(hoverDisabled_x + offsetX, hoverDisabled_y + offsetY, hoverDisabled_width, hoverDisabled_height), hoverDisabled);
        GUI.color = tmp;
    }

    /// <summary>
    /// Same footprint as the other disabled layers.
    /// </summary>
    public static float downDisabled_x = 0;
    public static float downDisabled_y = 2;
    public static float downDisabled_width = 110;
    public static float downDisabled_height = 65;
    public static string downDisabled_value = "";
    public static Rect downDisabled_rect = new Rect(downDisabled_x, downDisabled_y, downDisabled_width, downDisabled_height);

    /// <summary>
    /// Paints the downDisabled texture; drawing only, with no click handling.
    /// </summary>
    public static void draw_downDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(downDisabled_x + offsetX, downDisabled_y + offsetY, downDisabled_width, downDisabled_height), downDisabled);
        GUI.color = tmp;
    }

    /// <summary>
    /// The selected layers are 66 pixels tall, one more than the other state layers, so at zero
    /// offset they reach y 68 instead of 67.
    /// </summary>
    public static float normalSelected_x = 0;
    public static float normalSelected_y = 2;
    public static float normalSelected_width = 110;
    public static float normalSelected_height = 66;
    public static string normalSelected_value = "";
    public static Rect normalSelected_rect = new Rect(normalSelected_x, normalSelected_y, normalSelected_width, normalSelected_height);

    /// <summary>
    /// Paints the normalSelected texture one pixel taller than the unselected states.
    /// </summary>
    public static void draw_normalSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(normalSelected_x + offsetX, normalSelected_y + offsetY, normalSelected_width, normalSelected_height), normalSelected);
        GUI.color = tmp;
    }

    /// <summary>
    /// Runs the same click logic as button_normal, tested against the one-pixel-taller
    /// normalSelected_rect, so at zero offset a click at y 67.5 counts here but not for
    /// button_normal.
    /// </summary>
    public static bool button_normalSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        int controlID = GUIUtility.GetControlID (FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl (controlID);
        bool result = false;
        
        if (eventType == EventType.Repaint) {
            draw_normalSelected(offsetX, offsetY, alpha, r, g, b);
        } else if (eventType == EventType.MouseDown) {
            Rect rect = normalSelected_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            if (Event.current.button == 0 && rect.Contains (GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use ();
            }
        }

        return result;
    }

    /// <summary>
    /// Same 110 by 66 footprint as the other selected layers.
    /// </summary>
    public static float hoverSelected_x = 0;
    public static float hoverSelected_y = 2;
    public static float hoverSelected_width = 110;
    public static float hoverSelected_height = 66;
    public static string hoverSelected_value = "";
    public static Rect hoverSelected_rect = new Rect(hoverSelected_x, hoverSelected_y, hoverSelected_width, hoverSelected_height);

    /// <summary>
    /// Paints the hoverSelected texture; drawing only.
    /// </summary>
    public static void draw_hoverSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(hoverSelected_x + offsetX, hoverSelected_y + offsetY, hoverSelected_width, hoverSelected_height), hoverSelected);
        GUI.color = tmp;
    }

    /// <summary>
    /// Same 110 by 66 footprint as the other selected layers.
    /// </summary>
    public static float downSelected_x = 0;
    public static float downSelected_y = 2;
    public static float downSelected_width = 110;
    public static float downSelected_height = 66;
    public static string downSelected_value = "";
    public static Rect downSelected_rect = new Rect(downSelected_x, downSelected_y, downSelected_width, downSelected_height);

    /// <summary>
    /// Paints the downSelected texture; drawing only.
    /// </summary>
    public static void draw_downSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(downSelected_x + offsetX, downSelected_y + offsetY, downSelected_width, downSelected_height), downSelected);
        GUI.color = tmp;
    }

    /// <summary>
    /// The click area is inset one pixel from the left and spans x 1 to 109 and y 2 to 68. None of
    /// the button_ methods test against it; each uses its own layer's rect.
    /// </summary>
    public static float click_area_x = 1;
    public static float click_area_y = 2;
    public static float click_area_width = 108;
    public static float click_area_height = 66;
    public static string click_area_value = "";
    public static Rect click_area_rect = new Rect(click_area_x, click_area_y, click_area_width, click_area_height);

    /// <summary>
    /// Draws the click area as an empty GUI.Box in the current skin's box style instead of a
    /// texture, so the tint applies to that box style.
    /// </summary>
    public static void draw_click_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.Box(new Rect(click_area_x + offsetX, click_area_y + offsetY, click_area_width, click_area_height), "");
        GUI.color = tmp;
    }

    /// <summary>
    /// The focus overlay sits inside the button, 10 pixels in from the left and 4 down, 89 by 62,
    /// so at zero offset it spans x 10 to 99 and y 4 to 66.
    /// </summary>
    public static float focused_x = 10;
    public static float focused_y = 4;
    public static float focused_width = 89;
    public static float focused_height = 62;
    public static string focused_value = "";
    public static Rect focused_rect = new Rect(focused_x, focused_y, focused_width, focused_height);

    /// <summary>
    /// Paints the focus texture on its own; it is not tied to keyboard focus or to any button_
    /// method here.
    /// </summary>
    public static void draw_focused(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(focused_x + offsetX, focused_y + offsetY, focused_width, focused_height), focused);
        GUI.color = tmp;
    }

    /// <summary>
    /// icons_rect spans x 31 to 75 and y 19 to 58. The icon centres all fall between x 52.5 and
    /// 57.5, close to the button's horizontal middle at 55.
    /// </summary>
    public static float icons_x = 31;
    public static float icons_y = 19;
    public static float icons_width = 44;
    public static float icons_height = 39;
    public static string icons_value = "";
    public static Rect icons_rect = new Rect(icons_x, icons_y, icons_width, icons_height);

    /// <summary>
    /// Draws all eight icon textures at the same offset, each at its own position and not from
    /// icons_rect, so they overlap one another and the last call, icons_remove, ends up on top.
    /// </summary>
    public static void draw_icons(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        draw_icons_camera(offsetX, offsetY, alpha, r, g, b);
        draw_icons_play(offsetX, offsetY, alpha, r, g, b);
        draw_icons_help(offsetX, offsetY, alpha, r, g, b);
        draw_icons_settings(offsetX, offsetY, alpha, r, g, b);
        draw_icons_origin(offsetX, offsetY, alpha, r, g, b);
        draw_icons_target(offsetX, offsetY, alpha, r, g, b);
        draw_icons_addWaypoint(offsetX, offsetY, alpha, r, g, b);
        draw_icons_remove(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Each icon has its own position and size. The camera icon is 37 by 38 at (36, 20), so with
    /// offset (200, 100) it is drawn from (236, 120) to (273, 158).
    /// </summary>
    public static float icons_camera_x = 36;
    public static float icons_camera_y = 20;
    public static float icons_camera_width = 37;
    public static float icons_camera_height = 38;
    public static string icons_camera_value = "";
    public static Rect icons_camera_rect = new Rect(icons_camera_x, icons_camera_y, icons_camera_width, icons_camera_height);

    /// <summary>
    /// Paints the camera icon with the given tint and restores the previous GUI colour afterwards.
    /// </summary>
    public static void draw_icons_camera(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_camera_x + offsetX, icons_camera_y + offsetY, icons_camera_width, icons_camera_height), icons_camera);
        GUI.color = tmp;
    }

    /// <summary>
    /// The play icon is a 35 by 35 square at (40, 21), centred at (57.5, 38.5), a little right of
    /// the other icons.
    /// </summary>
    public static float icons_play_x = 40;
    public static float icons_play_y = 21;
    public static float icons_play_width = 35;
    public static float icons_play_height = 35;
    public static string icons_play_value = "";
    public static Rect icons_play_rect = new Rect(icons_play_x, icons_play_y, icons_play_width, icons_play_height);

    /// <summary>
    /// Paints the play icon at its own offset position.
    /// </summary>
    public static void draw_icons_play(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_play_x + offsetX, icons_play_y + offsetY, icons_play_width, icons_play_height), icons_play);
        GUI.color = tmp;
    }

    /// <summary>
    /// The help icon is 41 by 39 at (34, 19), centred at (54.5, 38.5).
    /// </summary>
    public static float icons_help_x = 34;
    public static float icons_help_y = 19;
    public static float icons_help_width = 41;
    public static float icons_help_height = 39;
    public static string icons_help_value = "";
    public static Rect icons_help_rect = new Rect(icons_help_x, icons_help_y, icons_help_width, icons_help_height);

    /// <summary>
    /// Paints the help icon at its own offset position.
    /// </summary>
    public static void draw_icons_help(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_help_x + offsetX, icons_help_y + offsetY, icons_help_width, icons_help_height), icons_help);
        GUI.color = tmp;
    }

    /// <summary>
    /// The settings icon starts at x 31, the same left edge as icons_rect, and is 43 by 39.
    /// </summary>
    public static float icons_settings_x = 31;
    public static float icons_settings_y = 19;
    public static float icons_settings_width = 43;
    public static float icons_settings_height = 39;
    public static string icons_settings_value = "";
    public static Rect icons_settings_rect = new Rect(icons_settings_x, icons_settings_y, icons_settings_width, icons_settings_height);

    /// <summary>
    /// Paints the settings icon at its own offset position.
    /// </summary>
    public static void draw_icons_settings(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_settings_x + offsetX, icons_settings_y + offsetY, icons_settings_width, icons_settings_height), icons_settings);
        GUI.color = tmp;
    }

    /// <summary>
    /// The origin icon is 37 by 37 at (37, 19).
    /// </summary>
    public static float icons_origin_x = 37;
    public static float icons_origin_y = 19;
    public static float icons_origin_width = 37;
    public static float icons_origin_height = 37;
    public static string icons_origin_value = "";
    public static Rect icons_origin_rect = new Rect(icons_origin_x, icons_origin_y, icons_origin_width, icons_origin_height);

    /// <summary>
    /// Paints the origin icon at its own offset position.
    /// </summary>
    public static void draw_icons_origin(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_origin_x + offsetX, icons_origin_y + offsetY, icons_origin_width, icons_origin_height), icons_origin);
        GUI.color = tmp;
    }

    /// <summary>
    /// The target icon has the same 41 by 39 size and position as the help icon.
    /// </summary>
    public static float icons_target_x = 34;
    public static float icons_target_y = 19;
    public static float icons_target_width = 41;
    public static float icons_target_height = 39;
    public static string icons_target_value = "";
    public static Rect icons_target_rect = new Rect(icons_target_x, icons_target_y, icons_target_width, icons_target_height);

    /// <summary>
    /// Paints the target icon; it covers exactly the area of the help icon.
    /// </summary>
    public static void draw_icons_target(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_target_x + offsetX, icons_target_y + offsetY, icons_target_width, icons_target_height), icons_target);
        GUI.color = tmp;
    }

    /// <summary>
    /// The addWaypoint icon is 36 by 34 at (37, 21), centred at (55, 38).
    /// </summary>
    public static float icons_addWaypoint_x = 37;
    public static float icons_addWaypoint_y = 21;
    public static float icons_addWaypoint_width = 36;
    public static float icons_addWaypoint_height = 34;
    public static string icons_addWaypoint_value = "";
    public static Rect icons_addWaypoint_rect = new Rect(icons_addWaypoint_x, icons_addWaypoint_y, icons_addWaypoint_width, icons_addWaypoint_height);

    /// <summary>
    /// Paints the addWaypoint icon at its own offset position.
    /// </summary>
    public static void draw_icons_addWaypoint(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_addWaypoint_x + offsetX, icons_addWaypoint_y + offsetY, icons_addWaypoint_width, icons_addWaypoint_height), icons_addWaypoint);
        GUI.color = tmp;
    }

    /// <summary>
    /// The remove icon is the smallest icon, 32 by 30 at (39, 23), also centred at (55, 38).
    /// </summary>
    public static float icons_remove_x = 39;
    public static float icons_remove_y = 23;
    public static float icons_remove_width = 32;
    public static float icons_remove_height = 30;
    public static string icons_remove_value = "";
    public static Rect icons_remove_rect = new Rect(icons_remove_x, icons_remove_y, icons_remove_width, icons_remove_height);

    /// <summary>
    /// Paints the remove icon, which draw_icons and draw_document both draw last among the icons.
    /// </summary>
    public static void draw_icons_remove(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(icons_remove_x + offsetX, icons_remove_y + offsetY, icons_remove_width, icons_remove_height), icons_remove);
        GUI.color = tmp;
    }

    /// <summary>
    /// Draws every layer once at zero offset, full opacity and white tint, in declaration order, so
    /// each later layer paints over earlier ones: the nine state backgrounds, the click-area box,
    /// the focus overlay and then all eight icons stacked. The result is the whole layered layout
    /// at once, not one button state.
    /// </summary>
    public static void draw_document() {
        //IconButtonPsd.normal
        draw_normal(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.hover
        draw_hover(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.down
        draw_down(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.normalDisabled
        draw_normalDisabled(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.hoverDisabled
        draw_hoverDisabled(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.downDisabled
        draw_downDisabled(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.normalSelected
        draw_normalSelected(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.hoverSelected
        draw_hoverSelected(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.downSelected
        draw_downSelected(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.click_area
        draw_click_area(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.focused
        draw_focused(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_camera
        draw_icons_camera(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_play
        draw_icons_play(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_help
        draw_icons_help(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_settings
        draw_icons_settings(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_origin
        draw_icons_origin(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_target
        draw_icons_target(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_addWaypoint
        draw_icons_addWaypoint(0, 0, 1, 1, 1, 1);

        //IconButtonPsd.icons_remove
        draw_icons_remove(0, 0, 1, 1, 1, 1);
    }
}
