/*
 * Keeps the layout of a layered button image as static fields, loads its textures from Resources
 * once, and draws each layer with Unity's immediate-mode GUI. init must run before any drawing,
 * since the texture fields start out null and are filled only there. Each layer's position is
 * stored twice: as separate x, y, width and height floats that the draw methods read, and as a
 * Rect that the button methods use for hit testing. These are separate statics, so editing one
 * leaves the other unchanged. The button methods draw through the matching draw method on Repaint
 * and report a left-button press on MouseDown, and draw_document paints every layer at its stored
 * position in a fixed order.
 */
using UnityEngine;

public class ButtonPsd{
	/// <summary>
	/// Guards init so textures are loaded at most once per run. It is set before the loads, so a
	/// later call never retries, even if a load found nothing.
	/// </summary>
	private static bool inited = false;
	
	/// <summary>
	/// Texture fields stay null until init runs. Layers with a Texture are drawn with
	/// GUI.DrawTexture, while hint_area and click_area have none and are drawn as empty GUI boxes.
	/// </summary>
	public static Texture hintBackground;
	public static float hintBackground_x = 62;
	public static float hintBackground_y = 1;
	public static float hintBackground_width = 157;
	public static float hintBackground_height = 57;
	public static string hintBackground_value = "";
	/// <summary>
	/// Hit-test copy of the hintBackground floats above, read by button_hintBackground; before
	/// offsets it covers x 62 to 219 and y 1 to 58.
	/// </summary>
	public static Rect hintBackground_rect = new Rect(62, 1, 157, 57);
	/// <summary>
	/// hint_area spans x 20 to 264 and y 15 to 42, so it reaches past the hintBackground (x 62 to
	/// 219) on both sides while staying within its height.
	/// </summary>
	public static float hint_area_x = 20;
	public static float hint_area_y = 15;
	public static float hint_area_width = 244;
	public static float hint_area_height = 27;
	public static string hint_area_value = "";
	public static Rect hint_area_rect = new Rect(20, 15, 244, 27);
	/// <summary>
	/// The normal, hover and down images, plain and in their Disabled, Selected and Green forms,
	/// all use (0, 35, 284, 106), so they draw exactly over one another and their Rect copies are
	/// identical.
	/// </summary>
	public static Texture normal;
	public static float normal_x = 0;
	public static float normal_y = 35;
	public static float normal_width = 284;
	public static float normal_height = 106;
	public static string normal_value = "";
	public static Rect normal_rect = new Rect(0, 35, 284, 106);
	public static Texture hover;
	public static float hover_x = 0;
	public static float hover_y = 35;
	public static float hover_width = 284;
	public static float hover_height = 106;
	public static string hover_value = "";
	public static Rect hover_rect = new Rect(0, 35, 284, 106);
	public static Texture down;
	public static float down_x = 0;
	public static float down_y = 35;
	public static float down_width = 284;
	public static float down_height = 106;
	public static string down_value = "";
	public static Rect down_rect = new Rect(0, 35, 284, 106);
	public static Texture normalDisabled;
	public static float normalDisabled_x = 0;
	public static float normalDisabled_y = 35;
	public static float normalDisabled_width = 284;
	public static float normalDisabled_height = 106;
	public static string normalDisabled_value = "";
	public static Rect normalDisabled_rect = new Rect(0, 35, 284, 106);
	public static Texture hoverDisabled;
	public static float hoverDisabled_x = 0;
	public static float hoverDisabled_y = 35;
	public static float hoverDisabled_width = 284;
	public static float hoverDisabled_height = 106;
	public static string hoverDisabled_value = "";
	public static Rect hoverDisabled_rect = new Rect(0, 35, 284, 106);
	public static Texture downDisabled;
	public static float downDisabled_x = 0;
	public static float downDisabled_y = 35;
	public static float downDisabled_width = 284;
	public static float downDisabled_height = 106;
	public static string downDisabled_value = "";
	public static Rect downDisabled_rect = new Rect(0, 35, 284, 106);
	public static Texture normalSelected;
	public static float normalSelected_x = 0;
	public static float normalSelected_y = 35;
	public static float normalSelected_width = 284;
	public static float normalSelected_height = 106;
	public static string normalSelected_value = "";
	public static Rect normalSelected_rect = new Rect(0, 35, 284, 106);
	public static Texture hoverSelected;
	public static float hoverSelected_x = 0;
	public static float hoverSelected_y = 35;
	public static float hoverSelected_width = 284;
	public static float hoverSelected_height = 106;
	public static string hoverSelected_value = "";
	public static Rect hoverSelected_rect = new Rect(0, 35, 284, 106);
	public static Texture downSelected;
	public static float downSelected_x = 0;
	public static float downSelected_y = 35;
	public static float downSelected_width = 284;
	public static float downSelected_height = 106;
	public static string downSelected_value = "";
	public static Rect downSelected_rect = new Rect(0, 35, 284, 106);
	public static Texture normalGreen;
	public static float normalGreen_x = 0;
	public static float normalGreen_y = 35;
	public static float normalGreen_width = 284;
	public static float normalGreen_height = 106;
	public static string normalGreen_value = "";
	public static Rect normalGreen_rect = new Rect(0, 35, 284, 106);
	public static Texture hoverGreen;
	public static float hoverGreen_x = 0;
	public static float hoverGreen_y = 35;
	public static float hoverGreen_width = 284;
	public static float hoverGreen_height = 106;
	public static string hoverGreen_value = "";
	public static Rect hoverGreen_rect = new Rect(0, 35, 284, 106);
	public static Texture downGreen;
	public static float downGreen_x = 0;
	public static float downGreen_y = 35;
	public static float downGreen_width = 284;
	public static float downGreen_height = 106;
	public static string downGreen_value = "";
	public static Rect downGreen_rect = new Rect(0, 35, 284, 106);
	/// <summary>
	/// click_area lies inside the shared state rect: x 4 to 279 and y 42 to 130 against x 0 to 284
	/// and y 35 to 141. The button methods test against their own layer's Rect, not this one.
	/// </summary>
	public static float click_area_x = 4;
	public static float click_area_y = 42;
	public static float click_area_width = 275;
	public static float click_area_height = 88;
	public static string click_area_value = "";
	public static Rect click_area_rect = new Rect(4, 42, 275, 88);
	/// <summary>
	/// focused also lies inside the state rect, spanning x 32 to 252 and y 47 to 126.
	/// </summary>
	public static Texture focused;
	public static float focused_x = 32;
	public static float focused_y = 47;
	public static float focused_width = 220;
	public static float focused_height = 79;
	public static string focused_value = "";
	public static Rect focused_rect = new Rect(32, 47, 220, 79);

