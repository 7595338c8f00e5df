/*
 * Builds one layered menu screen from textures in the Resources folder using Unity's
 * immediate-mode GUI, and turns some of its pieces into clickable areas. init fills the static
 * Texture fields once. Each draw_ method then tints and paints one piece at its fixed layout
 * coordinates plus a caller offset. Each button_ method paints its piece during Repaint and,
 * during MouseDown, reports a left click inside that piece's offset rectangle. draw_Window and
 * draw_document call the single-piece painters in a fixed order, so later pieces paint over
 * earlier ones. All methods touch GUI state and belong inside OnGUI, after init has run.
 */
using UnityEngine;

/// <summary>
/// A helper class that makes loading content from your Resources folder easier.
/// </summary>
public class ExtendedPlayPsd
{
	/// <summary>
	/// Process-wide load guard shared by every caller. Nothing in this class resets it, so the
	/// texture fields are filled at most once and later init calls keep the first set of loaded
	/// textures.
	/// </summary>
	static bool inited = false;

	/// <summary>
	/// Initializes this instance and loads the content from the Resources folder.
	/// </summary>
	public static void init()
	{
		// Repeated calls, for example from several OnGUI handlers or scenes, return here without
		// touching Resources again.
		if( inited == true )
		{
			return;
		}
		// The flag is set before any load, so if a load below throws, a later init call still
		// returns early rather than retrying.
		inited = true;
		
		// Paths are relative to a Resources folder and carry no file extension. Resources.Load
		// returns null when no asset of type Texture exists at the path, and the field then stays
		// null with no error raised here.
		Window_controller_keyBackPS = Resources.Load<Texture>("ExtendedPlayPsd/Window_controller_keyBackPS");
		Window_controller_keyBackXbox = Resources.Load<Texture>("ExtendedPlayPsd/Window_controller_keyBackXbox");
		Window_back = Resources.Load<Texture>("ExtendedPlayPsd/Window_back");
		Window_dlc2getnow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2getnow");
		Window_dlc1getnow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2getnow");
		Window_mainwindowmask = Resources.Load<Texture>("ExtendedPlayPsd/Window_mainwindowmask");
		Window_getnowshadow2 = Resources.Load<Texture>("ExtendedPlayPsd/Window_getnowshadow2");
		Window_getnowshadow1 = Resources.Load<Texture>("ExtendedPlayPsd/Window_getnowshadow2");
		Window_dlc3bw = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc3bw");
		Window_dlc3cglow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc3cglow");
		Window_dlc3c = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc3c");
		Window_dlc2 = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2");
		Window_dlc1bw = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc1bw");
		Window_dlc1cglow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc1cglow");
		Window_dlc1c = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc1c");
		Window_dlc1 = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2");
		Window_epbw = Resources.Load<Texture>("ExtendedPlayPsd/Window_epbw");
		Window_epcglow = Resources.Load<Texture>("ExtendedPlayPsd/Window_epcglow");
		Window_epc = Resources.Load<Texture>("ExtendedPlayPsd/Window_epc");
		Window_episodeswindow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2");
		Window_Starter = Resources.Load<Texture>("ExtendedPlayPsd/Window_Starter");
		Window_spbw = Resources.Load<Texture>("ExtendedPlayPsd/Window_spbw");
		Window_spcglow = Resources.Load<Texture>("ExtendedPlayPsd/Window_spcglow");
		Window_spc = Resources.Load<Texture>("ExtendedPlayPsd/Window_spc");
		Window_regularwindow = Resources.Load<Texture>("ExtendedPlayPsd/Window_dlc2");
		Window_mainwindow = Resources.Load<Texture>("ExtendedPlayPsd/Window_mainwindow");
	}

	/// <summary>
	/// Filled only by init. Until init runs, each of these static references holds its default
	/// null, so any draw_ call made before init paints with a null texture.
	/// </summary>
	public static Texture Window_controller_keyBackPS;
	public static Texture Window_controller_keyBackXbox;
	public static Texture Window_back;
	public static Texture Window_dlc2getnow;
	public static Texture Window_dlc1getnow;
	public static Texture Window_mainwindowmask;
	public static Texture Window_getnowshadow2;
	public static Texture Window_getnowshadow1;
	public static Texture Window_dlc3bw;
	public static Texture Window_dlc3cglow;
	public static Texture Window_dlc3c;
	public static Texture Window_dlc2;
	public static Texture Window_dlc1bw;
	public static Texture Window_dlc1cglow;
	public static Texture Window_dlc1c;
	public static Texture Window_dlc1;
	public static Texture Window_epbw;
	public static Texture Window_epcglow;
	public static Texture Window_epc;
	public static Texture Window_episodeswindow;
	public static Texture Window_Starter;
	public static Texture Window_spbw;
	public static Texture Window_spcglow;
	public static Texture Window_spc;
	public static Texture Window_regularwindow;
	public static Texture Window_mainwindow;

	/// <summary>
	/// Each piece has the same six-field group: separate x, y, width and height floats, a string,
	/// and a Rect built from the same four numbers. GUI space puts the origin at the top-left and
	/// grows y downward, so this group spans x 66 to 1806 and y 63 to 1032.
	/// </summary>
	public static float Window_x = 66;
	public static float Window_y = 63;
	public static float Window_width = 1740;
	public static float Window_height = 969;
	public static string Window_value = "";
	/// <summary>
	/// The draw_ methods position with the four float fields, while the button_ methods hit-test
	/// against this Rect. Both are public and writable, so moving a piece at runtime means updating
	/// both, or the clickable area no longer lies under the image.
	/// </summary>
	public static Rect Window_rect = new Rect(66, 63, 1740, 969);

