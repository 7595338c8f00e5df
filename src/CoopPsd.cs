/*
 * Lays out and draws the co-op screen, which has a title, a join-code field, an error line, a code
 * display, four buttons, a panel box and a full-screen backdrop. Each element has static position
 * and size fields plus a Rect with the same numbers. init must run once before drawing to load the
 * textures from Resources. The draw_ methods paint an element with an offset and tint, while the
 * button_ methods for exitCoop, joinWithCode, createParty and startCoop also report a left click
 * inside that element's Rect. draw_document paints every element at its default position.
 */
using UnityEngine;

public class CoopPsd
{
	/// <summary>
	/// Set on the first init call so that later calls return at once and the textures are loaded
	/// only once.
	/// </summary>
	private static bool inited;

	/// <summary>
	/// Coordinates share one space with darkBackground, which spans 1920 by 1080 from the origin;
	/// the title covers x 508 to 1431 and y 133 to 204.
	/// </summary>
	public static float coopTitle_x = 508f;

	public static float coopTitle_y = 133f;

	public static float coopTitle_width = 923f;

	public static float coopTitle_height = 71f;

	public static string coopTitle_value = "";

	public static Rect coopTitle_rect = new Rect(508f, 133f, 923f, 71f);

	public static float exitCoop_x = 521f;

	public static float exitCoop_y = 844f;

	public static float exitCoop_width = 284f;

	public static float exitCoop_height = 141f;

	public static string exitCoop_value = "";

	/// <summary>
	/// exitCoop covers x 521 to 805 and y 844 to 985. The other three buttons use the same 284 by
	/// 141 size, and all four use the same texture asset.
	/// </summary>
	public static Rect exitCoop_rect = new Rect(521f, 844f, 284f, 141f);

	public static float joinCode_x = 514f;

	public static float joinCode_y = 609f;

	public static float joinCode_width = 549f;

	public static float joinCode_height = 74f;

	public static string joinCode_value = "";

	public static Rect joinCode_rect = new Rect(514f, 609f, 549f, 74f);

	public static float joinWithCode_x = 1124f;

	public static float joinWithCode_y = 559f;

	public static float joinWithCode_width = 284f;

	public static float joinWithCode_height = 141f;

	public static string joinWithCode_value = "";

	/// <summary>
	/// The joinWithCode button spans x 1124 to 1408 and y 559 to 700. It sits to the right of the
	/// joinCode field (x 514 to 1063) and overlaps it vertically.
	/// </summary>
	public static Rect joinWithCode_rect = new Rect(1124f, 559f, 284f, 141f);

	public static float error_x = 738f;

	public static float error_y = 728f;

	public static float error_width = 443f;

	public static float error_height = 82f;

	public static string error_value = "";

	public static Rect error_rect = new Rect(738f, 728f, 443f, 82f);

	public static float code_x = 561f;

	public static float code_y = 328f;

	public static float code_width = 443f;

	public static float code_height = 82f;

	public static string code_value = "";

	/// <summary>
	/// code and error share a size of 443 by 82 and are both loaded from the error texture path,
	/// but they sit at different places: code starts at (561, 328) and error at (738, 728).
	/// </summary>
	public static Rect code_rect = new Rect(561f, 328f, 443f, 82f);

	public static float createParty_x = 1106f;

	public static float createParty_y = 290f;

	public static float createParty_width = 284f;

	public static float createParty_height = 141f;

	public static string createParty_value = "";

	/// <summary>
	/// createParty spans x 1106 to 1390 and y 290 to 431, level with the code display at y 328 to
	/// 410.
	/// </summary>
	public static Rect createParty_rect = new Rect(1106f, 290f, 284f, 141f);

	public static float startCoop_x = 1102f;

	public static float startCoop_y = 839f;

	public static float startCoop_width = 284f;

	public static float startCoop_height = 141f;

	public static string startCoop_value = "";

	/// <summary>
	/// startCoop spans x 1102 to 1386 and y 839 to 980, on roughly the same row as exitCoop at y
	/// 844 to 985.
	/// </summary>
	public static Rect startCoop_rect = new Rect(1102f, 839f, 284f, 141f);

	public static float box_x = 421f;

	public static float box_y = 56f;

	public static float box_width = 1344f;

	public static float box_height = 968f;

	public static string box_value = "";

	/// <summary>
	/// The box spans x 421 to 1765 and y 56 to 1024. Every element except darkBackground lies
	/// entirely inside it, so it works as the panel that frames the whole screen.
	/// </summary>
	public static Rect box_rect = new Rect(421f, 56f, 1344f, 968f);

	public static float darkBackground_x = 0f;

	public static float darkBackground_y = 0f;

	public static float darkBackground_width = 1920f;

	public static float darkBackground_height = 1080f;

	public static string darkBackground_value = "";

	/// <summary>
	/// The backdrop covers the whole 1920 by 1080 area at offset zero and is the only element that
	/// does.
	/// </summary>
	public static Rect darkBackground_rect = new Rect(0f, 0f, 1920f, 1080f);

	/// <summary>
	/// These fields stay null until init assigns them; Resources.Load returns null for any path it
	/// cannot find.
	/// </summary>
	public static Texture coopTitle;

	public static Texture exitCoop;

	public static Texture joinCode;

	public static Texture joinWithCode;

	public static Texture error;

