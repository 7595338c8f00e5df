/*
 * Draws a fixed main-menu layout with Unity's immediate-mode GUI from hard-coded coordinates in a
 * 1920 by 1080 space, and turns some of its images and boxes into clickable regions. init loads
 * every Texture field once through Resources.Load. Each draw_ method then paints one element at
 * its stored position, shifted by an offset and tinted by a color, and restores GUI.color
 * afterwards. Each button_ method reserves a control ID, draws its element on Repaint where it has
 * one, and on a left MouseDown tests GameCursor.position against a separate stored Rect, returning
 * true and consuming the event on a hit. All state is static and shared, so init must run before
 * anything draws a texture, and button_ calls must keep the same order on every event pass.
 */
using UnityEngine;

/// <summary>
/// Has no instance state: every member is static, so the class acts as one global description of
/// the menu. The positions are public mutable fields, so any caller can move an element at run time
/// and every later draw or hit test sees the change.
/// </summary>
public class MainMenuPsd
{
	/// <summary>
	/// Loads the textures on the first call and returns at once on later calls, so it can be called
	/// from every OnGUI pass without reloading. Until it has run, every Texture field is null, so
	/// it must be called before any draw_ or button_ method that draws an image.
	/// </summary>
	public static void init()
	{
		if (MainMenuPsd.inited)
		{
			return;
		}
		// The flag is set before any load starts, so if a load throws part way, the remaining
		// fields stay null and later calls do not retry.
		MainMenuPsd.inited = true;
		// Paths are relative to a Resources folder and omit the file extension, as Resources.Load
		// expects. The as Texture cast leaves a field null, rather than throwing, when the asset
		// is missing or is not a Texture.
		MainMenuPsd.console_buttonExtras = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.console_buttonOptions = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.demo = (Resources.Load("MainMenuPsd/demo") as Texture);
		MainMenuPsd.dev = (Resources.Load("MainMenuPsd/dev") as Texture);
		MainMenuPsd.playerNameBackground = (Resources.Load("MainMenuPsd/playerNameBackground") as Texture);
		MainMenuPsd.steamNameBackground = (Resources.Load("MainMenuPsd/playerNameBackground") as Texture);
		MainMenuPsd.buttonChangePlayer = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonCoop = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonRoyale = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonWorkshop = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonGameModes = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonPlay = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.dlc = (Resources.Load("MainMenuPsd/dlc") as Texture);
		MainMenuPsd.buttonExtras = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonOptions = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.clearAll = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.Notif_bar = (Resources.Load("MainMenuPsd/Notif_bar") as Texture);
		MainMenuPsd.bg = (Resources.Load("MainMenuPsd/bg") as Texture);
		MainMenuPsd.buttonNotifications = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.buttonExit = (Resources.Load("MainMenuPsd/console_buttonExtras") as Texture);
		MainMenuPsd.SEASON9grey = (Resources.Load("MainMenuPsd/SEASON9grey") as Texture);
		MainMenuPsd.SEASON9color = (Resources.Load("MainMenuPsd/SEASON9color") as Texture);
		MainMenuPsd.pine = (Resources.Load("MainMenuPsd/pine") as Texture);
		MainMenuPsd.seum = (Resources.Load("MainMenuPsd/seum") as Texture);
		MainMenuPsd.marty = (Resources.Load("MainMenuPsd/marty") as Texture);
		// Only elements with a Texture field are loaded here; the _area entries have none because
		// they are drawn as GUI boxes.
		MainMenuPsd.background = (Resources.Load("MainMenuPsd/background") as Texture);
	}