	/// <summary>
	/// Layout group for the controller strip. Its bottom edge is 965 + 67 = 1032, the same as the
	/// Window group's bottom edge of 63 + 969.
	/// </summary>
	public static float Window_controller_x = 66;
	public static float Window_controller_y = 965;
	public static float Window_controller_width = 375;
	public static float Window_controller_height = 67;
	public static string Window_controller_value = "";
	public static Rect Window_controller_rect = new Rect(66, 965, 375, 67);

	/// <summary>
	/// Child coordinates are absolute in GUI space, not relative to Window_controller_x and
	/// Window_controller_y. draw_Window_controller moves its children only through the offset
	/// parameters it passes on.
	/// </summary>
	public static float Window_controller_keyBackPS_x = 3;
	public static float Window_controller_keyBackPS_y = 902;
	public static float Window_controller_keyBackPS_width = 66;
	public static float Window_controller_keyBackPS_height = 66;
	public static string Window_controller_keyBackPS_value = "";
	public static Rect Window_controller_keyBackPS_rect = new Rect(3, 902, 66, 66);

	/// <summary>
	/// The Xbox key image sits at (0, 903) and the PS key image at (3, 902), both 66 by 66, so the
	/// two overlap almost fully. Because draw_Window_controller paints the Xbox image second, it
	/// ends up on top.
	/// </summary>
	public static float Window_controller_keyBackXbox_x = 0;
	public static float Window_controller_keyBackXbox_y = 903;
	public static float Window_controller_keyBackXbox_width = 66;
	public static float Window_controller_keyBackXbox_height = 66;
	public static string Window_controller_keyBackXbox_value = "";
	public static Rect Window_controller_keyBackXbox_rect = new Rect(0, 903, 66, 66);

	/// <summary>
	/// This text area has no texture. Its draw method paints a skin box of this size, x 84 to 375
	/// and y 905 to 963.
	/// </summary>
	public static float Window_controller_textBack_area_x = 84;
	public static float Window_controller_textBack_area_y = 905;
	public static float Window_controller_textBack_area_width = 291;
	public static float Window_controller_textBack_area_height = 58;
	public static string Window_controller_textBack_area_value = "";
	public static Rect Window_controller_textBack_area_rect = new Rect(84, 905, 291, 58);

	/// <summary>
	/// Back image, spanning x 822 to 1106 and y 833 to 974. draw_Window paints it first, so every
	/// later piece that overlaps it paints over it.
	/// </summary>
	public static float Window_back_x = 822;
	public static float Window_back_y = 833;
	public static float Window_back_width = 284;
	public static float Window_back_height = 141;
	public static string Window_back_value = "";
	public static Rect Window_back_rect = new Rect(822, 833, 284, 141);

	/// <summary>
	/// Strip spanning x 1367 to 1708 and y 713 to 769. It shares its x and width with
	/// Window_dlc2Text1_area, 530 pixels lower.
	/// </summary>
	public static float Window_dlc2getnow_x = 1367;
	public static float Window_dlc2getnow_y = 713;
	public static float Window_dlc2getnow_width = 341;
	public static float Window_dlc2getnow_height = 56;
	public static string Window_dlc2getnow_value = "";
	public static Rect Window_dlc2getnow_rect = new Rect(1367, 713, 341, 56);

	/// <summary>
	/// Same size as the dlc2 strip and at the same y, but shifted 380 pixels left, to x 987 through
	/// 1328.
	/// </summary>
	public static float Window_dlc1getnow_x = 987;
	public static float Window_dlc1getnow_y = 713;
	public static float Window_dlc1getnow_width = 341;
	public static float Window_dlc1getnow_height = 56;
	public static string Window_dlc1getnow_value = "";
	public static Rect Window_dlc1getnow_rect = new Rect(987, 713, 341, 56);

	/// <summary>
	/// The four text areas form one row at y 183, each 341 by 56, starting at x 224, 604, 987 and
	/// 1367. Each is painted as an empty GUI.Box rather than a texture.
	/// </summary>
	public static float Window_dlc2Text1_area_x = 1367;
	public static float Window_dlc2Text1_area_y = 183;
	public static float Window_dlc2Text1_area_width = 341;
	public static float Window_dlc2Text1_area_height = 56;
	public static string Window_dlc2Text1_area_value = "";
	public static Rect Window_dlc2Text1_area_rect = new Rect(1367, 183, 341, 56);

	public static float Window_dlc1Text_area_x = 987;
	public static float Window_dlc1Text_area_y = 183;
	public static float Window_dlc1Text_area_width = 341;
	public static float Window_dlc1Text_area_height = 56;
	public static string Window_dlc1Text_area_value = "";
	public static Rect Window_dlc1Text_area_rect = new Rect(987, 183, 341, 56);

	public static float Window_epText_area_x = 604;
	public static float Window_epText_area_y = 183;
	public static float Window_epText_area_width = 341;
	public static float Window_epText_area_height = 56;
	public static string Window_epText_area_value = "";
	public static Rect Window_epText_area_rect = new Rect(604, 183, 341, 56);

