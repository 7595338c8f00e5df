/*
 * Lays out a demo end screen in Unity's immediate-mode GUI, using fixed positions on a 1920x1080
 * canvas. init loads the screen's textures from Resources once into static fields. Each draw_
 * method paints one element at its stored position plus an offset, tinted, and restores GUI.color
 * afterwards. button_portalClick and button_taunt add a left-click hit test against a separately
 * stored Rect, and three areas are plain GUI.Box rectangles with no texture. draw_document paints
 * everything back to front without hit testing; init must run first because the Texture fields
 * start out null.
 */
using System;
using UnityEngine;

public class DemoEndScreenPsd
{
	/// <summary>
	/// The guard is set before the loads, so the ten textures load only on the first call. A path
	/// that finds no asset leaves its field null, and no later call retries it.
	/// </summary>
	public static void init()
	{
		if (DemoEndScreenPsd.inited)
		{
			return;
		}
		DemoEndScreenPsd.inited = true;
		DemoEndScreenPsd.background = Resources.Load<Texture>("DemoEndScreenPsd/background");
		DemoEndScreenPsd.backgroundPortal = Resources.Load<Texture>("DemoEndScreenPsd/backgroundPortal");
		DemoEndScreenPsd.portalClick = Resources.Load<Texture>("DemoEndScreenPsd/portalClick");
		DemoEndScreenPsd.middle = Resources.Load<Texture>("DemoEndScreenPsd/middle");
		DemoEndScreenPsd.taunt = Resources.Load<Texture>("DemoEndScreenPsd/taunt");
		DemoEndScreenPsd.headup = Resources.Load<Texture>("DemoEndScreenPsd/headup");
		DemoEndScreenPsd.pine = Resources.Load<Texture>("DemoEndScreenPsd/pine");
		DemoEndScreenPsd.seumLogo = Resources.Load<Texture>("DemoEndScreenPsd/seumLogo");
		DemoEndScreenPsd.circleStats = Resources.Load<Texture>("DemoEndScreenPsd/circleStats");
		DemoEndScreenPsd.title = Resources.Load<Texture>("DemoEndScreenPsd/title");
	}