	/// <summary>
	/// Draws the two console buttons as one group by passing the same offset and tint to each, so
	/// one offset moves both. Extras is drawn before Options, so in the band where their rectangles
	/// overlap (y 783 to 833) Options paints on top.
	/// </summary>
	public static void draw_console(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		MainMenuPsd.draw_console_buttonExtras(offsetX, offsetY, alpha, r, g, b);
		MainMenuPsd.draw_console_buttonOptions(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Saves GUI.color, sets the tint, draws, then restores it; without the restore every later GUI
	/// call in the frame would inherit this tint. The tint multiplies the texture, so r = g = b = 1
	/// with alpha 1 draws it unchanged, and alpha 0.5 draws it half transparent. The rectangle is
	/// built from the _x, _y, _width and _height floats, not from console_buttonExtras_rect.
	/// </summary>
	public static void draw_console_buttonExtras(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// With no offset this covers x 1519 to 1803 and y 692 to 833 in GUI space, where y grows
		// downward from the top-left corner. DrawTexture's default ScaleMode.StretchToFill
		// stretches the texture to exactly this size.
		GUI.DrawTexture(new Rect(MainMenuPsd.console_buttonExtras_x + offsetX, MainMenuPsd.console_buttonExtras_y + offsetY, MainMenuPsd.console_buttonExtras_width, MainMenuPsd.console_buttonExtras_height), MainMenuPsd.console_buttonExtras);
		GUI.color = color;
	}

	/// <summary>
	/// Acts as a button built from the image. It returns true only during the MouseDown pass in
	/// which the left button is pressed inside the hit rectangle, never on Repaint or on release,
	/// so callers act on the press. It must also be called on Repaint passes, or the image is not
	/// drawn.
	/// </summary>
	public static bool button_console_buttonExtras(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// Control IDs come from a per-pass counter, so this call must happen in the same order on
		// every event pass. Calling it on some passes and not others shifts the IDs of every
		// control after it.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		// GetTypeForControl reads the current event as seen by this control ID; FocusType.Passive
		// means the control never takes keyboard focus.
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_console_buttonExtras(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Rect is a struct, so this copy can be offset without moving the shared field. The
			// hit area comes from console_buttonExtras_rect, so a change to the _x or _y floats
			// must be mirrored here, or the click area and the image drift apart.
			Rect rect = MainMenuPsd.console_buttonExtras_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			// Button 0 is the left mouse button. The point tested is GameCursor.position, not
			// Event.current.mousePosition. Rect.Contains includes the left and top edges and
			// excludes the right and bottom ones, so with no offset x 1519 hits and x 1803 does
			// not.
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				// Use marks the event as consumed, so controls handled later in the same pass see
				// it as used. Where two hit rectangles overlap, only the button called first
				// fires.
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_console_buttonOptions(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.console_buttonOptions_x + offsetX, MainMenuPsd.console_buttonOptions_y + offsetY, MainMenuPsd.console_buttonOptions_width, MainMenuPsd.console_buttonOptions_height), MainMenuPsd.console_buttonOptions);
		GUI.color = color;
	}

	/// <summary>
	/// Uses the same press logic as button_console_buttonExtras with the rectangle (1519, 783, 284,
	/// 141). A click at y 800 falls inside both console rectangles, so whichever of the two button
	/// methods runs first in the pass takes it.
	/// </summary>
	public static bool button_console_buttonOptions(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_console_buttonOptions(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.console_buttonOptions_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Draws a 153 by 24 image near the bottom centre, x 883 to 1036 and y 1028 to 1052. The class
	/// has no button_ method for it, so it only displays.
	/// </summary>
	public static void draw_demo(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.demo_x + offsetX, MainMenuPsd.demo_y + offsetY, MainMenuPsd.demo_width, MainMenuPsd.demo_height), MainMenuPsd.demo);
		GUI.color = color;
	}

	/// <summary>
	/// Draws an 835 by 166 image across the top centre, x 545 to 1380. Whatever the source
	/// texture's size, it is stretched to this rectangle.
	/// </summary>
	public static void draw_dev(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.dev_x + offsetX, MainMenuPsd.dev_y + offsetY, MainMenuPsd.dev_width, MainMenuPsd.dev_height), MainMenuPsd.dev);
		GUI.color = color;
	}

