/*
 * Holds a fixed layout of check-box, text-field and button images and draws them with Unity's
 * immediate-mode GUI. init loads each texture once from Resources into static fields. Every
 * element then has its own position and size fields, a matching Rect, and a draw method that
 * paints its texture (or an empty GUI.Box) at that position plus a caller offset, tinted by r, g,
 * b and alpha. Group methods and draw_document paint many layers in a fixed order, so later layers
 * cover earlier ones. A few elements also get a button_ method that draws on Repaint and reports a
 * left-button press on MouseDown, so these run inside an OnGUI pass like other GUI controls.
 */
using UnityEngine;

// @Property auto_generated
public class PropertyPsd {
	/// <summary>
	/// Guards init so the Resources loads run once. Once set, it stays true for the life of the
	/// static class, so a second init call leaves all texture fields as they are, including any
	/// that loaded as null.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Texture fields start as null and are filled only by init. Every draw_ method below except
	/// the two GUI.Box ones reads one of these fields, so init has to run before the first draw or
	/// those calls get a null texture.
	/// </summary>
	public static Texture check_normal;
	public static Texture check_hover;
	public static Texture check_down;
	public static Texture check_normalDisabled;
	public static Texture check_hoverDisabled;
	public static Texture check_downDisabled;
	public static Texture check_focused;
	public static Texture check_checkedIcon;
	public static Texture textField;
	public static Texture button_normal;
	public static Texture button_hover;
	public static Texture button_down;
	public static Texture button_normalDisabled;
	public static Texture button_hoverDisabled;
	public static Texture button_downDisabled;
	public static Texture button_normalSelected;
	public static Texture button_hoverSelected;
	public static Texture button_downSelected;
	public static Texture button_focused;
	public static Texture button_play;
	public static Texture button_help;
	public static Texture button_settings;
	public static Texture button_origin;
	public static Texture button_target;
	public static Texture button_addWaypoint;
	public static Texture button_remove;

	/// <summary>
	/// Loads each texture by path and stores the result with no check. Resources.Load returns null
	/// when no asset matches the path, and that null is kept in the field. The flag is set before
	/// the loads, so a call made while one is still running, or after one throws, returns at once.
	/// </summary>
	public static void init() {
		if (inited) {
			return;
		}
		inited = true;

		// Paths are relative to a Resources folder and carry no file extension, as Resources.Load
		// expects. Each field gets the asset at the path written on its own line.
		check_normal = Resources.Load<Texture>("PropertyPsd/check_normal");
		check_hover = Resources.Load<Texture>("PropertyPsd/check_hover");
		check_down = Resources.Load<Texture>("PropertyPsd/check_hover");
		check_normalDisabled = Resources.Load<Texture>("PropertyPsd/check_normalDisabled");
		check_hoverDisabled = Resources.Load<Texture>("PropertyPsd/check_hoverDisabled");
		check_downDisabled = Resources.Load<Texture>("PropertyPsd/check_hoverDisabled");
		check_focused = Resources.Load<Texture>("PropertyPsd/check_focused");
		check_checkedIcon = Resources.Load<Texture>("PropertyPsd/check_checkedIcon");
		textField = Resources.Load<Texture>("PropertyPsd/textField");
		button_normal = Resources.Load<Texture>("PropertyPsd/button_normal");
		button_hover = Resources.Load<Texture>("PropertyPsd/button_hover");
		button_down = Resources.Load<Texture>("PropertyPsd/button_down");
		button_normalDisabled = Resources.Load<Texture>("PropertyPsd/button_normalDisabled");
		button_hoverDisabled = Resources.Load<Texture>("PropertyPsd/button_hoverDisabled");
		button_downDisabled = Resources.Load<Texture>("PropertyPsd/button_downDisabled");
		button_normalSelected = Resources.Load<Texture>("PropertyPsd/button_normalSelected");
		button_hoverSelected = Resources.Load<Texture>("PropertyPsd/button_hoverSelected");
		button_downSelected = Resources.Load<Texture>("PropertyPsd/button_downSelected");
		button_focused = Resources.Load<Texture>("PropertyPsd/button_focused");
		button_play = Resources.Load<Texture>("PropertyPsd/button_play");
		button_help = Resources.Load<Texture>("PropertyPsd/button_help");
		button_settings = Resources.Load<Texture>("PropertyPsd/button_settings");
		button_origin = Resources.Load<Texture>("PropertyPsd/button_origin");
		button_target = Resources.Load<Texture>("PropertyPsd/button_target");
		button_addWaypoint = Resources.Load<Texture>("PropertyPsd/button_addWaypoint");
		button_remove = Resources.Load<Texture>("PropertyPsd/button_remove");
	}