	public static Texture code;

	public static Texture createParty;

	public static Texture startCoop;

	public static Texture box;

	public static Texture darkBackground;

	public static void init()
	{
		if (inited)
		{
			return;
		}
		// The flag is set before the loads, so a repeated call does not reload anything, even when
		// some of the loads have returned null.
		inited = true;
		coopTitle = Resources.Load<Texture>("CoopPsd/coopTitle");
		exitCoop = Resources.Load<Texture>("CoopPsd/exitCoop");
		joinCode = Resources.Load<Texture>("CoopPsd/joinCode");
		// joinWithCode, createParty and startCoop load the same path as exitCoop, and code loads
		// the error path. Each of these groups therefore shows one image at several positions.
		joinWithCode = Resources.Load<Texture>("CoopPsd/exitCoop");
		error = Resources.Load<Texture>("CoopPsd/error");
		code = Resources.Load<Texture>("CoopPsd/error");
		createParty = Resources.Load<Texture>("CoopPsd/exitCoop");
		startCoop = Resources.Load<Texture>("CoopPsd/exitCoop");
		box = Resources.Load<Texture>("CoopPsd/box");
		darkBackground = Resources.Load<Texture>("CoopPsd/darkBackground");
	}

	public static void draw_coopTitle(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// Saves the global GUI tint and restores it afterwards so that later GUI calls are not
		// tinted; the default white at alpha 1 leaves the texture unchanged.
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(coopTitle_x + offsetX, coopTitle_y + offsetY, coopTitle_width, coopTitle_height), coopTitle);
		GUI.color = color;
	}

	public static void draw_exitCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(exitCoop_x + offsetX, exitCoop_y + offsetY, exitCoop_width, exitCoop_height), exitCoop);
		GUI.color = color;
	}

	public static bool button_exitCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// A control ID is requested on every event, in the same order, so that the IDs of the
		// controls drawn after this one stay stable across the IMGUI layout, input and repaint
		// passes.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		// The image is drawn only on Repaint. Events other than Repaint and MouseDown do nothing,
		// and the method returns false for them.
		case EventType.Repaint:
			draw_exitCoop(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			// exitCoop_rect is copied before the offset is added, so the stored Rect never
			// changes. With offsets (-100, 20) the hit area becomes x 421 to 705 and y 864 to
			// 1005. Drawing uses the separate exitCoop_x and exitCoop_y fields, so moving the
			// button means updating both the fields and the Rect.
			Rect rect = exitCoop_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// Only the left button counts. Use() consumes the event, so controls processed later
			// in the same pass ignore the click, and GUI.changed tells the enclosing GUI code that
			// something changed.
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

	public static void draw_joinCode(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(joinCode_x + offsetX, joinCode_y + offsetY, joinCode_width, joinCode_height), joinCode);
		GUI.color = color;
	}

	public static void draw_joinWithCode(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(joinWithCode_x + offsetX, joinWithCode_y + offsetY, joinWithCode_width, joinWithCode_height), joinWithCode);
		GUI.color = color;
	}

	/// <summary>
	/// Same event handling as button_exitCoop, but it draws the joinWithCode element and hit-tests
	/// joinWithCode_rect, x 1124 to 1408 and y 559 to 700 before the offset is added.
	/// </summary>
	public static bool button_joinWithCode(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_joinWithCode(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect = joinWithCode_rect;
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

	public static void draw_error(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(error_x + offsetX, error_y + offsetY, error_width, error_height), error);
		GUI.color = color;
	}

	public static void draw_code(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(code_x + offsetX, code_y + offsetY, code_width, code_height), code);
		GUI.color = color;
	}

	public static void draw_createParty(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(createParty_x + offsetX, createParty_y + offsetY, createParty_width, createParty_height), createParty);
		GUI.color = color;
	}

	/// <summary>
	/// Same event handling as button_exitCoop, for the createParty element and its Rect, x 1106 to
	/// 1390 and y 290 to 431 before the offset is added.
	/// </summary>
	public static bool button_createParty(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_createParty(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect = createParty_rect;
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

	public static void draw_startCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(startCoop_x + offsetX, startCoop_y + offsetY, startCoop_width, startCoop_height), startCoop);
		GUI.color = color;
	}

	/// <summary>
	/// Same event handling as button_exitCoop, for the startCoop element and its Rect, x 1102 to
	/// 1386 and y 839 to 980 before the offset is added.
	/// </summary>
	public static bool button_startCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_startCoop(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect = startCoop_rect;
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

	public static void draw_box(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
		GUI.color = color;
	}

	/// <summary>
	/// With non-zero offsets the backdrop moves like any other element, so it no longer covers the
	/// whole 1920 by 1080 area.
	/// </summary>
	public static void draw_darkBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(darkBackground_x + offsetX, darkBackground_y + offsetY, darkBackground_width, darkBackground_height), darkBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Elements are painted in call order, so each later one lands on top of earlier ones where
	/// they overlap. darkBackground, drawn last, spans the whole area. No clicks are handled here.
	/// </summary>
	public static void draw_document()
	{
		draw_coopTitle();
		draw_exitCoop();
		draw_joinCode();
		draw_joinWithCode();
		draw_error();
		draw_code();
		draw_createParty();
		draw_startCoop();
		draw_box();
		draw_darkBackground();
	}
}
