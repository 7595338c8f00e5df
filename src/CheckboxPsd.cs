/*
 * Holds the fixed layout of a checkbox's visual states and draws them with Unity's immediate-mode
 * GUI. Every element has static position and size fields plus a Rect with the same numbers. init
 * loads the state textures once from Resources, and must run before any draw call, since the
 * texture fields stay null until then. The draw_ methods paint one element at its stored position,
 * shifted by an offset and tinted. The button_ methods add left-click hit testing, and
 * draw_document paints every element at its default position.
 */
using UnityEngine;

public class CheckboxPsd
{
	/// <summary>
	/// Set on the first init call so that later calls return at once and each texture is loaded
	/// only once per run.
	/// </summary>
	private static bool inited;

	/// <summary>
	/// The text area is the only element drawn as a GUI box rather than from a texture, so it has
	/// no texture field and init loads nothing for it.
	/// </summary>
	public static float text_area_x = 0f;

	public static float text_area_y = 24f;

	public static float text_area_width = 187f;

	public static float text_area_height = 70f;

	public static string text_area_value = "";

	public static Rect text_area_rect = new Rect(0f, 24f, 187f, 70f);

	public static float normal_x = 254f;

	public static float normal_y = 26f;

	public static float normal_width = 65f;

	public static float normal_height = 60f;

	public static string normal_value = "";

	/// <summary>
	/// button_normal hit-tests against this Rect, while draw_normal uses the separate normal_x,
	/// normal_y, normal_width and normal_height fields. If the element is moved or resized, change
	/// both so that the clickable area and the drawn image stay together.
	/// </summary>
	public static Rect normal_rect = new Rect(254f, 26f, 65f, 60f);

	public static float hover_x = 254f;

	public static float hover_y = 26f;

	public static float hover_width = 65f;

	public static float hover_height = 60f;

	public static string hover_value = "";

	public static Rect hover_rect = new Rect(254f, 26f, 65f, 60f);

	public static float down_x = 254f;

	public static float down_y = 26f;

	public static float down_width = 65f;

	public static float down_height = 60f;

	public static string down_value = "";

	public static Rect down_rect = new Rect(254f, 26f, 65f, 60f);

	public static float normalDisabled_x = 254f;

	public static float normalDisabled_y = 26f;

	public static float normalDisabled_width = 65f;

	public static float normalDisabled_height = 60f;

	public static string normalDisabled_value = "";

	public static Rect normalDisabled_rect = new Rect(254f, 26f, 65f, 60f);

	public static float hoverDisabled_x = 254f;

	public static float hoverDisabled_y = 26f;

	public static float hoverDisabled_width = 65f;

	public static float hoverDisabled_height = 60f;

	public static string hoverDisabled_value = "";

	public static Rect hoverDisabled_rect = new Rect(254f, 26f, 65f, 60f);

	public static float downDisabled_x = 254f;

	public static float downDisabled_y = 26f;

	public static float downDisabled_width = 65f;

	public static float downDisabled_height = 60f;

	public static string downDisabled_value = "";

	public static Rect downDisabled_rect = new Rect(254f, 26f, 65f, 60f);

	/// <summary>
	/// The focus frame is a little larger than the state images: it spans x 251 to 323 and y 22 to
	/// 90, against 254 to 319 and 26 to 86. It therefore extends 3 px to the left and 4 px on each
	/// of the other sides.
	/// </summary>
	public static float focused_x = 251f;

	public static float focused_y = 22f;

	public static float focused_width = 72f;

	public static float focused_height = 68f;

	public static string focused_value = "";

	public static Rect focused_rect = new Rect(251f, 22f, 72f, 68f);

	/// <summary>
	/// The check mark covers x 260 to 304 and y 39 to 72, so it lies entirely inside the 254 to 319
	/// by 26 to 86 state area and can be drawn on top of it.
	/// </summary>
	public static float checkedIcon_x = 260f;

	public static float checkedIcon_y = 39f;

	public static float checkedIcon_width = 44f;

	public static float checkedIcon_height = 33f;

	public static string checkedIcon_value = "";

	public static Rect checkedIcon_rect = new Rect(260f, 39f, 44f, 33f);

	/// <summary>
	/// These fields stay null until init assigns them; Resources.Load also returns null for any
	/// path it cannot find.
	/// </summary>
	public static Texture normal;

	public static Texture hover;

	public static Texture down;

	public static Texture normalDisabled;

	public static Texture hoverDisabled;