	public static float Window_regularText_area_x = 224;
	public static float Window_regularText_area_y = 183;
	public static float Window_regularText_area_width = 341;
	public static float Window_regularText_area_height = 56;
	public static string Window_regularText_area_value = "";
	public static Rect Window_regularText_area_rect = new Rect(224, 183, 341, 56);

	/// <summary>
	/// Mask spanning x 180 to 1750 and y 111 to 856, which covers every column rectangle below. It
	/// is painted early in draw_Window, so the columns paint over it.
	/// </summary>
	public static float Window_mainwindowmask_x = 180;
	public static float Window_mainwindowmask_y = 111;
	public static float Window_mainwindowmask_width = 1570;
	public static float Window_mainwindowmask_height = 745;
	public static string Window_mainwindowmask_value = "";
	public static Rect Window_mainwindowmask_rect = new Rect(180, 111, 1570, 745);

	/// <summary>
	/// This shadow spans x 1471 to 1614 and y 705 to 773, inside the horizontal span of the
	/// dlc2getnow strip and 8 pixels taller above and below it.
	/// </summary>
	public static float Window_getnowshadow2_x = 1471;
	public static float Window_getnowshadow2_y = 705;
	public static float Window_getnowshadow2_width = 143;
	public static float Window_getnowshadow2_height = 68;
	public static string Window_getnowshadow2_value = "";
	public static Rect Window_getnowshadow2_rect = new Rect(1471, 705, 143, 68);

	/// <summary>
	/// Same size and y as getnowshadow2, 377 pixels further left, at x 1094 through 1237.
	/// </summary>
	public static float Window_getnowshadow1_x = 1094;
	public static float Window_getnowshadow1_y = 705;
	public static float Window_getnowshadow1_width = 143;
	public static float Window_getnowshadow1_height = 68;
	public static string Window_getnowshadow1_value = "";
	public static Rect Window_getnowshadow1_rect = new Rect(1094, 705, 143, 68);

	/// <summary>
	/// The three dlc3 pieces share the rectangle (1361, 221, 355, 572). They stack exactly, so the
	/// order of their draw calls decides which one shows on top.
	/// </summary>
	public static float Window_dlc3bw_x = 1361;
	public static float Window_dlc3bw_y = 221;
	public static float Window_dlc3bw_width = 355;
	public static float Window_dlc3bw_height = 572;
	public static string Window_dlc3bw_value = "";
	public static Rect Window_dlc3bw_rect = new Rect(1361, 221, 355, 572);

	public static float Window_dlc3cglow_x = 1361;
	public static float Window_dlc3cglow_y = 221;
	public static float Window_dlc3cglow_width = 355;
	public static float Window_dlc3cglow_height = 572;
	public static string Window_dlc3cglow_value = "";
	public static Rect Window_dlc3cglow_rect = new Rect(1361, 221, 355, 572);

	public static float Window_dlc3c_x = 1361;
	public static float Window_dlc3c_y = 221;
	public static float Window_dlc3c_width = 355;
	public static float Window_dlc3c_height = 572;
	public static string Window_dlc3c_value = "";
	public static Rect Window_dlc3c_rect = new Rect(1361, 221, 355, 572);

	/// <summary>
	/// The dlc2 frame starts higher, at y 149, but ends where the dlc3 pieces end: 149 + 644 = 793
	/// = 221 + 572.
	/// </summary>
	public static float Window_dlc2_x = 1361;
	public static float Window_dlc2_y = 149;
	public static float Window_dlc2_width = 356;
	public static float Window_dlc2_height = 644;
	public static string Window_dlc2_value = "";
	public static Rect Window_dlc2_rect = new Rect(1361, 149, 356, 644);

	/// <summary>
	/// The dlc1 pieces share the rectangle (980, 221, 356, 572), one pixel wider than the dlc3
	/// group.
	/// </summary>
	public static float Window_dlc1bw_x = 980;
	public static float Window_dlc1bw_y = 221;
	public static float Window_dlc1bw_width = 356;
	public static float Window_dlc1bw_height = 572;
	public static string Window_dlc1bw_value = "";
	public static Rect Window_dlc1bw_rect = new Rect(980, 221, 356, 572);

	public static float Window_dlc1cglow_x = 980;
	public static float Window_dlc1cglow_y = 221;
	public static float Window_dlc1cglow_width = 356;
	public static float Window_dlc1cglow_height = 572;
	public static string Window_dlc1cglow_value = "";
	public static Rect Window_dlc1cglow_rect = new Rect(980, 221, 356, 572);

	public static float Window_dlc1c_x = 980;
	public static float Window_dlc1c_y = 221;
	public static float Window_dlc1c_width = 356;
	public static float Window_dlc1c_height = 572;
	public static string Window_dlc1c_value = "";
	public static Rect Window_dlc1c_rect = new Rect(980, 221, 356, 572);

	/// <summary>
	/// Frame for the dlc1 column, 356 by 644, ending at y 793 like its inner pieces.
	/// </summary>
	public static float Window_dlc1_x = 980;
	public static float Window_dlc1_y = 149;
	public static float Window_dlc1_width = 356;
	public static float Window_dlc1_height = 644;
	public static string Window_dlc1_value = "";
	public static Rect Window_dlc1_rect = new Rect(980, 149, 356, 644);