	/// <summary>
	/// Like every draw_ method here, it keeps GUI.color, sets the tint, draws in the stored
	/// rectangle shifted by the offsets, and then restores the color. The background fills the
	/// whole canvas, so any nonzero offset uncovers a strip; for example, offsetX 20 leaves x 0 to
	/// 20 bare.
	/// </summary>
	public static void draw_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.background_x + offsetX, DemoEndScreenPsd.background_y + offsetY, DemoEndScreenPsd.background_width, DemoEndScreenPsd.background_height), DemoEndScreenPsd.background);
		GUI.color = color;
	}

	/// <summary>
	/// Ends exactly at the bottom-right corner of the canvas: 1379 + 541 = 1920 and 252 + 828 =
	/// 1080.
	/// </summary>
	public static void draw_backgroundPortal(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.backgroundPortal_x + offsetX, DemoEndScreenPsd.backgroundPortal_y + offsetY, DemoEndScreenPsd.backgroundPortal_width, DemoEndScreenPsd.backgroundPortal_height), DemoEndScreenPsd.backgroundPortal);
		GUI.color = color;
	}

	/// <summary>
	/// Spans x 1439 to 1854 and y 239 to 756, starting 13 pixels above backgroundPortal.
	/// draw_document draws it after backgroundPortal, so it lies on top.
	/// </summary>
	public static void draw_portalClick(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.portalClick_x + offsetX, DemoEndScreenPsd.portalClick_y + offsetY, DemoEndScreenPsd.portalClick_width, DemoEndScreenPsd.portalClick_height), DemoEndScreenPsd.portalClick);
		GUI.color = color;
	}

	/// <summary>
	/// Requests a passive control ID on every call. Since IDs follow call order, this method must
	/// run on every event pass in a stable order. On Repaint it draws and returns false; on
	/// MouseDown it returns true for a left click inside the area. Tint and alpha do not affect the
	/// hit test.
	/// </summary>
	public static bool button_portalClick(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DemoEndScreenPsd.draw_portalClick(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// This is a copy of the struct, so the offset never changes the shared
			// portalClick_rect. The hit area comes from portalClick_rect, not from the
			// portalClick_x, _y, _width and _height fields that drawing reads, so both have to
			// change together.
			Rect portalClick_rect = DemoEndScreenPsd.portalClick_rect;
			portalClick_rect.x += offsetX;
			portalClick_rect.y += offsetY;
			// With no offset, a click at (1439, 239) hits because Contains includes the top-left
			// edge. A click at (1854, 500) misses because the right edge, 1439 + 415 = 1854, is
			// excluded.
			if (Event.current.button == 0 && portalClick_rect.Contains(GameCursor.position))
			{
				result = true;
				// Use consumes the event so controls handled later in this pass ignore the click,
				// and GUI.changed reports that input occurred.
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_middle(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.middle_x + offsetX, DemoEndScreenPsd.middle_y + offsetY, DemoEndScreenPsd.middle_width, DemoEndScreenPsd.middle_height), DemoEndScreenPsd.middle);
		GUI.color = color;
	}

	/// <summary>
	/// A 43x43 square at (690, 800), entirely inside middle (x 526 to 1364, y 166 to 884). Because
	/// it is drawn after middle, it appears on top.
	/// </summary>
	public static void draw_taunt(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.taunt_x + offsetX, DemoEndScreenPsd.taunt_y + offsetY, DemoEndScreenPsd.taunt_width, DemoEndScreenPsd.taunt_height), DemoEndScreenPsd.taunt);
		GUI.color = color;
	}

	/// <summary>
	/// Same steps as button_portalClick, with a 43 by 43 hit area taken from taunt_rect. With
	/// offsets (5, 5) the hit area becomes x 695 to 738 and y 805 to 848.
	/// </summary>
	public static bool button_taunt(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DemoEndScreenPsd.draw_taunt(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect taunt_rect = DemoEndScreenPsd.taunt_rect;
			taunt_rect.x += offsetX;
			taunt_rect.y += offsetY;
			if (Event.current.button == 0 && taunt_rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Spans x 1756 to 1836 and y 880 to 1050, inside the backgroundPortal region and drawn after
	/// it.
	/// </summary>
	public static void draw_headup(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.headup_x + offsetX, DemoEndScreenPsd.headup_y + offsetY, DemoEndScreenPsd.headup_width, DemoEndScreenPsd.headup_height), DemoEndScreenPsd.headup);
		GUI.color = color;
	}

	/// <summary>
	/// Spans x 1613 to 1725 and y 867 to 1050, sharing headup's bottom edge.
	/// </summary>
	public static void draw_pine(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.pine_x + offsetX, DemoEndScreenPsd.pine_y + offsetY, DemoEndScreenPsd.pine_width, DemoEndScreenPsd.pine_height), DemoEndScreenPsd.pine);
		GUI.color = color;
	}

	/// <summary>
	/// Placed at the bottom-left, x 30 to 356 and y 859 to 1049.
	/// </summary>
	public static void draw_seumLogo(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.seumLogo_x + offsetX, DemoEndScreenPsd.seumLogo_y + offsetY, DemoEndScreenPsd.seumLogo_width, DemoEndScreenPsd.seumLogo_height), DemoEndScreenPsd.seumLogo);
		GUI.color = color;
	}

	/// <summary>
	/// Spans x 81 to 409 and y 158 to 496, to the left of middle, which starts at x 526.
	/// </summary>
	public static void draw_circleStats(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.circleStats_x + offsetX, DemoEndScreenPsd.circleStats_y + offsetY, DemoEndScreenPsd.circleStats_width, DemoEndScreenPsd.circleStats_height), DemoEndScreenPsd.circleStats);
		GUI.color = color;
	}

	/// <summary>
	/// An empty GUI.Box in the current skin's box style, with no texture and nothing needed from
	/// init. The three areas sit in one row at y 908 to 1049, each 284x141: back at x 459, steam at
	/// 817 and newsletter at 1177, with gaps of 74 and 76 pixels.
	/// </summary>
	public static void draw_newsletter_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(DemoEndScreenPsd.newsletter_area_x + offsetX, DemoEndScreenPsd.newsletter_area_y + offsetY, DemoEndScreenPsd.newsletter_area_width, DemoEndScreenPsd.newsletter_area_height), "");
		GUI.color = color;
	}

	public static void draw_steam_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(DemoEndScreenPsd.steam_area_x + offsetX, DemoEndScreenPsd.steam_area_y + offsetY, DemoEndScreenPsd.steam_area_width, DemoEndScreenPsd.steam_area_height), "");
		GUI.color = color;
	}

	public static void draw_back_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(DemoEndScreenPsd.back_area_x + offsetX, DemoEndScreenPsd.back_area_y + offsetY, DemoEndScreenPsd.back_area_width, DemoEndScreenPsd.back_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Centered horizontally, since (1920 - 1070) / 2 = 425.
	/// </summary>
	public static void draw_title(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DemoEndScreenPsd.title_x + offsetX, DemoEndScreenPsd.title_y + offsetY, DemoEndScreenPsd.title_width, DemoEndScreenPsd.title_height), DemoEndScreenPsd.title);
		GUI.color = color;
	}

	public static void draw_document()
	{
		// Each call paints over the earlier ones, so this order is the stacking order, with
		// background at the bottom.
		DemoEndScreenPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_backgroundPortal(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_portalClick(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_middle(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_taunt(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_headup(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_pine(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_seumLogo(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_circleStats(0f, 0f, 1f, 1f, 1f, 1f);
		// The boxes come after the images, so the newsletter box covers backgroundPortal where
		// they overlap, at x 1379 to 1461 and y 908 to 1049.
		DemoEndScreenPsd.draw_newsletter_area(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_steam_area(0f, 0f, 1f, 1f, 1f, 1f);
		DemoEndScreenPsd.draw_back_area(0f, 0f, 1f, 1f, 1f, 1f);
		// Title is drawn last, on top of everything else.
		DemoEndScreenPsd.draw_title(0f, 0f, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Private and only ever set to true, so the loads in init run at most once.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Each element has a group of fields: a Texture for image elements, its x, y, width and height
	/// for drawing, a _value string, and a _rect with the same numbers for hit testing. All are
	/// public and static, so changing one moves the element for every caller.
	/// </summary>
	public static Texture background;

	public static float background_x = 0f;

	public static float background_y = 0f;

	public static float background_width = 1920f;

	public static float background_height = 1080f;

	public static string background_value = "";

	/// <summary>
	/// A separate value from the four background floats; assigning those later does not update it.
	/// </summary>
	public static Rect background_rect = new Rect(0f, 0f, 1920f, 1080f);

	public static Texture backgroundPortal;

	public static float backgroundPortal_x = 1379f;

	public static float backgroundPortal_y = 252f;

	public static float backgroundPortal_width = 541f;

	public static float backgroundPortal_height = 828f;

	public static string backgroundPortal_value = "";

	public static Rect backgroundPortal_rect = new Rect(1379f, 252f, 541f, 828f);

	public static Texture portalClick;

	public static float portalClick_x = 1439f;

	public static float portalClick_y = 239f;

	public static float portalClick_width = 415f;

	public static float portalClick_height = 517f;

	public static string portalClick_value = "";

	/// <summary>
	/// The area button_portalClick tests. It has the same numbers as the portalClick floats but is
	/// kept separately.
	/// </summary>
	public static Rect portalClick_rect = new Rect(1439f, 239f, 415f, 517f);

	public static Texture middle;

	public static float middle_x = 526f;

	public static float middle_y = 166f;

	public static float middle_width = 838f;

	public static float middle_height = 718f;

	public static string middle_value = "";

	public static Rect middle_rect = new Rect(526f, 166f, 838f, 718f);

	public static Texture taunt;

	public static float taunt_x = 690f;

	public static float taunt_y = 800f;

	public static float taunt_width = 43f;

	public static float taunt_height = 43f;

	public static string taunt_value = "";

	/// <summary>
	/// The area button_taunt tests, 43 by 43 at (690, 800).
	/// </summary>
	public static Rect taunt_rect = new Rect(690f, 800f, 43f, 43f);

	public static Texture headup;

	public static float headup_x = 1756f;

	public static float headup_y = 880f;

	public static float headup_width = 80f;

	public static float headup_height = 170f;

	public static string headup_value = "";

	public static Rect headup_rect = new Rect(1756f, 880f, 80f, 170f);

	public static Texture pine;

	public static float pine_x = 1613f;

	public static float pine_y = 867f;

	public static float pine_width = 112f;

	public static float pine_height = 183f;

	public static string pine_value = "";

	public static Rect pine_rect = new Rect(1613f, 867f, 112f, 183f);

	public static Texture seumLogo;

	public static float seumLogo_x = 30f;

	public static float seumLogo_y = 859f;

	public static float seumLogo_width = 326f;

	public static float seumLogo_height = 190f;

	public static string seumLogo_value = "";

	public static Rect seumLogo_rect = new Rect(30f, 859f, 326f, 190f);

	public static Texture circleStats;

	public static float circleStats_x = 81f;

	public static float circleStats_y = 158f;

	public static float circleStats_width = 328f;

	public static float circleStats_height = 338f;

	public static string circleStats_value = "";

	public static Rect circleStats_rect = new Rect(81f, 158f, 328f, 338f);

	/// <summary>
	/// newsletter_area, steam_area and back_area have no Texture field; their draw_ methods draw a
	/// GUI.Box instead.
	/// </summary>
	public static float newsletter_area_x = 1177f;

	public static float newsletter_area_y = 908f;

	public static float newsletter_area_width = 284f;

	public static float newsletter_area_height = 141f;

	public static string newsletter_area_value = "";

	public static Rect newsletter_area_rect = new Rect(1177f, 908f, 284f, 141f);

	public static float steam_area_x = 817f;

	public static float steam_area_y = 908f;

	public static float steam_area_width = 284f;

	public static float steam_area_height = 141f;

	public static string steam_area_value = "";

	public static Rect steam_area_rect = new Rect(817f, 908f, 284f, 141f);

	public static float back_area_x = 459f;

	public static float back_area_y = 908f;

	public static float back_area_width = 284f;

	public static float back_area_height = 141f;

	public static string back_area_value = "";

	public static Rect back_area_rect = new Rect(459f, 908f, 284f, 141f);

	public static Texture title;

	public static float title_x = 425f;

	public static float title_y = 72f;

	public static float title_width = 1070f;

	public static float title_height = 65f;

	public static string title_value = "";

	public static Rect title_rect = new Rect(425f, 72f, 1070f, 65f);
}