	public static Texture downDisabled;

	public static Texture focused;

	public static Texture checkedIcon;

	public static void init()
	{
		if (inited)
		{
			return;
		}
		// The flag is set before the loads, so a second call never repeats them, even when some of
		// the loads return null.
		inited = true;
		normal = Resources.Load<Texture>("CheckboxPsd/normal");
		hover = Resources.Load<Texture>("CheckboxPsd/hover");
		down = Resources.Load<Texture>("CheckboxPsd/hover");
		normalDisabled = Resources.Load<Texture>("CheckboxPsd/normalDisabled");
		hoverDisabled = Resources.Load<Texture>("CheckboxPsd/hoverDisabled");
		downDisabled = Resources.Load<Texture>("CheckboxPsd/hoverDisabled");
		focused = Resources.Load<Texture>("CheckboxPsd/focused");
		checkedIcon = Resources.Load<Texture>("CheckboxPsd/checkedIcon");
	}

	/// <summary>
	/// Draws a plain box in the current skin's box style, with an empty label and no texture,
	/// tinted the same way as the texture elements.
	/// </summary>
	public static void draw_text_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// Saves the global GUI tint and restores it afterwards, so that GUI calls made after this
		// one are not drawn in this element's colour. With the default r, g, b and alpha of 1, the
		// tint is opaque white and the image appears unchanged.
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(text_area_x + offsetX, text_area_y + offsetY, text_area_width, text_area_height), string.Empty);
		GUI.color = color;
	}

	public static void draw_normal(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normal_x + offsetX, normal_y + offsetY, normal_width, normal_height), normal);
		GUI.color = color;
	}

	public static bool button_normal(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// Unity IMGUI expects a control ID to be requested on every event, in the same order, so
		// this call runs whatever the event type. That keeps the IDs of the controls drawn after
		// this one stable between the layout, input and repaint passes.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		// The image is drawn only on Repaint. Events other than Repaint and MouseDown do nothing,
		// and the method returns false for them.
		case EventType.Repaint:
			draw_normal(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			// The Rect is a struct copy, so adding the offset leaves normal_rect itself unchanged.
			// For example, with offsets 10 and 5 the hit area becomes x 264 to 329 and y 31 to 91.
			// A click at (300, 50) is inside it, because Rect.Contains includes the minimum edge
			// and excludes the maximum.
			Rect rect = normal_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// Only the left button, index 0, counts. Use() marks the event as consumed, so
			// controls processed later in the same pass see it as used and do not react to the
			// same click.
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

	public static void draw_hover(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hover_x + offsetX, hover_y + offsetY, hover_width, hover_height), hover);
		GUI.color = color;
	}

	public static void draw_down(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(down_x + offsetX, down_y + offsetY, down_width, down_height), down);
		GUI.color = color;
	}

	public static void draw_normalDisabled(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(normalDisabled_x + offsetX, normalDisabled_y + offsetY, normalDisabled_width, normalDisabled_height), normalDisabled);
		GUI.color = color;
	}

	/// <summary>
	/// Behaves like button_normal but draws and hit-tests the normalDisabled element. It still
	/// reports clicks, and its Rect currently has the same numbers as normal_rect.
	/// </summary>
	public static bool button_normalDisabled(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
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

	public static void draw_hoverDisabled(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(hoverDisabled_x + offsetX, hoverDisabled_y + offsetY, hoverDisabled_width, hoverDisabled_height), hoverDisabled);
		GUI.color = color;
	}

	public static void draw_downDisabled(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(downDisabled_x + offsetX, downDisabled_y + offsetY, downDisabled_width, downDisabled_height), downDisabled);
		GUI.color = color;
	}

	public static void draw_focused(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(focused_x + offsetX, focused_y + offsetY, focused_width, focused_height), focused);
		GUI.color = color;
	}

	public static void draw_checkedIcon(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(checkedIcon_x + offsetX, checkedIcon_y + offsetY, checkedIcon_width, checkedIcon_height), checkedIcon);
		GUI.color = color;
	}

	/// <summary>
	/// Paints each element at its stored position with the default tint, in the order listed, so
	/// later elements cover earlier ones where they overlap; it handles no clicks.
	/// </summary>
	public static void draw_document()
	{
		draw_text_area();
		draw_normal();
		draw_hover();
		draw_down();
		draw_normalDisabled();
		draw_hoverDisabled();
		draw_downDisabled();
		draw_focused();
		draw_checkedIcon();
	}
}