	// text_area
	public static float text_area_x = 4f;
	/// <summary>
	/// Each element keeps x, y, width and height as separate fields and again as a Rect. The draw
	/// methods read the float fields, while the button_ hit tests read the Rect. Changing one set
	/// at runtime therefore does not move the other. text_area covers x 4..186 and y 1..43 at zero
	/// offset.
	/// </summary>
	public static float text_area_y = 1f;
	public static float text_area_width = 182f;
	public static float text_area_height = 42f;
	public static string text_area_value = "";
	public static Rect text_area_rect = new Rect(4f, 1f, 182f, 42f);
	/// <summary>
	/// Draws an empty GUI.Box in the current skin's box style instead of a texture, so it does not
	/// depend on init. Like every draw_ method, it saves GUI.color, sets the tint r, g, b with
	/// opacity alpha, draws, and then restores the saved colour so controls drawn afterwards are
	/// not tinted. The defaults 1,1,1,1 draw untinted and fully opaque.
	/// </summary>
	public static void draw_text_area(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		// GUI.color multiplies whatever is drawn next, so for example alpha 0.5 with r, g, b at 1
		// draws the box half transparent without changing its colour.
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(text_area_x + offsetX, text_area_y + offsetY, text_area_width, text_area_height), "");
		GUI.color = oldColor;
	}

	// check
	public static float check_x = 183f;
	/// <summary>
	/// The check group's frame covers 183..225 across and 2..42 down, matching check_focused
	/// exactly. It encloses the 38 by 36 state images at 184,4 by one to three pixels on each side.
	/// </summary>
	public static float check_y = 2f;
	public static float check_width = 42f;
	public static float check_height = 40f;
	public static string check_value = "";
	public static Rect check_rect = new Rect(183f, 2f, 42f, 40f);
	/// <summary>
	/// Paints all eight check layers at the same offset and tint in a fixed order. The six state
	/// images come first, then the focus frame, then the check mark, so each later layer covers the
	/// earlier ones wherever its texture is opaque. It does not choose a single state; to show one
	/// state, call that state's own draw_ method.
	/// </summary>
	public static void draw_check(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		draw_check_normal(offsetX, offsetY, alpha, r, g, b);
		draw_check_hover(offsetX, offsetY, alpha, r, g, b);
		draw_check_down(offsetX, offsetY, alpha, r, g, b);
		draw_check_normalDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_check_hoverDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_check_downDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_check_focused(offsetX, offsetY, alpha, r, g, b);
		draw_check_checkedIcon(offsetX, offsetY, alpha, r, g, b);
	}

	// check_normal
	public static float check_normal_x = 184f;
	/// <summary>
	/// The six check state images share x 184, y 4 and height 36. The three Disabled ones are 39
	/// wide instead of 38.
	/// </summary>
	public static float check_normal_y = 4f;
	public static float check_normal_width = 38f;
	public static float check_normal_height = 36f;
	public static string check_normal_value = "";
	public static Rect check_normal_rect = new Rect(184f, 4f, 38f, 36f);
	public static void draw_check_normal(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		// The drawn position is the stored x and y plus the offset, while width and height are
		// used unchanged, so the offset only moves the image. With offsetX 10 and offsetY 20,
		// check_normal lands at 194,24 and stays 38 by 36.
		GUI.DrawTexture(new Rect(check_normal_x + offsetX, check_normal_y + offsetY, check_normal_width, check_normal_height), check_normal);
		GUI.color = oldColor;
	}
	/// <summary>
	/// Immediate-mode button over the check_normal image. GetControlID is called before any branch
	/// so this control takes an id on every event, which keeps ids in the same order across layout,
	/// repaint and input passes. On Repaint it only draws and returns false. On MouseDown it
	/// returns true when the left button is pressed inside the offset rect. On any other event it
	/// draws nothing and returns false.
	/// </summary>
	public static bool button_check_normal(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int id = GUIUtility.GetControlID (FocusType.Passive);
		// The event type is read through GetTypeForControl with this control's id rather than
		// directly from Event.current.type.
		EventType et = Event.current.GetTypeForControl (id);
		bool result = false;
		// Drawing happens only in the Repaint branch, so Layout and input events pass through
		// without painting.
		if (et == EventType.Repaint) {
			draw_check_normal(offsetX, offsetY, alpha, r, g, b);
		} else if (et == EventType.MouseDown) {
			// Rect is a struct, so this copies check_normal_rect and shifts only the copy; the
			// stored field never changes. For example, offsets 10 and 20 turn 184,4,38,36 into a
			// hit area covering x 194 up to 232 and y 24 up to 60, with the right and bottom edges
			// excluded by Contains.
			Rect rect = check_normal_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// Button 0 is the left mouse button. The click counts on the press itself, with no
			// wait for MouseUp. The point tested is GameCursor.position, not the event's own
			// mousePosition.
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				result = true;
				// Setting GUI.changed lets a caller that reads GUI.changed see the click. Use
				// marks the event as used, so controls handled later in the same pass see
				// EventType.Used instead of this MouseDown and cannot also react to it.
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	// check_hover
	public static float check_hover_x = 184f;
	public static float check_hover_y = 4f;
	public static float check_hover_width = 38f;
	public static float check_hover_height = 36f;
	public static string check_hover_value = "";
	/// <summary>
	/// check_hover and check_down have draw methods only; no button_ method reports clicks on them.
	/// </summary>
	public static Rect check_hover_rect = new Rect(184f, 4f, 38f, 36f);
	public static void draw_check_hover(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_hover_x + offsetX, check_hover_y + offsetY, check_hover_width, check_hover_height), check_hover);
		GUI.color = oldColor;
	}

	// check_down
	public static float check_down_x = 184f;
	public static float check_down_y = 4f;
	public static float check_down_width = 38f;
	public static float check_down_height = 36f;
	public static string check_down_value = "";
	public static Rect check_down_rect = new Rect(184f, 4f, 38f, 36f);
	public static void draw_check_down(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_down_x + offsetX, check_down_y + offsetY, check_down_width, check_down_height), check_down);
		GUI.color = oldColor;
	}

	// check_normalDisabled
	public static float check_normalDisabled_x = 184f;
	public static float check_normalDisabled_y = 4f;
	public static float check_normalDisabled_width = 39f;
	public static float check_normalDisabled_height = 36f;
	public static string check_normalDisabled_value = "";
	public static Rect check_normalDisabled_rect = new Rect(184f, 4f, 39f, 36f);
	public static void draw_check_normalDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_normalDisabled_x + offsetX, check_normalDisabled_y + offsetY, check_normalDisabled_width, check_normalDisabled_height), check_normalDisabled);
		GUI.color = oldColor;
	}
	/// <summary>
	/// Same press-to-click pattern as button_check_normal, but for the normalDisabled image. Its
	/// Rect is 39 wide, so at zero offset a press counts for x from 184 up to but not including
	/// 223. Nothing here blocks the click because the image is a Disabled one.
	/// </summary>
	public static bool button_check_normalDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType et = Event.current.GetTypeForControl (id);
		bool result = false;
		if (et == EventType.Repaint) {
			draw_check_normalDisabled(offsetX, offsetY, alpha, r, g, b);
		} else if (et == EventType.MouseDown) {
			Rect rect = check_normalDisabled_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	// check_hoverDisabled
	public static float check_hoverDisabled_x = 184f;
	public static float check_hoverDisabled_y = 4f;
	public static float check_hoverDisabled_width = 39f;
	public static float check_hoverDisabled_height = 36f;
	public static string check_hoverDisabled_value = "";
	/// <summary>
	/// check_hoverDisabled and check_downDisabled share the 39 by 36 size of check_normalDisabled,
	/// so at zero offset the three images cover exactly the same pixels.
	/// </summary>
	public static Rect check_hoverDisabled_rect = new Rect(184f, 4f, 39f, 36f);
	public static void draw_check_hoverDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_hoverDisabled_x + offsetX, check_hoverDisabled_y + offsetY, check_hoverDisabled_width, check_hoverDisabled_height), check_hoverDisabled);
		GUI.color = oldColor;
	}

	// check_downDisabled
	public static float check_downDisabled_x = 184f;
	public static float check_downDisabled_y = 4f;
	public static float check_downDisabled_width = 39f;
	public static float check_downDisabled_height = 36f;
	public static string check_downDisabled_value = "";
	public static Rect check_downDisabled_rect = new Rect(184f, 4f, 39f, 36f);
	public static void draw_check_downDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_downDisabled_x + offsetX, check_downDisabled_y + offsetY, check_downDisabled_width, check_downDisabled_height), check_downDisabled);
		GUI.color = oldColor;
	}

	// check_focused
	public static float check_focused_x = 183f;
	public static float check_focused_y = 2f;
	public static float check_focused_width = 42f;
	public static float check_focused_height = 40f;
	public static string check_focused_value = "";
	/// <summary>
	/// The focus frame is the largest check layer and is drawn after all six states, so its opaque
	/// parts sit on top of whichever state images show through.
	/// </summary>
	public static Rect check_focused_rect = new Rect(183f, 2f, 42f, 40f);
	public static void draw_check_focused(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_focused_x + offsetX, check_focused_y + offsetY, check_focused_width, check_focused_height), check_focused);
		GUI.color = oldColor;
	}

	// check_checkedIcon
	public static float check_checkedIcon_x = 188f;
	/// <summary>
	/// The check mark is 25 by 19 at 188,12, so it lies inside the state images, covering 188..213
	/// across and 12..31 down. draw_check draws it last, so it stays on top.
	/// </summary>
	public static float check_checkedIcon_y = 12f;
	public static float check_checkedIcon_width = 25f;
	public static float check_checkedIcon_height = 19f;
	public static string check_checkedIcon_value = "";
	public static Rect check_checkedIcon_rect = new Rect(188f, 12f, 25f, 19f);
	public static void draw_check_checkedIcon(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(check_checkedIcon_x + offsetX, check_checkedIcon_y + offsetY, check_checkedIcon_width, check_checkedIcon_height), check_checkedIcon);
		GUI.color = oldColor;
	}

	// textField
	public static float textField_x = 186f;
	/// <summary>
	/// textField spans x 186..307 and y 0..44. draw_document draws it, but neither group method
	/// does.
	/// </summary>
	public static float textField_y = 0f;
	public static float textField_width = 121f;
	public static float textField_height = 44f;
	public static string textField_value = "";
	public static Rect textField_rect = new Rect(186f, 0f, 121f, 44f);
	public static void draw_textField(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(textField_x + offsetX, textField_y + offsetY, textField_width, textField_height), textField);
		GUI.color = oldColor;
	}

	// button
	public static float button_x = 180f;
	/// <summary>
	/// The button group frame covers 180..251 across and 1..44 down. That is one pixel taller than
	/// the 42-high normal, hover and down states; the Selected states and the click area use the
	/// full 43.
	/// </summary>
	public static float button_y = 1f;
	public static float button_width = 71f;
	public static float button_height = 43f;
	public static string button_value = "";
	public static Rect button_rect = new Rect(180f, 1f, 71f, 43f);
	/// <summary>
	/// Paints all eighteen button layers at the same offset and tint: nine state images, then the
	/// empty click-area box, the focus frame, and seven icons. Every icon is drawn, and together
	/// they overlap roughly across 201..229, so the last one, remove, lies on top where it is
	/// opaque.
	/// </summary>
	public static void draw_button(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		draw_button_normal(offsetX, offsetY, alpha, r, g, b);
		draw_button_hover(offsetX, offsetY, alpha, r, g, b);
		draw_button_down(offsetX, offsetY, alpha, r, g, b);
		draw_button_normalDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_button_hoverDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_button_downDisabled(offsetX, offsetY, alpha, r, g, b);
		draw_button_normalSelected(offsetX, offsetY, alpha, r, g, b);
		draw_button_hoverSelected(offsetX, offsetY, alpha, r, g, b);
		draw_button_downSelected(offsetX, offsetY, alpha, r, g, b);
		draw_button_click_area(offsetX, offsetY, alpha, r, g, b);
		draw_button_focused(offsetX, offsetY, alpha, r, g, b);
		draw_button_play(offsetX, offsetY, alpha, r, g, b);
		draw_button_help(offsetX, offsetY, alpha, r, g, b);
		draw_button_settings(offsetX, offsetY, alpha, r, g, b);
		draw_button_origin(offsetX, offsetY, alpha, r, g, b);
		draw_button_target(offsetX, offsetY, alpha, r, g, b);
		draw_button_addWaypoint(offsetX, offsetY, alpha, r, g, b);
		draw_button_remove(offsetX, offsetY, alpha, r, g, b);
	}

	// button_normal
	public static float button_normal_x = 180f;
	/// <summary>
	/// The nine state images all sit at 180,1 and are 71 wide. They differ only in height: 42 for
	/// the normal and Disabled states, 43 for the Selected ones.
	/// </summary>
	public static float button_normal_y = 1f;
	public static float button_normal_width = 71f;
	public static float button_normal_height = 42f;
	public static string button_normal_value = "";
	public static Rect button_normal_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_normal(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_normal_x + offsetX, button_normal_y + offsetY, button_normal_width, button_normal_height), button_normal);
		GUI.color = oldColor;
	}
	/// <summary>
	/// Same press-to-click pattern as button_check_normal, for the button_normal image. At zero
	/// offset the hit area is x 180 up to 251 and y 1 up to 43, one pixel shorter than button_rect.
	/// </summary>
	public static bool button_button_normal(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType et = Event.current.GetTypeForControl (id);
		bool result = false;
		if (et == EventType.Repaint) {
			draw_button_normal(offsetX, offsetY, alpha, r, g, b);
		} else if (et == EventType.MouseDown) {
			Rect rect = button_normal_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	// button_hover
	public static float button_hover_x = 180f;
	public static float button_hover_y = 1f;
	public static float button_hover_width = 71f;
	public static float button_hover_height = 42f;
	public static string button_hover_value = "";
	public static Rect button_hover_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_hover(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_hover_x + offsetX, button_hover_y + offsetY, button_hover_width, button_hover_height), button_hover);
		GUI.color = oldColor;
	}

	// button_down
	public static float button_down_x = 180f;
	public static float button_down_y = 1f;
	public static float button_down_width = 71f;
	public static float button_down_height = 42f;
	public static string button_down_value = "";
	public static Rect button_down_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_down(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_down_x + offsetX, button_down_y + offsetY, button_down_width, button_down_height), button_down);
		GUI.color = oldColor;
	}

	// button_normalDisabled
	public static float button_normalDisabled_x = 180f;
	public static float button_normalDisabled_y = 1f;
	public static float button_normalDisabled_width = 71f;
	public static float button_normalDisabled_height = 42f;
	public static string button_normalDisabled_value = "";
	public static Rect button_normalDisabled_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_normalDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_normalDisabled_x + offsetX, button_normalDisabled_y + offsetY, button_normalDisabled_width, button_normalDisabled_height), button_normalDisabled);
		GUI.color = oldColor;
	}
	/// <summary>
	/// Same pattern for button_normalDisabled, with the same 71 by 42 hit area as button_normal.
	/// The disabled image does not stop the method from returning true on a left press.
	/// </summary>
	public static bool button_button_normalDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType et = Event.current.GetTypeForControl (id);
		bool result = false;
		if (et == EventType.Repaint) {
			draw_button_normalDisabled(offsetX, offsetY, alpha, r, g, b);
		} else if (et == EventType.MouseDown) {
			Rect rect = button_normalDisabled_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	// button_hoverDisabled
	public static float button_hoverDisabled_x = 180f;
	public static float button_hoverDisabled_y = 1f;
	public static float button_hoverDisabled_width = 71f;
	public static float button_hoverDisabled_height = 42f;
	public static string button_hoverDisabled_value = "";
	public static Rect button_hoverDisabled_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_hoverDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_hoverDisabled_x + offsetX, button_hoverDisabled_y + offsetY, button_hoverDisabled_width, button_hoverDisabled_height), button_hoverDisabled);
		GUI.color = oldColor;
	}

	// button_downDisabled
	public static float button_downDisabled_x = 180f;
	public static float button_downDisabled_y = 1f;
	public static float button_downDisabled_width = 71f;
	public static float button_downDisabled_height = 42f;
	public static string button_downDisabled_value = "";
	public static Rect button_downDisabled_rect = new Rect(180f, 1f, 71f, 42f);
	public static void draw_button_downDisabled(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_downDisabled_x + offsetX, button_downDisabled_y + offsetY, button_downDisabled_width, button_downDisabled_height), button_downDisabled);
		GUI.color = oldColor;
	}

	// button_normalSelected
	public static float button_normalSelected_x = 180f;
	public static float button_normalSelected_y = 1f;
	public static float button_normalSelected_width = 71f;
	public static float button_normalSelected_height = 43f;
	public static string button_normalSelected_value = "";
	public static Rect button_normalSelected_rect = new Rect(180f, 1f, 71f, 43f);
	public static void draw_button_normalSelected(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_normalSelected_x + offsetX, button_normalSelected_y + offsetY, button_normalSelected_width, button_normalSelected_height), button_normalSelected);
		GUI.color = oldColor;
	}
	/// <summary>
	/// Same pattern for button_normalSelected. Its 43-pixel height makes the hit area at zero
	/// offset reach down to y 44, one pixel further than button_button_normal.
	/// </summary>
	public static bool button_button_normalSelected(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		int id = GUIUtility.GetControlID (FocusType.Passive);
		EventType et = Event.current.GetTypeForControl (id);
		bool result = false;
		if (et == EventType.Repaint) {
			draw_button_normalSelected(offsetX, offsetY, alpha, r, g, b);
		} else if (et == EventType.MouseDown) {
			Rect rect = button_normalSelected_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	// button_hoverSelected
	public static float button_hoverSelected_x = 180f;
	public static float button_hoverSelected_y = 1f;
	public static float button_hoverSelected_width = 71f;
	public static float button_hoverSelected_height = 43f;
	public static string button_hoverSelected_value = "";
	public static Rect button_hoverSelected_rect = new Rect(180f, 1f, 71f, 43f);
	public static void draw_button_hoverSelected(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_hoverSelected_x + offsetX, button_hoverSelected_y + offsetY, button_hoverSelected_width, button_hoverSelected_height), button_hoverSelected);
		GUI.color = oldColor;
	}

	// button_downSelected
	public static float button_downSelected_x = 180f;
	public static float button_downSelected_y = 1f;
	public static float button_downSelected_width = 71f;
	public static float button_downSelected_height = 43f;
	public static string button_downSelected_value = "";
	public static Rect button_downSelected_rect = new Rect(180f, 1f, 71f, 43f);
	public static void draw_button_downSelected(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_downSelected_x + offsetX, button_downSelected_y + offsetY, button_downSelected_width, button_downSelected_height), button_downSelected);
		GUI.color = oldColor;
	}

	// button_click_area
	public static float button_click_area_x = 181f;
	/// <summary>
	/// The click area is drawn as an empty GUI.Box in the skin's box style, so it needs no texture.
	/// It sits one pixel in from the frame on each side, covering 181..250 across.
	/// </summary>
	public static float button_click_area_y = 1f;
	public static float button_click_area_width = 69f;
	public static float button_click_area_height = 43f;
	public static string button_click_area_value = "";
	public static Rect button_click_area_rect = new Rect(181f, 1f, 69f, 43f);
	public static void draw_button_click_area(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.Box(new Rect(button_click_area_x + offsetX, button_click_area_y + offsetY, button_click_area_width, button_click_area_height), "");
		GUI.color = oldColor;
	}

	// button_focused
	public static float button_focused_x = 187f;
	/// <summary>
	/// The focus frame is 56 by 39 at 187,3. It lies inside the button frame (187..243 across,
	/// 3..42 down) rather than around it, unlike check_focused.
	/// </summary>
	public static float button_focused_y = 3f;
	public static float button_focused_width = 56f;
	public static float button_focused_height = 39f;
	public static string button_focused_value = "";
	public static Rect button_focused_rect = new Rect(187f, 3f, 56f, 39f);
	public static void draw_button_focused(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_focused_x + offsetX, button_focused_y + offsetY, button_focused_width, button_focused_height), button_focused);
		GUI.color = oldColor;
	}

	// button_play
	public static float button_play_x = 206f;
	/// <summary>
	/// Icon positions are absolute, in the same space as the frame, not relative to it. The play
	/// icon covers 206..229 across and 13..37 down.
	/// </summary>
	public static float button_play_y = 13f;
	public static float button_play_width = 23f;
	public static float button_play_height = 24f;
	public static string button_play_value = "";
	public static Rect button_play_rect = new Rect(206f, 13f, 23f, 24f);
	public static void draw_button_play(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_play_x + offsetX, button_play_y + offsetY, button_play_width, button_play_height), button_play);
		GUI.color = oldColor;
	}

	// button_help
	public static float button_help_x = 203f;
	/// <summary>
	/// The help icon covers 203..229 across and 11..37 down.
	/// </summary>
	public static float button_help_y = 11f;
	public static float button_help_width = 26f;
	public static float button_help_height = 26f;
	public static string button_help_value = "";
	public static Rect button_help_rect = new Rect(203f, 11f, 26f, 26f);
	public static void draw_button_help(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_help_x + offsetX, button_help_y + offsetY, button_help_width, button_help_height), button_help);
		GUI.color = oldColor;
	}

	// button_settings
	public static float button_settings_x = 201f;
	/// <summary>
	/// At 27 wide, the settings icon starts furthest left of the icons, covering 201..228 across
	/// and 11..37 down.
	/// </summary>
	public static float button_settings_y = 11f;
	public static float button_settings_width = 27f;
	public static float button_settings_height = 26f;
	public static string button_settings_value = "";
	public static Rect button_settings_rect = new Rect(201f, 11f, 27f, 26f);
	public static void draw_button_settings(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_settings_x + offsetX, button_settings_y + offsetY, button_settings_width, button_settings_height), button_settings);
		GUI.color = oldColor;
	}

	// button_origin
	public static float button_origin_x = 204f;
	/// <summary>
	/// The origin icon covers 204..228 across and 12..36 down.
	/// </summary>
	public static float button_origin_y = 12f;
	public static float button_origin_width = 24f;
	public static float button_origin_height = 24f;
	public static string button_origin_value = "";
	public static Rect button_origin_rect = new Rect(204f, 12f, 24f, 24f);
	public static void draw_button_origin(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_origin_x + offsetX, button_origin_y + offsetY, button_origin_width, button_origin_height), button_origin);
		GUI.color = oldColor;
	}

	// button_target
	public static float button_target_x = 203f;
	/// <summary>
	/// The target icon covers 203..228 across and 12..37 down.
	/// </summary>
	public static float button_target_y = 12f;
	public static float button_target_width = 25f;
	public static float button_target_height = 25f;
	public static string button_target_value = "";
	public static Rect button_target_rect = new Rect(203f, 12f, 25f, 25f);
	public static void draw_button_target(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_target_x + offsetX, button_target_y + offsetY, button_target_width, button_target_height), button_target);
		GUI.color = oldColor;
	}

	// button_addWaypoint
	public static float button_addWaypoint_x = 204f;
	/// <summary>
	/// The addWaypoint icon covers 204..227 across and 13..36 down.
	/// </summary>
	public static float button_addWaypoint_y = 13f;
	public static float button_addWaypoint_width = 23f;
	public static float button_addWaypoint_height = 23f;
	public static string button_addWaypoint_value = "";
	public static Rect button_addWaypoint_rect = new Rect(204f, 13f, 23f, 23f);
	public static void draw_button_addWaypoint(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_addWaypoint_x + offsetX, button_addWaypoint_y + offsetY, button_addWaypoint_width, button_addWaypoint_height), button_addWaypoint);
		GUI.color = oldColor;
	}

	// button_remove
	public static float button_remove_x = 205f;
	/// <summary>
	/// The remove icon is the smallest at 20 by 20, covering 205..225 across and 15..35 down.
	/// </summary>
	public static float button_remove_y = 15f;
	public static float button_remove_width = 20f;
	public static float button_remove_height = 20f;
	public static string button_remove_value = "";
	public static Rect button_remove_rect = new Rect(205f, 15f, 20f, 20f);
	public static void draw_button_remove(float offsetX=0, float offsetY=0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
		Color oldColor = GUI.color;
		GUI.color = new Color(r,g,b,alpha);
		GUI.DrawTexture(new Rect(button_remove_x + offsetX, button_remove_y + offsetY, button_remove_width, button_remove_height), button_remove);
		GUI.color = oldColor;
	}

	/// <summary>
	/// Draws every element once at zero offset, full opacity and no tint. It calls the per-element
	/// methods directly instead of draw_check and draw_button, keeping the same layer order: text
	/// area, check layers, text field, then button layers. It takes no control ids, handles no
	/// input and returns nothing, and every state and icon is painted stacked on the others.
	/// </summary>
	public static void draw_document() {
		draw_text_area(0, 0, 1, 1, 1, 1);
		draw_check_normal(0, 0, 1, 1, 1, 1);
		draw_check_hover(0, 0, 1, 1, 1, 1);
		draw_check_down(0, 0, 1, 1, 1, 1);
		draw_check_normalDisabled(0, 0, 1, 1, 1, 1);
		draw_check_hoverDisabled(0, 0, 1, 1, 1, 1);
		draw_check_downDisabled(0, 0, 1, 1, 1, 1);
		draw_check_focused(0, 0, 1, 1, 1, 1);
		draw_check_checkedIcon(0, 0, 1, 1, 1, 1);
		draw_textField(0, 0, 1, 1, 1, 1);
		draw_button_normal(0, 0, 1, 1, 1, 1);
		draw_button_hover(0, 0, 1, 1, 1, 1);
		draw_button_down(0, 0, 1, 1, 1, 1);
		draw_button_normalDisabled(0, 0, 1, 1, 1, 1);
		draw_button_hoverDisabled(0, 0, 1, 1, 1, 1);
		draw_button_downDisabled(0, 0, 1, 1, 1, 1);
		draw_button_normalSelected(0, 0, 1, 1, 1, 1);
		draw_button_hoverSelected(0, 0, 1, 1, 1, 1);
		draw_button_downSelected(0, 0, 1, 1, 1, 1);
		draw_button_click_area(0, 0, 1, 1, 1, 1);
		draw_button_focused(0, 0, 1, 1, 1, 1);
		draw_button_play(0, 0, 1, 1, 1, 1);
		draw_button_help(0, 0, 1, 1, 1, 1);
		draw_button_settings(0, 0, 1, 1, 1, 1);
		draw_button_origin(0, 0, 1, 1, 1, 1);
		draw_button_target(0, 0, 1, 1, 1, 1);
		draw_button_addWaypoint(0, 0, 1, 1, 1, 1);
		draw_button_remove(0, 0, 1, 1, 1, 1);
	}
}