	/// <summary>
	/// Loads every texture from paths under ButtonPsd, which Resources.Load looks up inside a
	/// Resources folder; call it before any draw or button method.
	/// </summary>
	public static void init(){
		if(inited){
			return;
		}
		inited = true;
		// Resources.Load returns null when no asset of that path and type exists, which leaves the
		// field null rather than throwing.
		hintBackground = Resources.Load<Texture>("ButtonPsd/hintBackground");
		normal = Resources.Load<Texture>("ButtonPsd/normal");
		hover = Resources.Load<Texture>("ButtonPsd/hover");
		down = Resources.Load<Texture>("ButtonPsd/down");
		normalDisabled = Resources.Load<Texture>("ButtonPsd/normalDisabled");
		hoverDisabled = Resources.Load<Texture>("ButtonPsd/hoverDisabled");
		downDisabled = Resources.Load<Texture>("ButtonPsd/downDisabled");
		normalSelected = Resources.Load<Texture>("ButtonPsd/normalSelected");
		hoverSelected = Resources.Load<Texture>("ButtonPsd/hoverSelected");
		downSelected = Resources.Load<Texture>("ButtonPsd/downSelected");
		normalGreen = Resources.Load<Texture>("ButtonPsd/normalGreen");
		hoverGreen = Resources.Load<Texture>("ButtonPsd/hoverGreen");
		downGreen = Resources.Load<Texture>("ButtonPsd/downGreen");
		focused = Resources.Load<Texture>("ButtonPsd/focused");
	}

