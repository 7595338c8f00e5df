/*
 * Lays out a daily-level selector screen in Unity's immediate-mode GUI, using fixed positions on a
 * 1920x1080 canvas. init loads the static Texture fields from Resources once. Each draw_ method
 * paints one element at its stored position, shifted by a caller offset and drawn under a
 * temporary tint. Each button_ method draws the same element on Repaint and, on MouseDown, reports
 * a left click inside a separately stored Rect. draw_document paints the whole layout without any
 * hit testing. All state is static and shared by every caller, and init has to run before drawing
 * because every Texture field stays null until it does.
 */
using System;
using UnityEngine;

public class DailyLevelSelectorPsd
{
	/// <summary>
	/// The inited flag makes every call after the first return at once, so calling init each frame
	/// or from several screens is cheap. The flag is set before any load, so a path that finds no
	/// asset leaves its field null and is never retried.
	/// </summary>
	public static void init()
	{
		if (DailyLevelSelectorPsd.inited)
		{
			return;
		}
		DailyLevelSelectorPsd.inited = true;
		DailyLevelSelectorPsd.levelName = Resources.Load<Texture>("DailyLevelSelectorPsd/levelName");
		DailyLevelSelectorPsd.mutatorList = Resources.Load<Texture>("DailyLevelSelectorPsd/mutatorList");
		DailyLevelSelectorPsd.modifierList = Resources.Load<Texture>("DailyLevelSelectorPsd/modifierList");
		// The week element's texture goes into WeekLabelTexture, which draw_weekLb reads, while
		// its size fields keep the weekLb_ prefix.
		DailyLevelSelectorPsd.WeekLabelTexture = Resources.Load<Texture>("DailyLevelSelectorPsd/weekLb");
		DailyLevelSelectorPsd.dayLb = Resources.Load<Texture>("DailyLevelSelectorPsd/dayLb");
		DailyLevelSelectorPsd.winnerBox = Resources.Load<Texture>("DailyLevelSelectorPsd/winnerBox");
		DailyLevelSelectorPsd.darkBackground = Resources.Load<Texture>("DailyLevelSelectorPsd/darkBackground");
	}