	/// <summary>
	/// The ep pieces start lower, at y 240, and are 553 tall, so they still end at 240 + 553 = 793.
	/// </summary>
	public static float Window_epbw_x = 598;
	public static float Window_epbw_y = 240;
	public static float Window_epbw_width = 356;
	public static float Window_epbw_height = 553;
	public static string Window_epbw_value = "";
	public static Rect Window_epbw_rect = new Rect(598, 240, 356, 553);

	public static float Window_epcglow_x = 598;
	public static float Window_epcglow_y = 240;
	public static float Window_epcglow_width = 356;
	public static float Window_epcglow_height = 553;
	public static string Window_epcglow_value = "";
	public static Rect Window_epcglow_rect = new Rect(598, 240, 356, 553);

	public static float Window_epc_x = 598;
	public static float Window_epc_y = 240;
	public static float Window_epc_width = 356;
	public static float Window_epc_height = 553;
	public static string Window_epc_value = "";
	public static Rect Window_epc_rect = new Rect(598, 240, 356, 553);

	/// <summary>
	/// Frame for the ep column, same size as the other column frames, at x 598.
	/// </summary>
	public static float Window_episodeswindow_x = 598;
	public static float Window_episodeswindow_y = 149;
	public static float Window_episodeswindow_width = 356;
	public static float Window_episodeswindow_height = 644;
	public static string Window_episodeswindow_value = "";
	public static Rect Window_episodeswindow_rect = new Rect(598, 149, 356, 644);

	/// <summary>
	/// Starter image spanning x 232 to 551 and y 632 to 817, inside the mask and overlapping the
	/// lower part of the sp column.
	/// </summary>
	public static float Window_Starter_x = 232;
	public static float Window_Starter_y = 632;
	public static float Window_Starter_width = 319;
	public static float Window_Starter_height = 185;
	public static string Window_Starter_value = "";
	public static Rect Window_Starter_rect = new Rect(232, 632, 319, 185);

	/// <summary>
	/// The sp pieces are 350 by 569 and end at y 790, three pixels above the other columns' shared
	/// bottom edge of 793.
	/// </summary>
	public static float Window_spbw_x = 220;
	public static float Window_spbw_y = 221;
	public static float Window_spbw_width = 350;
	public static float Window_spbw_height = 569;
	public static string Window_spbw_value = "";
	public static Rect Window_spbw_rect = new Rect(220, 221, 350, 569);

	public static float Window_spcglow_x = 220;
	public static float Window_spcglow_y = 221;
	public static float Window_spcglow_width = 350;
	public static float Window_spcglow_height = 569;
	public static string Window_spcglow_value = "";
	public static Rect Window_spcglow_rect = new Rect(220, 221, 350, 569);

	public static float Window_spc_x = 220;
	public static float Window_spc_y = 221;
	public static float Window_spc_width = 350;
	public static float Window_spc_height = 569;
	public static string Window_spc_value = "";
	public static Rect Window_spc_rect = new Rect(220, 221, 350, 569);

	/// <summary>
	/// Frame for the leftmost column at x 217. The four column frames start at x 217, 598, 980 and
	/// 1361, spaced 381 or 382 pixels apart.
	/// </summary>
	public static float Window_regularwindow_x = 217;
	public static float Window_regularwindow_y = 149;
	public static float Window_regularwindow_width = 356;
	public static float Window_regularwindow_height = 644;
	public static string Window_regularwindow_value = "";
	public static Rect Window_regularwindow_rect = new Rect(217, 149, 356, 644);

	/// <summary>
	/// Main window image spanning x 124 to 1806 and y 63 to 1031. It ends at the same right edge as
	/// the Window group but starts 58 pixels further right.
	/// </summary>
	public static float Window_mainwindow_x = 124;
	public static float Window_mainwindow_y = 63;
	public static float Window_mainwindow_width = 1682;
	public static float Window_mainwindow_height = 968;
	public static string Window_mainwindow_value = "";
	public static Rect Window_mainwindow_rect = new Rect(124, 63, 1682, 968);