	/// <summary>
	/// Area entries have no texture: they draw a GUI.Box with empty text in the current skin's box
	/// style, tinted the same way as the images.
	/// </summary>
	public static void draw_rev_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.rev_area_x + offsetX, MainMenuPsd.rev_area_y + offsetY, MainMenuPsd.rev_area_width, MainMenuPsd.rev_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// The estimated-time box sits 54 pixels below the queue-time box (y 567 against 513). Both are
	/// 369 by 39 and start at x 1150, so they stack in one column.
	/// </summary>
	public static void draw_royaleEstimatedGameTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.royaleEstimatedGameTime_area_x + offsetX, MainMenuPsd.royaleEstimatedGameTime_area_y + offsetY, MainMenuPsd.royaleEstimatedGameTime_area_width, MainMenuPsd.royaleEstimatedGameTime_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Unlike the image buttons, this draws nothing on Repaint; it only reports a left press inside
	/// its box. The caller must draw the region separately, for example with
	/// draw_royaleEstimatedGameTime_area.
	/// </summary>
	public static bool button_royaleEstimatedGameTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		// The branch runs only for MouseDown events; Repaint and every other event type fall
		// through and return false.
		if (typeForControl != EventType.Repaint && typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.royaleEstimatedGameTime_area_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_royaleQueueTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.royaleQueueTime_area_x + offsetX, MainMenuPsd.royaleQueueTime_area_y + offsetY, MainMenuPsd.royaleQueueTime_area_width, MainMenuPsd.royaleQueueTime_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Uses the same region-only hit test as the estimated-time box, with the rectangle (1150, 513,
	/// 369, 39). A click at (1200, 545) hits this box. A click at (1200, 560) falls in the 15 pixel
	/// gap between 552 and 567 and hits neither box.
	/// </summary>
	public static bool button_royaleQueueTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl != EventType.Repaint && typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.royaleQueueTime_area_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// The player name box (774, 879, 369, 39) sits inside the player name background (751, 822,
	/// 411, 170), 23 pixels in from its left edge and 57 down from its top.
	/// </summary>
	public static void draw_playerName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.playerName_area_x + offsetX, MainMenuPsd.playerName_area_y + offsetY, MainMenuPsd.playerName_area_width, MainMenuPsd.playerName_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// draw_document draws this after the name box, so where the texture is opaque it paints over
	/// that box.
	/// </summary>
	public static void draw_playerNameBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.playerNameBackground_x + offsetX, MainMenuPsd.playerNameBackground_y + offsetY, MainMenuPsd.playerNameBackground_width, MainMenuPsd.playerNameBackground_height), MainMenuPsd.playerNameBackground);
		GUI.color = color;
	}

	/// <summary>
	/// The steam name entries repeat the player name layout 60 pixels lower. The box is at y 939
	/// against 879 and the background at 882 against 822, with the same x values and sizes.
	/// </summary>
	public static void draw_steamName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.steamName_area_x + offsetX, MainMenuPsd.steamName_area_y + offsetY, MainMenuPsd.steamName_area_width, MainMenuPsd.steamName_area_height), "");
		GUI.color = color;
	}

	public static void draw_steamNameBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.steamNameBackground_x + offsetX, MainMenuPsd.steamNameBackground_y + offsetY, MainMenuPsd.steamNameBackground_width, MainMenuPsd.steamNameBackground_height), MainMenuPsd.steamNameBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Uses the common 284 by 141 button size at (817, 879). It starts at the same y as the player
	/// name box and spans x 817 to 1101, inside that box's 774 to 1143.
	/// </summary>
	public static void draw_buttonChangePlayer(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonChangePlayer_x + offsetX, MainMenuPsd.buttonChangePlayer_y + offsetY, MainMenuPsd.buttonChangePlayer_width, MainMenuPsd.buttonChangePlayer_height), MainMenuPsd.buttonChangePlayer);
		GUI.color = color;
	}

	/// <summary>
	/// A standard image button: it draws on Repaint and reports a left press inside
	/// buttonChangePlayer_rect. The Rect and the _x/_y floats hold the same values and must be kept
	/// equal by hand.
	/// </summary>
	public static bool button_buttonChangePlayer(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonChangePlayer(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonChangePlayer_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonCoop_x + offsetX, MainMenuPsd.buttonCoop_y + offsetY, MainMenuPsd.buttonCoop_width, MainMenuPsd.buttonCoop_height), MainMenuPsd.buttonCoop);
		GUI.color = color;
	}

	/// <summary>
	/// Coop's hit area spans y 491 to 632, which overlaps Royale's 383 to 524 by 33 pixels. In that
	/// band only the button called first in the pass returns true, because the first one consumes
	/// the event.
	/// </summary>
	public static bool button_buttonCoop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonCoop(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonCoop_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonRoyale(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonRoyale_x + offsetX, MainMenuPsd.buttonRoyale_y + offsetY, MainMenuPsd.buttonRoyale_width, MainMenuPsd.buttonRoyale_height), MainMenuPsd.buttonRoyale);
		GUI.color = color;
	}

	/// <summary>
	/// Royale and the two buttons around it use x 1517, two pixels left of the 1519 used by Play,
	/// Game Modes, Extras, Options and Exit. Their hit rectangles differ by the same two pixels.
	/// </summary>
	public static bool button_buttonRoyale(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonRoyale(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonRoyale_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonWorkshop_x + offsetX, MainMenuPsd.buttonWorkshop_y + offsetY, MainMenuPsd.buttonWorkshop_width, MainMenuPsd.buttonWorkshop_height), MainMenuPsd.buttonWorkshop);
		GUI.color = color;
	}

	/// <summary>
	/// Workshop spans y 291 to 432. It overlaps Game Modes (200 to 341) by 50 pixels above and
	/// Royale (383 to 524) by 49 pixels below.
	/// </summary>
	public static bool button_buttonWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonWorkshop(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonWorkshop_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonGameModes(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonGameModes_x + offsetX, MainMenuPsd.buttonGameModes_y + offsetY, MainMenuPsd.buttonGameModes_width, MainMenuPsd.buttonGameModes_height), MainMenuPsd.buttonGameModes);
		GUI.color = color;
	}

	public static bool button_buttonGameModes(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonGameModes(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonGameModes_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonPlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonPlay_x + offsetX, MainMenuPsd.buttonPlay_y + offsetY, MainMenuPsd.buttonPlay_width, MainMenuPsd.buttonPlay_height), MainMenuPsd.buttonPlay);
		GUI.color = color;
	}

	/// <summary>
	/// Play is the top of the right-hand column, y 110 to 251. A press at (1600, 220) is inside
	/// both Play and Game Modes. If Play is checked first it returns true, and Game Modes then sees
	/// a used event.
	/// </summary>
	public static bool button_buttonPlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonPlay(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonPlay_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// The 484 by 292 image at (166, 432) spans y 432 to 724 and overlaps the SEASON9 images at y
	/// 420 to 574, so draw order decides which one shows.
	/// </summary>
	public static void draw_dlc(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.dlc_x + offsetX, MainMenuPsd.dlc_y + offsetY, MainMenuPsd.dlc_width, MainMenuPsd.dlc_height), MainMenuPsd.dlc);
		GUI.color = color;
	}

	/// <summary>
	/// The hit rectangle matches the drawn image, so the whole 484 by 292 panel is clickable.
	/// </summary>
	public static bool button_dlc(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_dlc(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.dlc_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// buttonExtras and console_buttonExtras hold identical positions, sizes and hit rectangles.
	/// Drawing both places one image exactly over the other, and if both button methods are called
	/// only the first one answers a given press.
	/// </summary>
	public static void draw_buttonExtras(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonExtras_x + offsetX, MainMenuPsd.buttonExtras_y + offsetY, MainMenuPsd.buttonExtras_width, MainMenuPsd.buttonExtras_height), MainMenuPsd.buttonExtras);
		GUI.color = color;
	}

	public static bool button_buttonExtras(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonExtras(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonExtras_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonOptions(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonOptions_x + offsetX, MainMenuPsd.buttonOptions_y + offsetY, MainMenuPsd.buttonOptions_width, MainMenuPsd.buttonOptions_height), MainMenuPsd.buttonOptions);
		GUI.color = color;
	}

	/// <summary>
	/// Shares its rectangle (1519, 783, 284, 141) with console_buttonOptions, so the same
	/// call-order rule decides which of the two reports a press.
	/// </summary>
	public static bool button_buttonOptions(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonOptions(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonOptions_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// clearAll sits at (149, 741) in the left column, directly above buttonNotifications at (149,
	/// 885). Since 741 + 141 = 882, the two leave a 3 pixel gap and do not overlap.
	/// </summary>
	public static void draw_clearAll(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.clearAll_x + offsetX, MainMenuPsd.clearAll_y + offsetY, MainMenuPsd.clearAll_width, MainMenuPsd.clearAll_height), MainMenuPsd.clearAll);
		GUI.color = color;
	}

	public static bool button_clearAll(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_clearAll(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.clearAll_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// The scroller box (49, 72, 488, 706) lies wholly inside bg (0, 0, 584, 946): its right edge
	/// is at 537 and its bottom at 778.
	/// </summary>
	public static void draw_Scroller_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.Scroller_area_x + offsetX, MainMenuPsd.Scroller_area_y + offsetY, MainMenuPsd.Scroller_area_width, MainMenuPsd.Scroller_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Region-only hit test over the whole scroller box. The notification row's rectangle lies
	/// inside it, so a press on the row goes to whichever of button_Notif and button_Scroller_area
	/// is called first.
	/// </summary>
	public static bool button_Scroller_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl != EventType.Repaint && typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.Scroller_area_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Builds one notification row from its play box, name box and bar image, all with the same
	/// offset and tint, so changing offsetY moves the row as one unit. The bar is drawn last and
	/// paints over the two boxes wherever it is opaque.
	/// </summary>
	public static void draw_Notif(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		MainMenuPsd.draw_Notif_play_area(offsetX, offsetY, alpha, r, g, b);
		MainMenuPsd.draw_Notif_name_area(offsetX, offsetY, alpha, r, g, b);
		MainMenuPsd.draw_Notif_bar(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Draws the whole row on Repaint and hit-tests Notif_rect, which equals the bar's rectangle
	/// (66, 104, 448, 101). A press anywhere on the row counts, including over its two boxes.
	/// </summary>
	public static bool button_Notif(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_Notif(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.Notif_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// The play box spans x 387 to 497 and the name box x 86 to 384. Both lie inside the bar's 66
	/// to 514, with a 3 pixel gap between them.
	/// </summary>
	public static void draw_Notif_play_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.Notif_play_area_x + offsetX, MainMenuPsd.Notif_play_area_y + offsetY, MainMenuPsd.Notif_play_area_width, MainMenuPsd.Notif_play_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// The name box is taller than the play box (83 against 65) and starts higher (y 115 against
	/// 126), but both end inside the bar's bottom edge at 205.
	/// </summary>
	public static void draw_Notif_name_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(MainMenuPsd.Notif_name_area_x + offsetX, MainMenuPsd.Notif_name_area_y + offsetY, MainMenuPsd.Notif_name_area_width, MainMenuPsd.Notif_name_area_height), "");
		GUI.color = color;
	}

	public static void draw_Notif_bar(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.Notif_bar_x + offsetX, MainMenuPsd.Notif_bar_y + offsetY, MainMenuPsd.Notif_bar_width, MainMenuPsd.Notif_bar_height), MainMenuPsd.Notif_bar);
		GUI.color = color;
	}

	/// <summary>
	/// bg covers only the left panel, 584 by 946 from the origin, not the full 1920 by 1080 layout.
	/// </summary>
	public static void draw_bg(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.bg_x + offsetX, MainMenuPsd.bg_y + offsetY, MainMenuPsd.bg_width, MainMenuPsd.bg_height), MainMenuPsd.bg);
		GUI.color = color;
	}

	public static void draw_buttonNotifications(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonNotifications_x + offsetX, MainMenuPsd.buttonNotifications_y + offsetY, MainMenuPsd.buttonNotifications_width, MainMenuPsd.buttonNotifications_height), MainMenuPsd.buttonNotifications);
		GUI.color = color;
	}

	/// <summary>
	/// The hit rectangle (149, 885, 284, 141) reaches y 1026, close to the bottom of the 1080
	/// layout.
	/// </summary>
	public static bool button_buttonNotifications(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonNotifications(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonNotifications_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	public static void draw_buttonExit(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.buttonExit_x + offsetX, MainMenuPsd.buttonExit_y + offsetY, MainMenuPsd.buttonExit_width, MainMenuPsd.buttonExit_height), MainMenuPsd.buttonExit);
		GUI.color = color;
	}

	/// <summary>
	/// Exit sits in the right column at y 879 to 1020 and overlaps Options (783 to 924) by 45
	/// pixels, so call order also settles presses in that band.
	/// </summary>
	public static bool button_buttonExit(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_buttonExit(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.buttonExit_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Both SEASON9 images share one rectangle (126, 420, 559, 154), so they draw in exactly the
	/// same place.
	/// </summary>
	public static void draw_SEASON9grey(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.SEASON9grey_x + offsetX, MainMenuPsd.SEASON9grey_y + offsetY, MainMenuPsd.SEASON9grey_width, MainMenuPsd.SEASON9grey_height), MainMenuPsd.SEASON9grey);
		GUI.color = color;
	}

	public static bool button_SEASON9grey(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_SEASON9grey(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.SEASON9grey_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// draw_document draws this after the grey version. With alpha 1 the colour image covers the
	/// grey one wherever it is opaque, and a lower alpha lets the grey show through.
	/// </summary>
	public static void draw_SEASON9color(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.SEASON9color_x + offsetX, MainMenuPsd.SEASON9color_y + offsetY, MainMenuPsd.SEASON9color_width, MainMenuPsd.SEASON9color_height), MainMenuPsd.SEASON9color);
		GUI.color = color;
	}

	/// <summary>
	/// The grey and colour buttons test the same rectangle, so if both are called a press goes only
	/// to the first.
	/// </summary>
	public static bool button_SEASON9color(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			MainMenuPsd.draw_SEASON9color(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			Rect rect = MainMenuPsd.SEASON9color_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// A 62 by 66 image at the lower left, y 953 to 1019, just above the rev box, which starts at y
	/// 1023.
	/// </summary>
	public static void draw_pine(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.pine_x + offsetX, MainMenuPsd.pine_y + offsetY, MainMenuPsd.pine_width, MainMenuPsd.pine_height), MainMenuPsd.pine);
		GUI.color = color;
	}

	/// <summary>
	/// A 648 by 376 image at (64, 52) that overlaps the top of the left panel, including the
	/// scroller box, which starts at y 72.
	/// </summary>
	public static void draw_seum(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.seum_x + offsetX, MainMenuPsd.seum_y + offsetY, MainMenuPsd.seum_width, MainMenuPsd.seum_height), MainMenuPsd.seum);
		GUI.color = color;
	}

	/// <summary>
	/// Covers the full 1920 by 1080 layout from the origin, like draw_background.
	/// </summary>
	public static void draw_marty(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.marty_x + offsetX, MainMenuPsd.marty_y + offsetY, MainMenuPsd.marty_width, MainMenuPsd.marty_height), MainMenuPsd.marty);
		GUI.color = color;
	}

	public static void draw_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(MainMenuPsd.background_x + offsetX, MainMenuPsd.background_y + offsetY, MainMenuPsd.background_width, MainMenuPsd.background_height), MainMenuPsd.background);
		GUI.color = color;
	}

	/// <summary>
	/// Draws every element once at its authored position with no offset and no tint, in the order
	/// listed, and handles no input. Each IMGUI draw paints over the ones before it, so marty and
	/// background, the last two and both full-screen, lie over every earlier element wherever their
	/// pixels are opaque. Textures must already be loaded by init.
	/// </summary>
	public static void draw_document()
	{
		MainMenuPsd.draw_console_buttonExtras(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_console_buttonOptions(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_demo(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_dev(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_rev_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_royaleEstimatedGameTime_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_royaleQueueTime_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_playerName_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_playerNameBackground(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_steamName_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_steamNameBackground(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonChangePlayer(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonCoop(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonRoyale(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonWorkshop(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonGameModes(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonPlay(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_dlc(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonExtras(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonOptions(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_clearAll(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_Scroller_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_Notif_play_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_Notif_name_area(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_Notif_bar(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_bg(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonNotifications(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_buttonExit(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_SEASON9grey(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_SEASON9color(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_pine(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_seum(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_marty(0f, 0f, 1f, 1f, 1f, 1f);
		MainMenuPsd.draw_background(0f, 0f, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// Texture fields stay null until init runs. The float and Rect fields are set by static
	/// initializers and need no setup.
	/// </summary>
	public static Texture console_buttonExtras;

	public static Texture console_buttonOptions;

	/// <summary>
	/// The console_ floats describe the box around both console buttons. Its height, 232, reaches y
	/// 692 + 232 = 924, the bottom of console_buttonOptions (783 + 141).
	/// </summary>
	public static float console_x = 1519f;

	public static float console_y = 692f;

	public static float console_width = 284f;

	public static float console_height = 232f;

	public static string console_value = "";

	/// <summary>
	/// Each _rect field repeats the four floats before it as a Rect. The draw methods read the
	/// floats and the button methods read the Rect, so an edit must touch both.
	/// </summary>
	public static Rect console_rect = new Rect(1519f, 692f, 284f, 232f);

	public static float console_buttonExtras_x = 1519f;

	public static float console_buttonExtras_y = 692f;

	public static float console_buttonExtras_width = 284f;

	public static float console_buttonExtras_height = 141f;

	public static string console_buttonExtras_value = "";

	public static Rect console_buttonExtras_rect = new Rect(1519f, 692f, 284f, 141f);

	public static float console_buttonOptions_x = 1519f;

	public static float console_buttonOptions_y = 783f;

	public static float console_buttonOptions_width = 284f;

	public static float console_buttonOptions_height = 141f;

	public static string console_buttonOptions_value = "";

	public static Rect console_buttonOptions_rect = new Rect(1519f, 783f, 284f, 141f);

	public static Texture demo;

	public static float demo_x = 883f;

	public static float demo_y = 1028f;

	public static float demo_width = 153f;

	public static float demo_height = 24f;

	public static string demo_value = "";

	public static Rect demo_rect = new Rect(883f, 1028f, 153f, 24f);

	public static Texture dev;

	public static float dev_x = 545f;

	public static float dev_y = 74f;

	public static float dev_width = 835f;

	public static float dev_height = 166f;

	public static string dev_value = "";

	public static Rect dev_rect = new Rect(545f, 74f, 835f, 166f);

	/// <summary>
	/// Five _area entries share the 369 by 39 size: rev, the two royale boxes and the two name
	/// boxes.
	/// </summary>
	public static float rev_area_x = 25f;

	public static float rev_area_y = 1023f;

	public static float rev_area_width = 369f;

	public static float rev_area_height = 39f;

	public static string rev_area_value = "";

	public static Rect rev_area_rect = new Rect(25f, 1023f, 369f, 39f);

	public static float royaleEstimatedGameTime_area_x = 1150f;

	public static float royaleEstimatedGameTime_area_y = 567f;

	public static float royaleEstimatedGameTime_area_width = 369f;

	public static float royaleEstimatedGameTime_area_height = 39f;

	public static string royaleEstimatedGameTime_area_value = "";

	public static Rect royaleEstimatedGameTime_area_rect = new Rect(1150f, 567f, 369f, 39f);

	public static float royaleQueueTime_area_x = 1150f;

	public static float royaleQueueTime_area_y = 513f;

	public static float royaleQueueTime_area_width = 369f;

	public static float royaleQueueTime_area_height = 39f;

	public static string royaleQueueTime_area_value = "";

	public static Rect royaleQueueTime_area_rect = new Rect(1150f, 513f, 369f, 39f);

	public static float playerName_area_x = 774f;

	public static float playerName_area_y = 879f;

	public static float playerName_area_width = 369f;

	public static float playerName_area_height = 39f;

	public static string playerName_area_value = "";

	public static Rect playerName_area_rect = new Rect(774f, 879f, 369f, 39f);

	public static Texture playerNameBackground;

	public static float playerNameBackground_x = 751f;

	public static float playerNameBackground_y = 822f;

	public static float playerNameBackground_width = 411f;

	public static float playerNameBackground_height = 170f;

	public static string playerNameBackground_value = "";

	public static Rect playerNameBackground_rect = new Rect(751f, 822f, 411f, 170f);

	public static float steamName_area_x = 774f;

	public static float steamName_area_y = 939f;

	public static float steamName_area_width = 369f;

	public static float steamName_area_height = 39f;

	public static string steamName_area_value = "";

	public static Rect steamName_area_rect = new Rect(774f, 939f, 369f, 39f);

	public static Texture steamNameBackground;

	public static float steamNameBackground_x = 751f;

	public static float steamNameBackground_y = 882f;

	public static float steamNameBackground_width = 411f;

	public static float steamNameBackground_height = 170f;

	public static string steamNameBackground_value = "";

	public static Rect steamNameBackground_rect = new Rect(751f, 882f, 411f, 170f);

	public static Texture buttonChangePlayer;

	public static float buttonChangePlayer_x = 817f;

	public static float buttonChangePlayer_y = 879f;

	public static float buttonChangePlayer_width = 284f;

	public static float buttonChangePlayer_height = 141f;

	public static string buttonChangePlayer_value = "";

	public static Rect buttonChangePlayer_rect = new Rect(817f, 879f, 284f, 141f);

	public static Texture buttonCoop;

	public static float buttonCoop_x = 1517f;

	public static float buttonCoop_y = 491f;

	public static float buttonCoop_width = 284f;

	public static float buttonCoop_height = 141f;

	public static string buttonCoop_value = "";

	public static Rect buttonCoop_rect = new Rect(1517f, 491f, 284f, 141f);

	public static Texture buttonRoyale;

	public static float buttonRoyale_x = 1517f;

	public static float buttonRoyale_y = 383f;

	public static float buttonRoyale_width = 284f;

	public static float buttonRoyale_height = 141f;

	public static string buttonRoyale_value = "";

	public static Rect buttonRoyale_rect = new Rect(1517f, 383f, 284f, 141f);

	public static Texture buttonWorkshop;

	public static float buttonWorkshop_x = 1517f;

	public static float buttonWorkshop_y = 291f;

	public static float buttonWorkshop_width = 284f;

	public static float buttonWorkshop_height = 141f;

	public static string buttonWorkshop_value = "";

	public static Rect buttonWorkshop_rect = new Rect(1517f, 291f, 284f, 141f);

	public static Texture buttonGameModes;

	public static float buttonGameModes_x = 1519f;

	public static float buttonGameModes_y = 200f;

	public static float buttonGameModes_width = 284f;

	public static float buttonGameModes_height = 141f;

	public static string buttonGameModes_value = "";

	public static Rect buttonGameModes_rect = new Rect(1519f, 200f, 284f, 141f);

	/// <summary>
	/// The right-column buttons step down mostly 90 to 108 pixels at a time, less than their 141
	/// height, so neighbouring hit rectangles overlap. The exception is a 201 pixel step from Coop
	/// at 491 to Extras at 692.
	/// </summary>
	public static Texture buttonPlay;

	public static float buttonPlay_x = 1519f;

	public static float buttonPlay_y = 110f;

	public static float buttonPlay_width = 284f;

	public static float buttonPlay_height = 141f;

	public static string buttonPlay_value = "";

	public static Rect buttonPlay_rect = new Rect(1519f, 110f, 284f, 141f);

	public static Texture dlc;

	public static float dlc_x = 166f;

	public static float dlc_y = 432f;

	public static float dlc_width = 484f;

	public static float dlc_height = 292f;

	public static string dlc_value = "";

	public static Rect dlc_rect = new Rect(166f, 432f, 484f, 292f);

	public static Texture buttonExtras;

	public static float buttonExtras_x = 1519f;

	public static float buttonExtras_y = 692f;

	public static float buttonExtras_width = 284f;

	public static float buttonExtras_height = 141f;

	public static string buttonExtras_value = "";

	public static Rect buttonExtras_rect = new Rect(1519f, 692f, 284f, 141f);

	public static Texture buttonOptions;

	public static float buttonOptions_x = 1519f;

	public static float buttonOptions_y = 783f;

	public static float buttonOptions_width = 284f;

	public static float buttonOptions_height = 141f;

	public static string buttonOptions_value = "";

	public static Rect buttonOptions_rect = new Rect(1519f, 783f, 284f, 141f);

	public static Texture clearAll;

	public static float clearAll_x = 149f;

	public static float clearAll_y = 741f;

	public static float clearAll_width = 284f;

	public static float clearAll_height = 141f;

	public static string clearAll_value = "";

	public static Rect clearAll_rect = new Rect(149f, 741f, 284f, 141f);

	public static float Scroller_area_x = 49f;

	public static float Scroller_area_y = 72f;

	public static float Scroller_area_width = 488f;

	public static float Scroller_area_height = 706f;

	public static string Scroller_area_value = "";

	public static Rect Scroller_area_rect = new Rect(49f, 72f, 488f, 706f);

	/// <summary>
	/// These values describe the row at its authored position. draw_Notif and button_Notif move it
	/// only through their offsets and never change these fields.
	/// </summary>
	public static float Notif_x = 66f;

	public static float Notif_y = 104f;

	public static float Notif_width = 448f;

	public static float Notif_height = 101f;

	public static string Notif_value = "";

	public static Rect Notif_rect = new Rect(66f, 104f, 448f, 101f);

	public static float Notif_play_area_x = 387f;

	public static float Notif_play_area_y = 126f;

	public static float Notif_play_area_width = 110f;

	public static float Notif_play_area_height = 65f;

	public static string Notif_play_area_value = "";

	public static Rect Notif_play_area_rect = new Rect(387f, 126f, 110f, 65f);

	public static float Notif_name_area_x = 86f;

	public static float Notif_name_area_y = 115f;

	public static float Notif_name_area_width = 298f;

	public static float Notif_name_area_height = 83f;

	public static string Notif_name_area_value = "";

	public static Rect Notif_name_area_rect = new Rect(86f, 115f, 298f, 83f);

	public static Texture Notif_bar;

	public static float Notif_bar_x = 66f;

	public static float Notif_bar_y = 104f;

	public static float Notif_bar_width = 448f;

	public static float Notif_bar_height = 101f;

	public static string Notif_bar_value = "";

	public static Rect Notif_bar_rect = new Rect(66f, 104f, 448f, 101f);

	public static Texture bg;

	public static float bg_x = 0f;

	public static float bg_y = 0f;

	public static float bg_width = 584f;

	public static float bg_height = 946f;

	public static string bg_value = "";

	public static Rect bg_rect = new Rect(0f, 0f, 584f, 946f);

	public static Texture buttonNotifications;

	public static float buttonNotifications_x = 149f;

	public static float buttonNotifications_y = 885f;

	public static float buttonNotifications_width = 284f;

	public static float buttonNotifications_height = 141f;

	public static string buttonNotifications_value = "";

	public static Rect buttonNotifications_rect = new Rect(149f, 885f, 284f, 141f);

	public static Texture buttonExit;

	public static float buttonExit_x = 1519f;

	public static float buttonExit_y = 879f;

	public static float buttonExit_width = 284f;

	public static float buttonExit_height = 141f;

	public static string buttonExit_value = "";

	public static Rect buttonExit_rect = new Rect(1519f, 879f, 284f, 141f);

	public static Texture SEASON9grey;

	public static float SEASON9grey_x = 126f;

	public static float SEASON9grey_y = 420f;

	public static float SEASON9grey_width = 559f;

	public static float SEASON9grey_height = 154f;

	public static string SEASON9grey_value = "";

	public static Rect SEASON9grey_rect = new Rect(126f, 420f, 559f, 154f);

	public static Texture SEASON9color;

	public static float SEASON9color_x = 126f;

	public static float SEASON9color_y = 420f;

	public static float SEASON9color_width = 559f;

	public static float SEASON9color_height = 154f;

	public static string SEASON9color_value = "";

	public static Rect SEASON9color_rect = new Rect(126f, 420f, 559f, 154f);

	public static Texture pine;

	public static float pine_x = 22f;

	public static float pine_y = 953f;

	public static float pine_width = 62f;

	public static float pine_height = 66f;

	public static string pine_value = "";

	public static Rect pine_rect = new Rect(22f, 953f, 62f, 66f);

	public static Texture seum;

	public static float seum_x = 64f;

	public static float seum_y = 52f;

	public static float seum_width = 648f;

	public static float seum_height = 376f;

	public static string seum_value = "";

	public static Rect seum_rect = new Rect(64f, 52f, 648f, 376f);

	public static Texture marty;

	public static float marty_x = 0f;

	public static float marty_y = 0f;

	/// <summary>
	/// 1920 by 1080 is the largest rectangle here and the frame that all other coordinates sit in.
	/// </summary>
	public static float marty_width = 1920f;

	public static float marty_height = 1080f;

	public static string marty_value = "";

	public static Rect marty_rect = new Rect(0f, 0f, 1920f, 1080f);

	public static Texture background;

	public static float background_x = 0f;

	public static float background_y = 0f;

	public static float background_width = 1920f;

	public static float background_height = 1080f;

	public static string background_value = "";

	public static Rect background_rect = new Rect(0f, 0f, 1920f, 1080f);

	/// <summary>
	/// Guards init. It is private and this class never resets it, so init loads the textures at
	/// most once.
	/// </summary>
	private static bool inited = false;
}