	/// <summary>
	/// Keeps the current GUI.color, tints with r, g, b and alpha, then draws the texture in the
	/// stored rectangle moved by the offsets. It restores the old color so later GUI calls in the
	/// same pass are not tinted. Offsets move the element but never resize it. For example, offsetX
	/// 10 and offsetY -5 draw at (615, 34) with size 712x97.
	/// </summary>
	public static void draw_levelName(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.levelName_x + offsetX, DailyLevelSelectorPsd.levelName_y + offsetY, DailyLevelSelectorPsd.levelName_width, DailyLevelSelectorPsd.levelName_height), DailyLevelSelectorPsd.levelName);
		GUI.color = color;
	}

	/// <summary>
	/// Asks for a passive control ID on every call. IMGUI hands out IDs by call order, so each
	/// button_ call has to happen on every event pass and in the same order, or later controls get
	/// shifted IDs. The result is true only on the MouseDown pass, for the left button, inside the
	/// area.
	/// </summary>
	public static bool button_levelName(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		// Repaint only draws and returns false. The tint plays no part in the hit test, so an
		// element drawn with alpha 0 can still be clicked.
		if (typeForControl == EventType.Repaint)
		{
			DailyLevelSelectorPsd.draw_levelName(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Rect is a value type, so shifting this copy leaves the shared levelName_rect
			// unchanged. The hit area comes from levelName_rect, not from the _x, _y, _width and
			// _height fields that drawing uses, so moving the element means changing both.
			Rect levelName_rect = DailyLevelSelectorPsd.levelName_rect;
			levelName_rect.x += offsetX;
			levelName_rect.y += offsetY;
			// With offsets (10, -5) the hit area is x 615 to 1327 and y 34 to 131. Rect.Contains
			// includes the left and top edges but not the right and bottom, so a click at (1327,
			// 100) misses. The point tested is GameCursor.position, not
			// Event.current.mousePosition.
			if (Event.current.button == 0 && levelName_rect.Contains(GameCursor.position))
			{
				result = true;
				// GUI.changed lets a surrounding change check see that input happened. Use marks
				// the event as consumed, so controls handled later in this pass ignore the click.
				// This matters where areas overlap: levelName and mutatorList share x 650 to 1271,
				// y 95 to 136, and whichever button_ is called first takes a click there.
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_mutatorList(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.mutatorList_x + offsetX, DailyLevelSelectorPsd.mutatorList_y + offsetY, DailyLevelSelectorPsd.mutatorList_width, DailyLevelSelectorPsd.mutatorList_height), DailyLevelSelectorPsd.mutatorList);
		GUI.color = color;
	}

	/// <summary>
	/// Follows the same steps as button_levelName, against mutatorList_rect. Its y range 95 to 177
	/// also overlaps modifierList over y 141 to 177, so call order picks the winner there as well.
	/// </summary>
	public static bool button_mutatorList(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DailyLevelSelectorPsd.draw_mutatorList(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect mutatorList_rect = DailyLevelSelectorPsd.mutatorList_rect;
			mutatorList_rect.x += offsetX;
			mutatorList_rect.y += offsetY;
			if (Event.current.button == 0 && mutatorList_rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_modifierList(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.modifierList_x + offsetX, DailyLevelSelectorPsd.modifierList_y + offsetY, DailyLevelSelectorPsd.modifierList_width, DailyLevelSelectorPsd.modifierList_height), DailyLevelSelectorPsd.modifierList);
		GUI.color = color;
	}

	/// <summary>
	/// Same Repaint and MouseDown handling, tested against modifierList_rect (x 648 to 1271, y 141
	/// to 295).
	/// </summary>
	public static bool button_modifierList(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DailyLevelSelectorPsd.draw_modifierList(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect modifierList_rect = DailyLevelSelectorPsd.modifierList_rect;
			modifierList_rect.x += offsetX;
			modifierList_rect.y += offsetY;
			if (Event.current.button == 0 && modifierList_rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_weekLb(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.WeekLabelX + offsetX, DailyLevelSelectorPsd.WeekLabelY + offsetY, DailyLevelSelectorPsd.weekLb_width, DailyLevelSelectorPsd.weekLb_height), DailyLevelSelectorPsd.WeekLabelTexture);
		GUI.color = color;
	}

	/// <summary>
	/// Hit area is x 23 to 577, y 145 to 892, on the left side of the canvas.
	/// </summary>
	public static bool button_weekLb(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DailyLevelSelectorPsd.draw_weekLb(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect weekLb_rect = DailyLevelSelectorPsd.weekLb_rect;
			weekLb_rect.x += offsetX;
			weekLb_rect.y += offsetY;
			if (Event.current.button == 0 && weekLb_rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_dayLb(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.dayLb_x + offsetX, DailyLevelSelectorPsd.dayLb_y + offsetY, DailyLevelSelectorPsd.dayLb_width, DailyLevelSelectorPsd.dayLb_height), DailyLevelSelectorPsd.dayLb);
		GUI.color = color;
	}

	/// <summary>
	/// Hit area is x 1343 to 1897, y 146 to 888. It mirrors weekLb: 1920 - 1897 = 23, the same
	/// margin weekLb has on the left.
	/// </summary>
	public static bool button_dayLb(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			DailyLevelSelectorPsd.draw_dayLb(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect dayLb_rect = DailyLevelSelectorPsd.dayLb_rect;
			dayLb_rect.x += offsetX;
			dayLb_rect.y += offsetY;
			if (Event.current.button == 0 && dayLb_rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Draws an empty GUI.Box in the current skin's box style, so it needs no texture from init,
	/// and the tint applies to that style. This class has no button_ method for this area.
	/// </summary>
	public static void draw_time_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(DailyLevelSelectorPsd.time_area_x + offsetX, DailyLevelSelectorPsd.time_area_y + offsetY, DailyLevelSelectorPsd.time_area_width, DailyLevelSelectorPsd.time_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Also a plain GUI.Box, spanning x 821 to 1104 and y 931 to 1021.
	/// </summary>
	public static void draw_winner_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(DailyLevelSelectorPsd.winner_area_x + offsetX, DailyLevelSelectorPsd.winner_area_y + offsetY, DailyLevelSelectorPsd.winner_area_width, DailyLevelSelectorPsd.winner_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// winnerBox spans x 758 to 1164 and y 880 to 1076, which fully contains winner_area. Because
	/// draw_document draws it after winner_area, this texture covers that box.
	/// </summary>
	public static void draw_winnerBox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.winnerBox_x + offsetX, DailyLevelSelectorPsd.winnerBox_y + offsetY, DailyLevelSelectorPsd.winnerBox_width, DailyLevelSelectorPsd.winnerBox_height), DailyLevelSelectorPsd.winnerBox);
		GUI.color = color;
	}

	public static void draw_darkBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(DailyLevelSelectorPsd.darkBackground_x + offsetX, DailyLevelSelectorPsd.darkBackground_y + offsetY, DailyLevelSelectorPsd.darkBackground_width, DailyLevelSelectorPsd.darkBackground_height), DailyLevelSelectorPsd.darkBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Draws every element in the stored layout with no offset and no tint. darkBackground covers the
	/// full 1920x1080, so it is drawn first, under everything else.
	/// </summary>
	public static void draw_document()
	{
		// Each later call paints over the earlier ones, so this sequence is the stacking order.
		// Only draw_ methods are called here, so nothing drawn by draw_document reacts to clicks.
		DailyLevelSelectorPsd.draw_darkBackground(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_levelName(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_mutatorList(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_modifierList(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_weekLb(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_dayLb(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_time_area(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_winner_area(0f, 0f, 1f, 1f, 1f, 1f);
		DailyLevelSelectorPsd.draw_winnerBox(0f, 0f, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Private and only ever set to true, so the texture loads in init happen at most once.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Each element has a group of fields: a Texture for image elements, its x, y, width and height
	/// for drawing, a _value string, and a _rect with the same numbers for hit testing. They are
	/// public and static, so changing one moves the element for every caller.
	/// </summary>
	public static Texture levelName;

	public static float levelName_x = 605f;

	public static float levelName_y = 39f;

	public static float levelName_width = 712f;

	public static float levelName_height = 97f;

	public static string levelName_value = "";

	/// <summary>
	/// Starts with the same numbers as the four levelName floats but is a separate value; assigning
	/// those floats later does not update it.
	/// </summary>
	public static Rect levelName_rect = new Rect(605f, 39f, 712f, 97f);

	public static Texture mutatorList;

	public static float mutatorList_x = 650f;

	public static float mutatorList_y = 95f;

	public static float mutatorList_width = 621f;

	public static float mutatorList_height = 82f;

	public static string mutatorList_value = "";

	public static Rect mutatorList_rect = new Rect(650f, 95f, 621f, 82f);

	public static Texture modifierList;

	public static float modifierList_x = 648f;

	public static float modifierList_y = 141f;

	public static float modifierList_width = 623f;

	public static float modifierList_height = 154f;

	public static string modifierList_value = "";

	public static Rect modifierList_rect = new Rect(648f, 141f, 623f, 154f);

	/// <summary>
	/// Loaded in init from the weekLb path and drawn at WeekLabelX and WeekLabelY.
	/// </summary>
	public static Texture WeekLabelTexture;

	public static float WeekLabelX = 23f;

	public static float WeekLabelY = 145f;

	public static float weekLb_width = 554f;

	public static float weekLb_height = 747f;

	public static string weekLb_value = "";

	public static Rect weekLb_rect = new Rect(23f, 145f, 554f, 747f);

	public static Texture dayLb;

	public static float dayLb_x = 1343f;

	public static float dayLb_y = 146f;

	public static float dayLb_width = 554f;

	public static float dayLb_height = 742f;

	public static string dayLb_value = "";

	public static Rect dayLb_rect = new Rect(1343f, 146f, 554f, 742f);

	/// <summary>
	/// time_area and winner_area have no Texture field; their draw_ methods draw a GUI.Box instead.
	/// </summary>
	public static float time_area_x = 730f;

	public static float time_area_y = 404f;

	public static float time_area_width = 460f;

	public static float time_area_height = 272f;

	public static string time_area_value = "";

	public static Rect time_area_rect = new Rect(730f, 404f, 460f, 272f);

	public static float winner_area_x = 821f;

	public static float winner_area_y = 931f;

	public static float winner_area_width = 283f;

	public static float winner_area_height = 90f;

	public static string winner_area_value = "";

	public static Rect winner_area_rect = new Rect(821f, 931f, 283f, 90f);

	public static Texture winnerBox;

	public static float winnerBox_x = 758f;

	public static float winnerBox_y = 880f;

	public static float winnerBox_width = 406f;

	public static float winnerBox_height = 196f;

	public static string winnerBox_value = "";

	public static Rect winnerBox_rect = new Rect(758f, 880f, 406f, 196f);

	public static Texture darkBackground;

	public static float darkBackground_x = 0f;

	public static float darkBackground_y = 0f;

	public static float darkBackground_width = 1920f;

	public static float darkBackground_height = 1080f;

	public static string darkBackground_value = "";

	public static Rect darkBackground_rect = new Rect(0f, 0f, 1920f, 1080f);
}