	/// <summary>
	/// Draws the layer at its stored position shifted by the offsets and tinted by r, g, b and
	/// alpha. The defaults of 1 give an untinted, opaque draw. With alpha 0.5, r 1, g 0 and b 0 it
	/// draws half transparent and red-tinted, since GUI.color multiplies the texture colour.
	/// </summary>
	public static void draw_hintBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		// Saves the caller's GUI.color so the tint applies only to this draw.
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hintBackground_x + offsetX, hintBackground_y + offsetY, hintBackground_width, hintBackground_height), hintBackground);
		// Restoring the colour here keeps later GUI calls in the same pass from inheriting the
		// tint.
		GUI.color = color;
	}

	/// <summary>
	/// Immediate-mode button over the hintBackground layer. It returns true only during the
	/// MouseDown event in which the left button is pressed inside the layer's Rect shifted by the
	/// offsets. It returns false on every other event, including the mouse release.
	/// </summary>
	public static bool button_hintBackground(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		// A passive control ID takes no keyboard focus. It is requested on every event so IDs line
		// up across passes, and GetTypeForControl uses it to filter the current event for this
		// control.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
        switch (typeForControl)
		{
		// Drawing happens only in the Repaint pass, so the layer is not drawn during layout or
		// input events.
		case EventType.Repaint:
			draw_hintBackground(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
			{
				// Rect is a struct, so shifting this local copy leaves hintBackground_rect itself
				// unchanged between calls.
				Rect rect = hintBackground_rect;
				rect.x += offsetX;
				rect.y += offsetY;

				// Button 0 is the left mouse button. The test point is GameCursor.position, not
				// the event's own mouse position.
				if (Event.current.button == 0 && rect.Contains(GameCursor.position))
				{
					result = true;
					GUI.changed = true;
					// Using the event turns it into EventType.Used, so controls handled later in
					// the same pass no longer see this press. Setting GUI.changed lets the caller
					// detect that something was clicked.
					Event.current.Use();
				}
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// Draws hint_area as an empty GUI.Box in the current skin's box style, with the same offset
	/// and tint handling as the texture layers.
	/// </summary>
	public static void draw_hint_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(hint_area_x + offsetX, hint_area_y + offsetY, hint_area_width, hint_area_height), "");
		GUI.color = color;
	}

	public static void draw_normal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normal_x + offsetX, normal_y + offsetY, normal_width, normal_height), normal);
		GUI.color = color;
	}

	/// <summary>
	/// Same press handling as button_hintBackground, but it hit-tests normal_rect. For example,
	/// offsets (10, 20) test x 10 to 294 and y 55 to 161.
	/// </summary>
	public static bool button_normal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
        switch (typeForControl)
		{
		case EventType.Repaint:
			draw_normal(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
			{
				// Only this Rect copy is shifted, while the draw path reads normal_x and normal_y.
				// The two must hold equal values for the drawn image and the clickable area to
				// coincide.
				Rect rect = normal_rect;
				rect.x += offsetX;
				rect.y += offsetY;

				if (Event.current.button == 0 && rect.Contains(GameCursor.position))
				{
					result = true;
					GUI.changed = true;
					Event.current.Use();
				}
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// hover, down and the other state images that have no button method can only be drawn; nothing
	/// in this class picks which state to show.
	/// </summary>
	public static void draw_hover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hover_x + offsetX, hover_y + offsetY, hover_width, hover_height), hover);
		GUI.color = color;
	}

	public static void draw_down(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(down_x + offsetX, down_y + offsetY, down_width, down_height), down);
		GUI.color = color;
	}

	public static void draw_normalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normalDisabled_x + offsetX, normalDisabled_y + offsetY, normalDisabled_width, normalDisabled_height), normalDisabled);
		GUI.color = color;
	}

	/// <summary>
	/// Hit-tests normalDisabled_rect, which holds the same values as normal_rect, so a press
	/// registers over the same area whichever image is shown.
	/// </summary>
	public static bool button_normalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
        switch (typeForControl)
		{
		case EventType.Repaint:
			draw_normalDisabled(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
			{
				Rect rect = normalDisabled_rect;
				rect.x += offsetX;
				rect.y += offsetY;

				if (Event.current.button == 0 && rect.Contains(GameCursor.position))
				{
					result = true;
					GUI.changed = true;
					Event.current.Use();
				}
				break;
			}
		}

		return result;
	}

	/// <summary>
	/// Like the other state draws, it paints at (0, 35) plus the offsets and covers whatever was
	/// drawn there before in the same pass.
	/// </summary>
	public static void draw_hoverDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hoverDisabled_x + offsetX, hoverDisabled_y + offsetY, hoverDisabled_width, hoverDisabled_height), hoverDisabled);
		GUI.color = color;
	}

	public static void draw_downDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(downDisabled_x + offsetX, downDisabled_y + offsetY, downDisabled_width, downDisabled_height), downDisabled);
		GUI.color = color;
	}

	public static void draw_normalSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normalSelected_x + offsetX, normalSelected_y + offsetY, normalSelected_width, normalSelected_height), normalSelected);
		GUI.color = color;
	}

	/// <summary>
	/// Hit-tests normalSelected_rect; like the other state buttons, it reports the press and not
	/// the release.
	/// </summary>
	public static bool button_normalSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
        switch (typeForControl)
		{
		case EventType.Repaint:
			draw_normalSelected(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
			{
				Rect rect = normalSelected_rect;
				rect.x += offsetX;
				rect.y += offsetY;

				if (Event.current.button == 0 && rect.Contains(GameCursor.position))
				{
					result = true;
					GUI.changed = true;
					Event.current.Use();
				}
				break;
			}
		}

		return result;
	}

	public static void draw_hoverSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hoverSelected_x + offsetX, hoverSelected_y + offsetY, hoverSelected_width, hoverSelected_height), hoverSelected);
		GUI.color = color;
	}

	/// <summary>
	/// Shares the state rect, so drawing it after draw_normalSelected hides that image wherever
	/// this texture is opaque.
	/// </summary>
	public static void draw_downSelected(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(downSelected_x + offsetX, downSelected_y + offsetY, downSelected_width, downSelected_height), downSelected);
		GUI.color = color;
	}

	public static void draw_normalGreen(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normalGreen_x + offsetX, normalGreen_y + offsetY, normalGreen_width, normalGreen_height), normalGreen);
		GUI.color = color;
	}

	/// <summary>
	/// Hit-tests normalGreen_rect with the same left-button rule and the same use of the event.
	/// </summary>
	public static bool button_normalGreen(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
        switch (typeForControl)
		{
		case EventType.Repaint:
			draw_normalGreen(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
			{
				Rect rect = normalGreen_rect;
				rect.x += offsetX;
				rect.y += offsetY;

				if (Event.current.button == 0 && rect.Contains(GameCursor.position))
				{
					result = true;
					GUI.changed = true;
					Event.current.Use();
				}
				break;
			}
		}

		return result;
	}

	public static void draw_hoverGreen(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hoverGreen_x + offsetX, hoverGreen_y + offsetY, hoverGreen_width, hoverGreen_height), hoverGreen);
		GUI.color = color;
	}

	/// <summary>
	/// Drawn with the same save, tint and restore sequence on GUI.color as every other layer.
	/// </summary>
	public static void draw_downGreen(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(downGreen_x + offsetX, downGreen_y + offsetY, downGreen_width, downGreen_height), downGreen);
		GUI.color = color;
	}

	/// <summary>
	/// Draws click_area as an empty box, so its bounds show over the textures when it is drawn
	/// after them.
	/// </summary>
	public static void draw_click_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(click_area_x + offsetX, click_area_y + offsetY, click_area_width, click_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Draws the focus texture inset within the state images, using its own rect (32, 47, 220, 79).
	/// </summary>
	public static void draw_focused(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1){
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(focused_x + offsetX, focused_y + offsetY, focused_width, focused_height), focused);
		GUI.color = color;
	}

	/// <summary>
	/// Draws every layer at its stored position with zero offsets and no tint, with later calls
	/// painting over earlier ones. The state images therefore stack at (0, 35), and the click_area
	/// box and focused texture end up on top. It handles no input and, like the draws it calls,
	/// needs init to have run.
	/// </summary>
	public static void draw_document(){
		draw_hintBackground();
		draw_hint_area();
		draw_normal();
		draw_hover();
		draw_down();
		draw_normalDisabled();
		draw_hoverDisabled();
		draw_downDisabled();
		draw_normalSelected();
		draw_hoverSelected();
		draw_downSelected();
		draw_normalGreen();
		draw_hoverGreen();
		draw_downGreen();
		draw_click_area();
		draw_focused();
	}
}
