/*
 * Holds the fixed layout of one selector screen as static fields and draws it with Unity's
 * immediate-mode GUI. Each element has x, y, width and height fields plus a prebuilt Rect.
 * Elements with artwork also have a Texture that init loads from Resources, and the rest are drawn
 * as empty GUI.Box frames. Every draw method tints through GUI.color and then restores it. The
 * three button methods paint during Repaint and report a left click during MouseDown. init has to
 * run before any texture is drawn, and the draw and button calls belong inside an OnGUI pass,
 * where Event.current is set.
 */
using System;
using UnityEngine;
public class SpeedrunSelectorPsd {
	/// <summary>
	/// Static, so once init sets it, it stays set for as long as the class is loaded; nothing in
	/// this class clears it.
	/// </summary>
	private static bool inited = false;
	/// <summary>
	/// Null until init runs, like every Texture field here.
	/// </summary>
	public static Texture darkBackground;
	public static float darkBackground_x = 0;
	public static float darkBackground_y = 0;
	/// <summary>
	/// The background spans 1920 by 1080 from the origin and sets the frame that every other
	/// element is placed in, with y growing downward as in IMGUI.
	/// </summary>
	public static float darkBackground_width = 1920;
	public static float darkBackground_height = 1080;
	public static string darkBackground_value = "";
	/// <summary>
	/// An element's draw method reads its separate x, y, width and height fields, while its button
	/// method reads this Rect. The two start equal, but nothing keeps them in step, so moving an
	/// element means editing both.
	/// </summary>
	public static Rect darkBackground_rect = new Rect(0,0,1920,1080);
	public static Texture box;
	public static float box_x = 246;
	public static float box_y = 72;
	public static float box_width = 882;
	public static float box_height = 968;
	public static string box_value = "";
	/// <summary>
	/// Box covers x 246 to 1128 and y 72 to 1040, which encloses every _area element and both
	/// buttons listed below.
	/// </summary>
	public static Rect box_rect = new Rect(246,72,882,968);
	public static Texture buttonPlay;
	public static float buttonPlay_x = 751;
	public static float buttonPlay_y = 846;
	public static float buttonPlay_width = 284;
	public static float buttonPlay_height = 141;
	public static string buttonPlay_value = "";
	/// <summary>
	/// Play and Back share one row (y 846 to 987) and one size; Back spans x 344 to 628 and Play
	/// spans x 751 to 1035.
	/// </summary>
	public static Rect buttonPlay_rect = new Rect(751,846,284,141);
	public static Texture buttonBack;
	public static float buttonBack_x = 344;
	public static float buttonBack_y = 846;
	public static float buttonBack_width = 284;
	public static float buttonBack_height = 141;
	public static string buttonBack_value = "";
	public static Rect buttonBack_rect = new Rect(344,846,284,141);
	/// <summary>
	/// _area elements have no texture; their draw methods paint an empty GUI.Box over the region so
	/// the spot is visible.
	/// </summary>
	public static float hardcoreHint_area_x = 310;
	public static float hardcoreHint_area_y = 668;
	public static float hardcoreHint_area_width = 756;
	public static float hardcoreHint_area_height = 50;
	public static string hardcoreHint_area_value = "";
	public static Rect hardcoreHint_area_rect = new Rect(310,668,756,50);
	public static float hardcoreCheckbox_area_x = 495;
	public static float hardcoreCheckbox_area_y = 577;
	public static float hardcoreCheckbox_area_width = 373;
	public static float hardcoreCheckbox_area_height = 106;
	public static string hardcoreCheckbox_area_value = "";
	public static Rect hardcoreCheckbox_area_rect = new Rect(495,577,373,106);
	public static float beerCheckbox_area_x = 495;
	public static float beerCheckbox_area_y = 440;
	public static float beerCheckbox_area_width = 373;
	public static float beerCheckbox_area_height = 106;
	public static string beerCheckbox_area_value = "";
	public static Rect beerCheckbox_area_rect = new Rect(495,440,373,106);
	public static float selectionHint_area_x = 310;
	public static float selectionHint_area_y = 382;
	public static float selectionHint_area_width = 756;
	public static float selectionHint_area_height = 50;
	public static string selectionHint_area_value = "";
	public static Rect selectionHint_area_rect = new Rect(310,382,756,50);
	public static float zones_area_x = 301;
	public static float zones_area_y = 287;
	public static float zones_area_width = 761;
	public static float zones_area_height = 106;
	public static string zones_area_value = "";
	public static Rect zones_area_rect = new Rect(301,287,761,106);
	public static float modeTitle_area_x = 300;
	public static float modeTitle_area_y = 119;
	public static float modeTitle_area_width = 773;
	public static float modeTitle_area_height = 131;
	public static string modeTitle_area_value = "";
	public static Rect modeTitle_area_rect = new Rect(300,119,773,131);
	public static float mutators_area_x = 301;
	public static float mutators_area_y = 718;
	public static float mutators_area_width = 761;
	public static float mutators_area_height = 106;
	public static string mutators_area_value = "";
	public static Rect mutators_area_rect = new Rect(301,718,761,106);
	/// <summary>
	/// Starts at x 1160, 32 pixels to the right of the box's right edge at 1128.
	/// </summary>
	public static Texture demoScores;
	public static float demoScores_x = 1160;
	public static float demoScores_y = 179;
	public static float demoScores_width = 520;
	public static float demoScores_height = 756;
	public static string demoScores_value = "";
	public static Rect demoScores_rect = new Rect(1160,179,520,756);
	/// <summary>
	/// The controller entry has no texture of its own. Its rect, x 66 to 441 and y 965 to 1032,
	/// encloses the three controller_ pieces that draw_controller paints.
	/// </summary>
	public static float controller_x = 66;
	public static float controller_y = 965;
	public static float controller_width = 375;
	public static float controller_height = 67;
	public static string controller_value = "";
	public static Rect controller_rect = new Rect(66,965,375,67);
	public static float controller_textBack_area_x = 150;
	public static float controller_textBack_area_y = 968;
	public static float controller_textBack_area_width = 291;
	public static float controller_textBack_area_height = 58;
	public static string controller_textBack_area_value = "";
	public static Rect controller_textBack_area_rect = new Rect(150,968,291,58);
	/// <summary>
	/// The Xbox and PS key images are both 66 square and sit three pixels apart horizontally, so
	/// they overlap almost completely when both are drawn.
	/// </summary>
	public static Texture controller_keyBackXbox;
	public static float controller_keyBackXbox_x = 66;
	public static float controller_keyBackXbox_y = 966;
	public static float controller_keyBackXbox_width = 66;
	public static float controller_keyBackXbox_height = 66;
	public static string controller_keyBackXbox_value = "";
	public static Rect controller_keyBackXbox_rect = new Rect(66,966,66,66);
	public static Texture controller_keyBackPS;
	public static float controller_keyBackPS_x = 69;
	public static float controller_keyBackPS_y = 965;
	public static float controller_keyBackPS_width = 66;
	public static float controller_keyBackPS_height = 66;
	public static string controller_keyBackPS_value = "";
	public static Rect controller_keyBackPS_rect = new Rect(69,965,66,66);
			public static void init() {
				// The flag is set before loading, so any later call returns at once and never
				// reloads a texture.
				if (inited) return;
				inited = true;
		// Each path is the class name, then a slash, then the element name, and it is resolved
		// under a Resources folder.
		darkBackground = Resources.Load<Texture>("SpeedrunSelectorPsd/darkBackground");
		box = Resources.Load<Texture>("SpeedrunSelectorPsd/box");
		buttonPlay = Resources.Load<Texture>("SpeedrunSelectorPsd/buttonPlay");
		buttonBack = Resources.Load<Texture>("SpeedrunSelectorPsd/buttonBack");
		demoScores = Resources.Load<Texture>("SpeedrunSelectorPsd/demoScores");
		controller_keyBackXbox = Resources.Load<Texture>("SpeedrunSelectorPsd/controller_keyBackXbox");
		controller_keyBackPS = Resources.Load<Texture>("SpeedrunSelectorPsd/controller_keyBackPS");
			}
	public static void draw_darkBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		// The caller's color is saved so that the tint below affects only this one texture and
		// does not carry over to later GUI calls.
		Color originalColor = GUI.color;
		// GUI.color multiplies what is drawn, so the defaults of 1 leave the art untouched, and an
		// alpha of 0.5 draws it at half opacity.
		GUI.color = new Color(r,g,b,alpha);
		// Offsets move the element without resizing it; offset (10, 20) draws the background at
		// (10, 20), still 1920 by 1080.
		GUI.DrawTexture(new Rect(darkBackground_x + offsetX, darkBackground_y + offsetY, darkBackground_width, darkBackground_height), darkBackground);
		GUI.color = originalColor;
	}
	public static void draw_box(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
		GUI.color = originalColor;
	}
	/// <summary>
	/// Makes the whole box clickable, using the same pattern as the two button methods below.
	/// </summary>
	public static bool button_box(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		// IMGUI hands out control IDs in call order, so this method must be reached in the same
		// order on every event of a frame for the ID to match.
		int cid = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(cid);
		bool state = false;
		// Only Repaint draws; there is no hover or pressed look, and Layout and other events
		// neither draw nor return true.
		if (type == EventType.Repaint) {
			draw_box(offsetX, offsetY, alpha, r, g, b);
		} else if (type == EventType.MouseDown) {
			// Rect is a struct, so this copy takes the offset without changing the static
			// box_rect.
			Rect rect = box_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// Only the left button counts, and the point tested is GameCursor.position rather than
			// the mouse position carried by the event.
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				state = true;
				GUI.changed = true;
				// Using the event turns it into EventType.Used for any control processed later, so
				// overlapping clickable areas do not also fire on the same click.
				Event.current.Use();
			}
		}
		// True only during the single MouseDown event that hit; callers act on it in that same
		// OnGUI call.
		return state;
	}
	public static void draw_buttonPlay(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(buttonPlay_x + offsetX, buttonPlay_y + offsetY, buttonPlay_width, buttonPlay_height), buttonPlay);
		GUI.color = originalColor;
	}
	/// <summary>
	/// Example: with offset (10, -20) the hit rect becomes (761, 826, 284, 141). A left click at
	/// (900, 900) then returns true, because 761 ≤ 900 &lt; 1045 and 826 ≤ 900 &lt; 967.
	/// </summary>
	public static bool button_buttonPlay(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int cid = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(cid);
		bool state = false;
		if (type == EventType.Repaint) {
			draw_buttonPlay(offsetX, offsetY, alpha, r, g, b);
		} else if (type == EventType.MouseDown) {
			Rect rect = buttonPlay_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				state = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return state;
	}
	public static void draw_buttonBack(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(buttonBack_x + offsetX, buttonBack_y + offsetY, buttonBack_width, buttonBack_height), buttonBack);
		GUI.color = originalColor;
	}
	/// <summary>
	/// Back uses the same pattern as Play, tested against buttonBack_rect, which spans x 344 to
	/// 628.
	/// </summary>
	public static bool button_buttonBack(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int cid = GUIUtility.GetControlID(FocusType.Passive);
		EventType type = Event.current.GetTypeForControl(cid);
		bool state = false;
		if (type == EventType.Repaint) {
			draw_buttonBack(offsetX, offsetY, alpha, r, g, b);
		} else if (type == EventType.MouseDown) {
			Rect rect = buttonBack_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				state = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return state;
	}
	/// <summary>
	/// The frame is drawn with empty text; the _area_value string is not passed into it.
	/// </summary>
	public static void draw_hardcoreHint_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(hardcoreHint_area_x + offsetX, hardcoreHint_area_y + offsetY, hardcoreHint_area_width, hardcoreHint_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_hardcoreCheckbox_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(hardcoreCheckbox_area_x + offsetX, hardcoreCheckbox_area_y + offsetY, hardcoreCheckbox_area_width, hardcoreCheckbox_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_beerCheckbox_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(beerCheckbox_area_x + offsetX, beerCheckbox_area_y + offsetY, beerCheckbox_area_width, beerCheckbox_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_selectionHint_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(selectionHint_area_x + offsetX, selectionHint_area_y + offsetY, selectionHint_area_width, selectionHint_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_zones_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(zones_area_x + offsetX, zones_area_y + offsetY, zones_area_width, zones_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_modeTitle_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(modeTitle_area_x + offsetX, modeTitle_area_y + offsetY, modeTitle_area_width, modeTitle_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_mutators_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(mutators_area_x + offsetX, mutators_area_y + offsetY, mutators_area_width, mutators_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_demoScores(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(demoScores_x + offsetX, demoScores_y + offsetY, demoScores_width, demoScores_height), demoScores);
		GUI.color = originalColor;
	}
	/// <summary>
	/// Draws the three controller pieces in order, with the same offset and tint applied to each,
	/// so the PS key ends up on top of the Xbox key.
	/// </summary>
	public static void draw_controller(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		draw_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
		draw_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
	}
	public static void draw_controller_textBack_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height), "");
		GUI.color = originalColor;
	}
	public static void draw_controller_keyBackXbox(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height), controller_keyBackXbox);
		GUI.color = originalColor;
	}
	public static void draw_controller_keyBackPS(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color originalColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height), controller_keyBackPS);
		GUI.color = originalColor;
	}
	/// <summary>
	/// Paints every element once in a fixed back-to-front order, with no offset, full opacity and
	/// no tint. It calls no button method, so it reacts to no clicks. It draws the three controller
	/// pieces directly, which matches what draw_controller would paint.
	/// </summary>
	public static void draw_document() {
		draw_darkBackground(0, 0, 1, 1, 1, 1);
		draw_box(0, 0, 1, 1, 1, 1);
		draw_buttonPlay(0, 0, 1, 1, 1, 1);
		draw_buttonBack(0, 0, 1, 1, 1, 1);
		draw_hardcoreHint_area(0, 0, 1, 1, 1, 1);
		draw_hardcoreCheckbox_area(0, 0, 1, 1, 1, 1);
		draw_beerCheckbox_area(0, 0, 1, 1, 1, 1);
		draw_selectionHint_area(0, 0, 1, 1, 1, 1);
		draw_zones_area(0, 0, 1, 1, 1, 1);
		draw_modeTitle_area(0, 0, 1, 1, 1, 1);
		draw_mutators_area(0, 0, 1, 1, 1, 1);
		// The score panel is drawn after the box and lies outside it, so the two do not overlap.
		draw_demoScores(0, 0, 1, 1, 1, 1);
		draw_controller_textBack_area(0, 0, 1, 1, 1, 1);
		draw_controller_keyBackXbox(0, 0, 1, 1, 1, 1);
		// Both key images are drawn here, and the PS key, drawn last, covers most of the Xbox key.
		draw_controller_keyBackPS(0, 0, 1, 1, 1, 1);
	}
}