	/// <summary>
	/// Draws the Window texture.
	/// </summary>
	public static void draw_Window(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// Paints the screen pieces in this order. The controller pieces are not painted here. Each
		// call saves and restores GUI.color, so the same tint reaches every piece. The main window
		// image comes last and paints over every piece it overlaps, which is all of them.
		draw_Window_back(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc2getnow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1getnow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc2Text1_area(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1Text_area(offsetX, offsetY, alpha, r, g, b);
		draw_Window_epText_area(offsetX, offsetY, alpha, r, g, b);
		draw_Window_regularText_area(offsetX, offsetY, alpha, r, g, b);
		draw_Window_mainwindowmask(offsetX, offsetY, alpha, r, g, b);
		draw_Window_getnowshadow2(offsetX, offsetY, alpha, r, g, b);
		draw_Window_getnowshadow1(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc3bw(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc3cglow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc3c(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc2(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1bw(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1cglow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1c(offsetX, offsetY, alpha, r, g, b);
		draw_Window_dlc1(offsetX, offsetY, alpha, r, g, b);
		draw_Window_epbw(offsetX, offsetY, alpha, r, g, b);
		draw_Window_epcglow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_epc(offsetX, offsetY, alpha, r, g, b);
		draw_Window_episodeswindow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_Starter(offsetX, offsetY, alpha, r, g, b);
		draw_Window_spbw(offsetX, offsetY, alpha, r, g, b);
		draw_Window_spcglow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_spc(offsetX, offsetY, alpha, r, g, b);
		draw_Window_regularwindow(offsetX, offsetY, alpha, r, g, b);
		draw_Window_mainwindow(offsetX, offsetY, alpha, r, g, b);
	}



	
	/// <summary>
	/// Whole-screen button. It paints all pieces through draw_Window, but hit-tests only against
	/// Window_rect. It returns true only during the MouseDown pass of a left click inside that
	/// rectangle, and false on Repaint and every other event.
	/// </summary>
	public static bool button_Window(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// IMGUI hands out control IDs in call order, so this call has to happen in every event
		// pass, Layout, Repaint and MouseDown alike. Calling a button_ method for only some event
		// types shifts the IDs of every control after it.
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		// GetTypeForControl reports the current event as this control sees it. For example, while
		// another control holds the mouse, some events come back with a different type for this
		// ID.
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		// Painting happens only in the Repaint pass. No other event type draws anything.
		if( eventType == EventType.Repaint )
		{
		 	draw_Window(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			// Rect is a struct, so this copy can be offset without moving the shared static
			// rectangle. With offsetX 10 and offsetY -5, the test area becomes (76, 58, 1740,
			// 969).
			Rect rtTemp = ExtendedPlayPsd.Window_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			// Only button 0 counts, the primary mouse button. The point tested is
			// GameCursor.position, not Event.current.mousePosition. Rect.Contains accepts xMin but
			// not xMax, so a point at x 1806 misses an unoffset Window_rect.
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				// Tells enclosing GUI.BeginChangeCheck or GUI.changed checks that this control
				// reacted to input.
				GUI.changed = true;
				// Marks the event as used, so controls handled later in the same OnGUI pass see
				// EventType.Used and do not also react to this click.
				Event.current.Use();
			}
		}
		// The click is reported only through this return value. Nothing is stored, so the caller
		// must act on it in the same call.
		return value;
	}



	
	/// <summary>
	/// Draws the controller texture.
	/// </summary>
	public static void draw_Window_controller(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// Paints the three controller pieces in this order with the same offset and tint. The Xbox
		// key image covers the PS key image, and the text box comes last.
		draw_Window_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
		draw_Window_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
		draw_Window_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
	}



	
	/// <summary>
	/// Draws the keyBackPS texture.
	/// </summary>
	public static void draw_Window_controller_keyBackPS(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// Saves the caller's tint so it can be put back after this single piece.
		Color TempColor = GUI.color;
		// GUI.color multiplies the colors of anything drawn afterwards. The default 1,1,1,1 leaves
		// the texture as it is, and alpha 0.5 draws it half transparent.
		GUI.color = new Color(r, g, b, alpha);
		// The offset moves only the position and never the size. With offsetX 10, this key draws
		// at x 13 and stays 66 wide. The texture is stretched to fill the rectangle.
		GUI.DrawTexture(new Rect(Window_controller_keyBackPS_x + offsetX,Window_controller_keyBackPS_y + offsetY,Window_controller_keyBackPS_width,Window_controller_keyBackPS_height), Window_controller_keyBackPS);
		// Restores the saved tint, so later GUI calls by the caller are not tinted by this piece.
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the keyBackXbox texture.
	/// </summary>
	public static void draw_Window_controller_keyBackXbox(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// The same save, tint, draw and restore sequence as the PS key, for the Xbox key texture
		// at its own fixed position.
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Window_controller_keyBackXbox_x + offsetX,Window_controller_keyBackXbox_y + offsetY,Window_controller_keyBackXbox_width,Window_controller_keyBackXbox_height), Window_controller_keyBackXbox);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the textBack_area texture.
	/// </summary>
	public static void draw_Window_controller_textBack_area(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws the current skin's box style with empty text, tinted by GUI.color, so a tint or
		// alpha change affects the box background as it does a texture.
		GUI.Box(new Rect(Window_controller_textBack_area_x + offsetX,Window_controller_textBack_area_y + offsetY,Window_controller_textBack_area_width,Window_controller_textBack_area_height), "");
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the back texture.
	/// </summary>
	public static void draw_Window_back(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		// Every single-piece painter follows this save, tint, draw and restore sequence, so draw
		// methods can run in any order without their tints leaking into each other.
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// With the default offset, this lands at (822, 833), 284 by 141 in size.
		GUI.DrawTexture(new Rect(Window_back_x + offsetX,Window_back_y + offsetY,Window_back_width,Window_back_height), Window_back);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the dlc2getnow texture.
	/// </summary>
	public static void draw_Window_dlc2getnow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// With offsetY 20, the strip draws from y 733 to 789. The width stays at 341.
		GUI.DrawTexture(new Rect(Window_dlc2getnow_x + offsetX,Window_dlc2getnow_y + offsetY,Window_dlc2getnow_width,Window_dlc2getnow_height), Window_dlc2getnow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the dlc1getnow texture.
	/// </summary>
	public static void draw_Window_dlc1getnow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Reads the Window_dlc1getnow texture field as init set it, at x 987.
		GUI.DrawTexture(new Rect(Window_dlc1getnow_x + offsetX,Window_dlc1getnow_y + offsetY,Window_dlc1getnow_width,Window_dlc1getnow_height), Window_dlc1getnow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the dlc2Text1_area texture.
	/// </summary>
	public static void draw_Window_dlc2Text1_area(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// An empty skin box over the dlc2 column's heading row, at x 1367 and y 183.
		GUI.Box(new Rect(Window_dlc2Text1_area_x + offsetX,Window_dlc2Text1_area_y + offsetY,Window_dlc2Text1_area_width,Window_dlc2Text1_area_height), "");
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the dlc1Text_area texture.
	/// </summary>
	public static void draw_Window_dlc1Text_area(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// An empty box over the dlc1 column's heading row, at x 987.
		GUI.Box(new Rect(Window_dlc1Text_area_x + offsetX,Window_dlc1Text_area_y + offsetY,Window_dlc1Text_area_width,Window_dlc1Text_area_height), "");
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the epText_area texture.
	/// </summary>
	public static void draw_Window_epText_area(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// An empty box over the ep column's heading row, at x 604.
		GUI.Box(new Rect(Window_epText_area_x + offsetX,Window_epText_area_y + offsetY,Window_epText_area_width,Window_epText_area_height), "");
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the regularText_area texture.
	/// </summary>
	public static void draw_Window_regularText_area(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// An empty box over the leftmost column's heading row, at x 224.
		GUI.Box(new Rect(Window_regularText_area_x + offsetX,Window_regularText_area_y + offsetY,Window_regularText_area_width,Window_regularText_area_height), "");
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the mainwindowmask texture.
	/// </summary>
	public static void draw_Window_mainwindowmask(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The mask is the largest piece after the two window-sized images, at 1570 by 745. It is
		// painted before the shadows and columns.
		GUI.DrawTexture(new Rect(Window_mainwindowmask_x + offsetX,Window_mainwindowmask_y + offsetY,Window_mainwindowmask_width,Window_mainwindowmask_height), Window_mainwindowmask);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Button over the mask's area. Since the mask rectangle contains every column rectangle, a
	/// left click on any column also falls inside it. Whichever button_ method the caller runs
	/// first in the MouseDown pass uses the event, and the others then see it as used.
	/// </summary>
	public static bool button_Window_mainwindowmask(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_mainwindowmask(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			// A copy of the mask rectangle, moved by the offsets. With the default offset, points
			// from (180, 111) up to, but not including, (1750, 856) count as inside.
			Rect rtTemp = ExtendedPlayPsd.Window_mainwindowmask_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the getnowshadow2 texture.
	/// </summary>
	public static void draw_Window_getnowshadow2(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws the shadow texture at x 1471. In draw_Window it comes after the dlc2getnow strip
		// and paints over the part of the strip it overlaps.
		GUI.DrawTexture(new Rect(Window_getnowshadow2_x + offsetX,Window_getnowshadow2_y + offsetY,Window_getnowshadow2_width,Window_getnowshadow2_height), Window_getnowshadow2);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the getnowshadow1 texture.
	/// </summary>
	public static void draw_Window_getnowshadow1(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws the second shadow texture at x 1094, over the part of the dlc1getnow strip it
		// overlaps.
		GUI.DrawTexture(new Rect(Window_getnowshadow1_x + offsetX,Window_getnowshadow1_y + offsetY,Window_getnowshadow1_width,Window_getnowshadow1_height), Window_getnowshadow1);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Draws the dlc3bw texture.
	/// </summary>
	public static void draw_Window_dlc3bw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The grey-variant dlc3 texture. In draw_Window the glow and color variants, which share
		// this rectangle, are painted right after it.
		GUI.DrawTexture(new Rect(Window_dlc3bw_x + offsetX,Window_dlc3bw_y + offsetY,Window_dlc3bw_width,Window_dlc3bw_height), Window_dlc3bw);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// The dlc3bw, dlc3cglow and dlc3c buttons all hit-test the same rectangle, (1361, 221, 355,
	/// 572). If a caller runs more than one for the same click, only the first returns true,
	/// because it uses the event.
	/// </summary>
	public static bool button_Window_dlc3bw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc3bw(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			// Hit area with the default offset: x from 1361 up to 1716, y from 221 up to 793.
			Rect rtTemp = ExtendedPlayPsd.Window_dlc3bw_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc3cglow texture.
	/// </summary>
	public static void draw_Window_dlc3cglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Glow texture painted over the dlc3bw image in draw_Window.
		GUI.DrawTexture(new Rect(Window_dlc3cglow_x + offsetX,Window_dlc3cglow_y + offsetY,Window_dlc3cglow_width,Window_dlc3cglow_height), Window_dlc3cglow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Same paint and hit-test sequence as the other buttons, against Window_dlc3cglow_rect.
	/// </summary>
	public static bool button_Window_dlc3cglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc3cglow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc3cglow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc3c texture.
	/// </summary>
	public static void draw_Window_dlc3c(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Color variant painted last of the three dlc3 layers, so with full alpha it covers the
		// other two wherever it is opaque.
		GUI.DrawTexture(new Rect(Window_dlc3c_x + offsetX,Window_dlc3c_y + offsetY,Window_dlc3c_width,Window_dlc3c_height), Window_dlc3c);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Hit-tests Window_dlc3c_rect, the same area as the other two dlc3 buttons.
	/// </summary>
	public static bool button_Window_dlc3c(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc3c(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc3c_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc2 texture.
	/// </summary>
	public static void draw_Window_dlc2(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The dlc2 frame is painted after the dlc3 layers and reaches 72 pixels higher, from y 149
		// instead of 221.
		GUI.DrawTexture(new Rect(Window_dlc2_x + offsetX,Window_dlc2_y + offsetY,Window_dlc2_width,Window_dlc2_height), Window_dlc2);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// The dlc2 frame's hit area is taller than the dlc3 layers' area. A click at (1400, 180) hits
	/// this button but not the dlc3 buttons, since 180 is less than 221.
	/// </summary>
	public static bool button_Window_dlc2(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc2(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			// With offsetY 30, the test area runs from y 179 up to 823.
			Rect rtTemp = ExtendedPlayPsd.Window_dlc2_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc1bw texture.
	/// </summary>
	public static void draw_Window_dlc1bw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Grey-variant dlc1 texture at x 980. It starts the dlc1 column's layer order: grey, then
		// glow, then color, then frame.
		GUI.DrawTexture(new Rect(Window_dlc1bw_x + offsetX,Window_dlc1bw_y + offsetY,Window_dlc1bw_width,Window_dlc1bw_height), Window_dlc1bw);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Clickable version of the dlc1 grey layer, tested against Window_dlc1bw_rect.
	/// </summary>
	public static bool button_Window_dlc1bw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc1bw(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc1bw_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc1cglow texture.
	/// </summary>
	public static void draw_Window_dlc1cglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Glow layer of the dlc1 column, on the same rectangle as the grey and color layers.
		GUI.DrawTexture(new Rect(Window_dlc1cglow_x + offsetX,Window_dlc1cglow_y + offsetY,Window_dlc1cglow_width,Window_dlc1cglow_height), Window_dlc1cglow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Same sequence as the other buttons, for Window_dlc1cglow_rect.
	/// </summary>
	public static bool button_Window_dlc1cglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc1cglow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc1cglow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc1c texture.
	/// </summary>
	public static void draw_Window_dlc1c(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Color layer of the dlc1 column, painted after the glow.
		GUI.DrawTexture(new Rect(Window_dlc1c_x + offsetX,Window_dlc1c_y + offsetY,Window_dlc1c_width,Window_dlc1c_height), Window_dlc1c);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Tested against Window_dlc1c_rect, the same area as the dlc1bw and dlc1cglow buttons.
	/// </summary>
	public static bool button_Window_dlc1c(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc1c(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc1c_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the dlc1 texture.
	/// </summary>
	public static void draw_Window_dlc1(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws whatever texture init stored in Window_dlc1, stretched to the 356 by 644 frame
		// rectangle.
		GUI.DrawTexture(new Rect(Window_dlc1_x + offsetX,Window_dlc1_y + offsetY,Window_dlc1_width,Window_dlc1_height), Window_dlc1);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// The frame rectangle's top 72 pixels, y 149 to 221, belong only to this button within the
	/// dlc1 column.
	/// </summary>
	public static bool button_Window_dlc1(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_dlc1(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_dlc1_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the epbw texture.
	/// </summary>
	public static void draw_Window_epbw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Grey ep layer, 356 by 553 from y 240. It starts 19 pixels lower than the dlc layers.
		GUI.DrawTexture(new Rect(Window_epbw_x + offsetX,Window_epbw_y + offsetY,Window_epbw_width,Window_epbw_height), Window_epbw);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Hit area with the default offset: x from 598 up to 954, y from 240 up to 793.
	/// </summary>
	public static bool button_Window_epbw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_epbw(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_epbw_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the epcglow texture.
	/// </summary>
	public static void draw_Window_epcglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Glow ep layer, on the same rectangle as the grey and color ep layers.
		GUI.DrawTexture(new Rect(Window_epcglow_x + offsetX,Window_epcglow_y + offsetY,Window_epcglow_width,Window_epcglow_height), Window_epcglow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Same paint and hit-test sequence, for Window_epcglow_rect.
	/// </summary>
	public static bool button_Window_epcglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_epcglow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_epcglow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the epc texture.
	/// </summary>
	public static void draw_Window_epc(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Color ep layer, painted after the grey and glow layers.
		GUI.DrawTexture(new Rect(Window_epc_x + offsetX,Window_epc_y + offsetY,Window_epc_width,Window_epc_height), Window_epc);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Tested against Window_epc_rect, the same area as the other two ep buttons.
	/// </summary>
	public static bool button_Window_epc(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_epc(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_epc_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the episodeswindow texture.
	/// </summary>
	public static void draw_Window_episodeswindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws whatever texture init stored in Window_episodeswindow, stretched over the ep
		// column's full frame rectangle.
		GUI.DrawTexture(new Rect(Window_episodeswindow_x + offsetX,Window_episodeswindow_y + offsetY,Window_episodeswindow_width,Window_episodeswindow_height), Window_episodeswindow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Its hit area, (598, 149, 356, 644), contains all three ep layer rectangles.
	/// </summary>
	public static bool button_Window_episodeswindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_episodeswindow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_episodeswindow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the Starter texture.
	/// </summary>
	public static void draw_Window_Starter(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The Starter image is painted after the ep column and before the sp layers, so the sp
		// layers paint over it where they overlap, for y 632 up to 790.
		GUI.DrawTexture(new Rect(Window_Starter_x + offsetX,Window_Starter_y + offsetY,Window_Starter_width,Window_Starter_height), Window_Starter);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// The Starter button's area lies inside the sp and regularwindow rectangles. A click at (300,
	/// 700) falls inside all of them, so the call order decides which button gets the click.
	/// </summary>
	public static bool button_Window_Starter(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_Starter(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_Starter_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the spbw texture.
	/// </summary>
	public static void draw_Window_spbw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Grey sp layer at (220, 221), 350 by 569.
		GUI.DrawTexture(new Rect(Window_spbw_x + offsetX,Window_spbw_y + offsetY,Window_spbw_width,Window_spbw_height), Window_spbw);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Hit area with the default offset: x from 220 up to 570, y from 221 up to 790.
	/// </summary>
	public static bool button_Window_spbw(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_spbw(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_spbw_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the spcglow texture.
	/// </summary>
	public static void draw_Window_spcglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Glow sp layer, on the same rectangle as the grey sp layer.
		GUI.DrawTexture(new Rect(Window_spcglow_x + offsetX,Window_spcglow_y + offsetY,Window_spcglow_width,Window_spcglow_height), Window_spcglow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Same sequence, tested against Window_spcglow_rect.
	/// </summary>
	public static bool button_Window_spcglow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_spcglow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_spcglow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the spc texture.
	/// </summary>
	public static void draw_Window_spc(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Color sp layer, the last of the three stacked sp images.
		GUI.DrawTexture(new Rect(Window_spc_x + offsetX,Window_spc_y + offsetY,Window_spc_width,Window_spc_height), Window_spc);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Tested against Window_spc_rect, the same area as spbw and spcglow.
	/// </summary>
	public static bool button_Window_spc(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_spc(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_spc_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the regularwindow texture.
	/// </summary>
	public static void draw_Window_regularwindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Draws whatever texture init stored in Window_regularwindow, over the leftmost column's
		// full frame. It is painted after the sp layers and before the main window image.
		GUI.DrawTexture(new Rect(Window_regularwindow_x + offsetX,Window_regularwindow_y + offsetY,Window_regularwindow_width,Window_regularwindow_height), Window_regularwindow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Its area, (217, 149, 356, 644), contains the sp layers' rectangles and the Starter
	/// rectangle.
	/// </summary>
	public static bool button_Window_regularwindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_regularwindow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			Rect rtTemp = ExtendedPlayPsd.Window_regularwindow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	
	/// <summary>
	/// Draws the mainwindow texture.
	/// </summary>
	public static void draw_Window_mainwindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		Color TempColor = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// Painted last by both draw_Window and draw_document, so this image overlays every piece
		// beneath its area, and any transparency in it decides what shows through.
		GUI.DrawTexture(new Rect(Window_mainwindow_x + offsetX,Window_mainwindow_y + offsetY,Window_mainwindow_width,Window_mainwindow_height), Window_mainwindow);
		GUI.color = TempColor;
	}



	
	/// <summary>
	/// Its hit area covers every piece except the controller keys and the leftmost strip of the
	/// Window area. Called before the other buttons in a MouseDown pass, it uses almost any click
	/// first.
	/// </summary>
	public static bool button_Window_mainwindow(
    float offsetX = 0,
    float offsetY = 0,
    float alpha = 1f,
    float r = 1f,
    float g = 1f,
    float b = 1f
  )
	{
		int buttonId = GUIUtility.GetControlID(FocusType.Passive);
		EventType eventType = (Event.current.GetTypeForControl(buttonId));
		bool value = false;
		if( eventType == EventType.Repaint )
		{
		 	draw_Window_mainwindow(offsetX,offsetY,alpha,r,g,b);
		}
		else if( eventType == EventType.MouseDown )
		{
			// With the default offset, any point from (124, 63) up to, but not including, (1806,
			// 1031) counts as inside.
			Rect rtTemp = ExtendedPlayPsd.Window_mainwindow_rect;
			rtTemp.x = rtTemp.x + offsetX;
			rtTemp.y = rtTemp.y + offsetY;
			if ((Event.current.button == 0) && rtTemp.Contains(GameCursor.position))
			{
				value = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value;
	}



	/// <summary>
	/// Draws the document.
	/// </summary>
	public static void draw_document()
	{
		// Paints every piece once, at layout position, with no offset and no tint. It starts with
		// the three controller pieces and then follows the same order as draw_Window. Like the
		// other draw methods, it must run inside OnGUI after init.
		draw_Window_controller_keyBackPS();
		draw_Window_controller_keyBackXbox();
		draw_Window_controller_textBack_area();
		draw_Window_back();
		draw_Window_dlc2getnow();
		draw_Window_dlc1getnow();
		draw_Window_dlc2Text1_area();
		draw_Window_dlc1Text_area();
		draw_Window_epText_area();
		draw_Window_regularText_area();
		draw_Window_mainwindowmask();
		draw_Window_getnowshadow2();
		draw_Window_getnowshadow1();
		draw_Window_dlc3bw();
		draw_Window_dlc3cglow();
		draw_Window_dlc3c();
		draw_Window_dlc2();
		draw_Window_dlc1bw();
		draw_Window_dlc1cglow();
		draw_Window_dlc1c();
		draw_Window_dlc1();
		draw_Window_epbw();
		draw_Window_epcglow();
		draw_Window_epc();
		draw_Window_episodeswindow();
		draw_Window_Starter();
		draw_Window_spbw();
		draw_Window_spcglow();
		draw_Window_spc();
		draw_Window_regularwindow();
		draw_Window_mainwindow();
	}
}
