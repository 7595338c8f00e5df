/*
 * Holds a fixed layout of workshop screen graphics: for each element it stores a position and size
 * in screen pixels, a texture that init loads once, a draw method that paints the element tinted
 * and shifted by an offset, and, for clickable elements, a button method that paints on Repaint
 * and reports a left click on MouseDown. Draw methods read the separate _x, _y, _width and _height
 * fields, while button hit tests read the matching _rect field. The two sets hold equal numbers
 * only as long as nothing assigns one of them. Composite draws such as draw_Controls, draw_Rating
 * and draw_levelItem call their parts in order with one shared offset and tint. draw_document
 * paints every leaf element at its base position. All state is static and shared by every caller,
 * and init must run before any draw so that the texture fields are set.
 */
using UnityEngine;

public class WorkshopPsd
{
	/// <summary>
	/// Set by the first init call. Later calls return at once, so each texture is loaded a single
	/// time; nothing in this class clears the flag.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Fills the Texture fields from Resources by path under WorkshopPsd/. Resources.Load returns
	/// null when no asset of that type has that path, and the field then stays null. Like most
	/// Unity API calls, Resources.Load must run on the main thread.
	/// </summary>
	public static void init()
	{
		if (inited)
		{
			return;
		}
		// The flag is set before the loads, so a repeated or re-entrant call stops at the guard
		// above instead of loading again.
		inited = true;
		// Each field assigned here is passed as-is to GUI.DrawTexture by the matching draw method.
		// A field left null means that element's draw call has no texture to paint.
		Controls_rating1 = Resources.Load<Texture>("WorkshopPsd/Controls_rating1");
		Controls_rating2 = Resources.Load<Texture>("WorkshopPsd/Controls_rating1");
		Controls_rating3 = Resources.Load<Texture>("WorkshopPsd/Controls_rating1");
		Controls_rating4 = Resources.Load<Texture>("WorkshopPsd/Controls_rating1");
		Controls_rating5 = Resources.Load<Texture>("WorkshopPsd/Controls_rating1");
		// The rating background is the 133 by 49 strip that the five rating icons sit inside.
		Controls_ratingBackground = Resources.Load<Texture>("WorkshopPsd/Controls_ratingBackground");
		// The duplicate and delete icons are paired with their own button methods, so these
		// textures are also what those buttons show.
		Controls_duplicate = Resources.Load<Texture>("WorkshopPsd/Controls_duplicate");
		Controls_delete = Resources.Load<Texture>("WorkshopPsd/Controls_delete");
		Controls_thumbsDownSelected = Resources.Load<Texture>("WorkshopPsd/Controls_thumbsDownSelected");
		Controls_thumbsUpSelected = Resources.Load<Texture>("WorkshopPsd/Controls_thumbsUpSelected");
		Controls_thumbsDown = Resources.Load<Texture>("WorkshopPsd/Controls_thumbsDown");
		Controls_thumbsUp = Resources.Load<Texture>("WorkshopPsd/Controls_thumbsUp");
		// The controls bar texture is drawn behind the area of the whole controls strip.
		controlsBar = Resources.Load<Texture>("WorkshopPsd/controlsBar");
		Rating_DMTnT = Resources.Load<Texture>("WorkshopPsd/Rating_DMTnT");
		Rating_DSotM = Resources.Load<Texture>("WorkshopPsd/Rating_DMTnT");
		// The level image fills a fixed 464 by 290 slot. draw_levelImage always reads this static
		// field, so assigning a different texture to levelImage changes what is drawn from then
		// on.
		levelImage = Resources.Load<Texture>("WorkshopPsd/levelImage");
		// Like levelImage, the avatar is read from the static field on each draw, so a later
		// assignment replaces the loaded texture.
		designerAvatar = Resources.Load<Texture>("WorkshopPsd/designerAvatar");
		// The levelItem_ textures are the parts of one list row that draw_levelItem paints
		// together.
		levelItem_uploadBackground = Resources.Load<Texture>("WorkshopPsd/levelItem_uploadBackground");
		levelItem_barHighlight = Resources.Load<Texture>("WorkshopPsd/levelItem_barHighlight");
		levelItem_bar = Resources.Load<Texture>("WorkshopPsd/levelItem_bar");
		buttonCreateLevel = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonCreateFirstLevel = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonSubscribe = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonSubscribeNoLevels = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonYourWorkshop = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonYourLevels = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonLevels = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonBack = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonOpenInWorkshop = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		buttonPlay = Resources.Load<Texture>("WorkshopPsd/buttonCreateLevel");
		// box and darkBackground are the two largest textures, drawn over 1344 by 968 and 1920 by
		// 1080 pixels.
		box = Resources.Load<Texture>("WorkshopPsd/box");
		darkBackground = Resources.Load<Texture>("WorkshopPsd/darkBackground");
	}

	/// <summary>
	/// Position and size of the whole Controls strip. draw_Controls does not read these four
	/// fields; button_Controls hit-tests Controls_rect, which holds the same numbers: x 860 to
	/// 1298, y 551 to 600.
	/// </summary>
	public static float Controls_x = 860f;

	public static float Controls_y = 551f;

	public static float Controls_width = 438f;

	public static float Controls_height = 49f;

	public static string Controls_value = "";

	/// <summary>
	/// Rect is a struct, so this field holds its own copy of the four numbers. Changing Controls_x
	/// at run time does not move the hit area.
	/// </summary>
	public static Rect Controls_rect = new Rect(860f, 551f, 438f, 49f);

	/// <summary>
	/// The five rating icons sit on one row at y 560, each 23 wide and 23 apart (1175, 1198, 1221,
	/// 1244, 1267). They touch edge to edge and end at x 1290, inside the rating background, which
	/// runs from 1165 to 1298.
	/// </summary>
	public static float Controls_rating1_x = 1175f;

	public static float Controls_rating1_y = 560f;

	public static float Controls_rating1_width = 23f;

	public static float Controls_rating1_height = 26f;

	public static string Controls_rating1_value = "";

	public static Rect Controls_rating1_rect = new Rect(1175f, 560f, 23f, 26f);

	public static float Controls_rating2_x = 1198f;

	public static float Controls_rating2_y = 560f;

	public static float Controls_rating2_width = 23f;

	public static float Controls_rating2_height = 26f;

	public static string Controls_rating2_value = "";

	public static Rect Controls_rating2_rect = new Rect(1198f, 560f, 23f, 26f);

	public static float Controls_rating3_x = 1221f;

	public static float Controls_rating3_y = 560f;

	public static float Controls_rating3_width = 23f;

	public static float Controls_rating3_height = 26f;

	public static string Controls_rating3_value = "";

	public static Rect Controls_rating3_rect = new Rect(1221f, 560f, 23f, 26f);

	public static float Controls_rating4_x = 1244f;

	public static float Controls_rating4_y = 560f;

	public static float Controls_rating4_width = 23f;

	public static float Controls_rating4_height = 26f;

	public static string Controls_rating4_value = "";

	public static Rect Controls_rating4_rect = new Rect(1244f, 560f, 23f, 26f);

	public static float Controls_rating5_x = 1267f;

	public static float Controls_rating5_y = 560f;

	public static float Controls_rating5_width = 23f;

	public static float Controls_rating5_height = 26f;

	public static string Controls_rating5_value = "";

	public static Rect Controls_rating5_rect = new Rect(1267f, 560f, 23f, 26f);

	/// <summary>
	/// A 133 by 49 box at x 1165 to 1298 and y 551 to 600. Its right edge, top and height match the
	/// Controls strip.
	/// </summary>
	public static float Controls_ratingBackground_x = 1165f;

	public static float Controls_ratingBackground_y = 551f;

	public static float Controls_ratingBackground_width = 133f;

	public static float Controls_ratingBackground_height = 49f;

	public static string Controls_ratingBackground_value = "";

	public static Rect Controls_ratingBackground_rect = new Rect(1165f, 551f, 133f, 49f);

	/// <summary>
	/// The duplicate and delete icons cover x 905 to 938 and 954 to 981, so a 16-pixel gap
	/// separates their hit areas.
	/// </summary>
	public static float Controls_duplicate_x = 905f;

	public static float Controls_duplicate_y = 557f;

	public static float Controls_duplicate_width = 33f;

	public static float Controls_duplicate_height = 32f;

	public static string Controls_duplicate_value = "";

	public static Rect Controls_duplicate_rect = new Rect(905f, 557f, 33f, 32f);

	public static float Controls_delete_x = 954f;

	public static float Controls_delete_y = 559f;

	public static float Controls_delete_width = 27f;

	public static float Controls_delete_height = 29f;

	public static string Controls_delete_value = "";

	public static Rect Controls_delete_rect = new Rect(954f, 559f, 27f, 29f);

	/// <summary>
	/// The selected and plain thumbs-down icons share one rect (907, 561, 31, 29), as do the two
	/// thumbs-up icons (860, 559, 31, 29). Whichever is drawn later covers the other, and both
	/// button methods accept clicks on the same area.
	/// </summary>
	public static float Controls_thumbsDownSelected_x = 907f;

	public static float Controls_thumbsDownSelected_y = 561f;

	public static float Controls_thumbsDownSelected_width = 31f;

	public static float Controls_thumbsDownSelected_height = 29f;

	public static string Controls_thumbsDownSelected_value = "";

	public static Rect Controls_thumbsDownSelected_rect = new Rect(907f, 561f, 31f, 29f);

	public static float Controls_thumbsUpSelected_x = 860f;

	public static float Controls_thumbsUpSelected_y = 559f;

	public static float Controls_thumbsUpSelected_width = 31f;

	public static float Controls_thumbsUpSelected_height = 29f;

	public static string Controls_thumbsUpSelected_value = "";

	public static Rect Controls_thumbsUpSelected_rect = new Rect(860f, 559f, 31f, 29f);

	public static float Controls_thumbsDown_x = 907f;

	public static float Controls_thumbsDown_y = 561f;

	public static float Controls_thumbsDown_width = 31f;

	public static float Controls_thumbsDown_height = 29f;

	public static string Controls_thumbsDown_value = "";

	public static Rect Controls_thumbsDown_rect = new Rect(907f, 561f, 31f, 29f);

	public static float Controls_thumbsUp_x = 860f;

	public static float Controls_thumbsUp_y = 559f;

	public static float Controls_thumbsUp_width = 31f;

	public static float Controls_thumbsUp_height = 29f;

	public static string Controls_thumbsUp_value = "";

	public static Rect Controls_thumbsUp_rect = new Rect(860f, 559f, 31f, 29f);

	/// <summary>
	/// The bar runs from 827 to 1308 by 532 to 619 and wholly contains the Controls strip (860 to
	/// 1298 by 551 to 600).
	/// </summary>
	public static float controlsBar_x = 827f;

	public static float controlsBar_y = 532f;

	public static float controlsBar_width = 481f;

	public static float controlsBar_height = 87f;

	public static string controlsBar_value = "";

	public static Rect controlsBar_rect = new Rect(827f, 532f, 481f, 87f);

	/// <summary>
	/// Rating has no texture of its own. Its rect only spans its two parts: DSotM at x 842 to 940
	/// and DMTnT at 942 to 1040. That leaves a 2-pixel strip between them that only button_Rating
	/// answers to.
	/// </summary>
	public static float Rating_x = 842f;

	public static float Rating_y = 228f;

	public static float Rating_width = 198f;

	public static float Rating_height = 71f;

	public static string Rating_value = "";

	public static Rect Rating_rect = new Rect(842f, 228f, 198f, 71f);

	public static float Rating_DMTnT_x = 942f;

	public static float Rating_DMTnT_y = 228f;

	public static float Rating_DMTnT_width = 98f;

	public static float Rating_DMTnT_height = 71f;

	public static string Rating_DMTnT_value = "";

	public static Rect Rating_DMTnT_rect = new Rect(942f, 228f, 98f, 71f);

	public static float Rating_DSotM_x = 842f;

	public static float Rating_DSotM_y = 228f;

	public static float Rating_DSotM_width = 98f;

	public static float Rating_DSotM_height = 71f;

	public static string Rating_DSotM_value = "";

	public static Rect Rating_DSotM_rect = new Rect(842f, 228f, 98f, 71f);

	/// <summary>
	/// 464 by 290 at x 843 and y 257, reaching down to y 547.
	/// </summary>
	public static float levelImage_x = 843f;

	public static float levelImage_y = 257f;

	public static float levelImage_width = 464f;

	public static float levelImage_height = 290f;

	public static string levelImage_value = "";

	public static Rect levelImage_rect = new Rect(843f, 257f, 464f, 290f);

	/// <summary>
	/// Elements with the _area suffix have no texture. Their draw methods paint an empty GUI.Box
	/// over the rect instead, and init loads nothing for them.
	/// </summary>
	public static float levelsDirPath_area_x = 100f;

	public static float levelsDirPath_area_y = 151f;

	public static float levelsDirPath_area_width = 1216f;

	public static float levelsDirPath_area_height = 70f;

	public static string levelsDirPath_area_value = "";

	public static Rect levelsDirPath_area_rect = new Rect(100f, 151f, 1216f, 70f);

	/// <summary>
	/// A 71-pixel square at x 848 and y 759. It ends at 919, 13 pixels left of the designer name
	/// box at 932.
	/// </summary>
	public static float designerAvatar_x = 848f;

	public static float designerAvatar_y = 759f;

	public static float designerAvatar_width = 71f;

	public static float designerAvatar_height = 71f;

	public static string designerAvatar_value = "";

	public static Rect designerAvatar_rect = new Rect(848f, 759f, 71f, 71f);

	/// <summary>
	/// A box 844 to 1308 by 609 to 757, ending two pixels above the avatar's top at 759.
	/// </summary>
	public static float levelDescription_area_x = 844f;

	public static float levelDescription_area_y = 609f;

	public static float levelDescription_area_width = 464f;

	public static float levelDescription_area_height = 148f;

	public static string levelDescription_area_value = "";

	public static Rect levelDescription_area_rect = new Rect(844f, 609f, 464f, 148f);

	/// <summary>
	/// The name box spans y 771 to 817, inside the avatar's vertical span of 759 to 830.
	/// </summary>
	public static float designerName_area_x = 932f;

	public static float designerName_area_y = 771f;

	public static float designerName_area_width = 376f;

	public static float designerName_area_height = 46f;

	public static string designerName_area_value = "";

	public static Rect designerName_area_rect = new Rect(932f, 771f, 376f, 46f);

	/// <summary>
	/// Bounds of one list row: 77 to 851 by 234 to 322. button_levelItem hit-tests this rect, so an
	/// offsetY passed to it shifts the hit area by the same amount as the drawing.
	/// </summary>
	public static float levelItem_x = 77f;

	public static float levelItem_y = 234f;

	public static float levelItem_width = 774f;

	public static float levelItem_height = 88f;

	public static string levelItem_value = "";

	public static Rect levelItem_rect = new Rect(77f, 234f, 774f, 88f);

	/// <summary>
	/// The upload background is 133 by 49 at 695, 253, the same size as the rating background.
	/// </summary>
	public static float levelItem_uploadBackground_x = 695f;

	public static float levelItem_uploadBackground_y = 253f;

	public static float levelItem_uploadBackground_width = 133f;

	public static float levelItem_uploadBackground_height = 49f;

	public static string levelItem_uploadBackground_value = "";

	public static Rect levelItem_uploadBackground_rect = new Rect(695f, 253f, 133f, 49f);

	/// <summary>
	/// The name box runs from 98 to 693, stopping two pixels before the upload background at 695.
	/// </summary>
	public static float levelItem_name_area_x = 98f;

	public static float levelItem_name_area_y = 254f;

	public static float levelItem_name_area_width = 595f;

	public static float levelItem_name_area_height = 46f;

	public static string levelItem_name_area_value = "";

	public static Rect levelItem_name_area_rect = new Rect(98f, 254f, 595f, 46f);

	/// <summary>
	/// The item box spans 98 to 827 by 248 to 309 and covers both the name box and most of the
	/// upload background.
	/// </summary>
	public static float levelItem_item_area_x = 98f;

	public static float levelItem_item_area_y = 248f;

	public static float levelItem_item_area_width = 729f;

	public static float levelItem_item_area_height = 61f;

	public static string levelItem_item_area_value = "";

	public static Rect levelItem_item_area_rect = new Rect(98f, 248f, 729f, 61f);

	/// <summary>
	/// The highlight sits one pixel up and left of levelItem_bar (77, 234 against 78, 235) and has
	/// the same 773 by 87 size.
	/// </summary>
	public static float levelItem_barHighlight_x = 77f;

	public static float levelItem_barHighlight_y = 234f;

	public static float levelItem_barHighlight_width = 773f;

	public static float levelItem_barHighlight_height = 87f;

	public static string levelItem_barHighlight_value = "";

	public static Rect levelItem_barHighlight_rect = new Rect(77f, 234f, 773f, 87f);

	public static float levelItem_bar_x = 78f;

	public static float levelItem_bar_y = 235f;

	public static float levelItem_bar_width = 773f;

	public static float levelItem_bar_height = 87f;

	public static string levelItem_bar_value = "";

	public static Rect levelItem_bar_rect = new Rect(78f, 235f, 773f, 87f);

	/// <summary>
	/// The scroller box runs from 86 to 836 by 248 to 752. Its top matches the item box's top at y
	/// 248.
	/// </summary>
	public static float levelScroller_area_x = 86f;

	public static float levelScroller_area_y = 248f;

	public static float levelScroller_area_width = 750f;

	public static float levelScroller_area_height = 504f;

	public static string levelScroller_area_value = "";

	public static Rect levelScroller_area_rect = new Rect(86f, 248f, 750f, 504f);

	/// <summary>
	/// Every button graphic is 284 by 141. Create and Subscribe share the position (302, 720), and
	/// CreateFirstLevel and SubscribeNoLevels share (302, 487), so each pair overlaps fully if both
	/// are shown.
	/// </summary>
	public static float buttonCreateLevel_x = 302f;

	public static float buttonCreateLevel_y = 720f;

	public static float buttonCreateLevel_width = 284f;

	public static float buttonCreateLevel_height = 141f;

	public static string buttonCreateLevel_value = "";

	public static Rect buttonCreateLevel_rect = new Rect(302f, 720f, 284f, 141f);

	public static float buttonCreateFirstLevel_x = 302f;

	public static float buttonCreateFirstLevel_y = 487f;

	public static float buttonCreateFirstLevel_width = 284f;

	public static float buttonCreateFirstLevel_height = 141f;

	public static string buttonCreateFirstLevel_value = "";

	public static Rect buttonCreateFirstLevel_rect = new Rect(302f, 487f, 284f, 141f);

	public static float buttonSubscribe_x = 302f;

	public static float buttonSubscribe_y = 720f;

	public static float buttonSubscribe_width = 284f;

	public static float buttonSubscribe_height = 141f;

	public static string buttonSubscribe_value = "";

	public static Rect buttonSubscribe_rect = new Rect(302f, 720f, 284f, 141f);

	public static float buttonSubscribeNoLevels_x = 302f;

	public static float buttonSubscribeNoLevels_y = 487f;

	public static float buttonSubscribeNoLevels_width = 284f;

	public static float buttonSubscribeNoLevels_height = 141f;

	public static string buttonSubscribeNoLevels_value = "";

	public static Rect buttonSubscribeNoLevels_rect = new Rect(302f, 487f, 284f, 141f);

	/// <summary>
	/// Top row at y 93 to 234. Its right edge is 1032 + 284 = 1316, the same as
	/// levelsDirPath_area's right edge (100 + 1216).
	/// </summary>
	public static float buttonYourWorkshop_x = 1032f;

	public static float buttonYourWorkshop_y = 93f;

	public static float buttonYourWorkshop_width = 284f;

	public static float buttonYourWorkshop_height = 141f;

	public static string buttonYourWorkshop_value = "";

	public static Rect buttonYourWorkshop_rect = new Rect(1032f, 93f, 284f, 141f);

	/// <summary>
	/// This button starts at 384 = 100 + 284, exactly where buttonLevels ends.
	/// </summary>
	public static float buttonYourLevels_x = 384f;

	public static float buttonYourLevels_y = 93f;

	public static float buttonYourLevels_width = 284f;

	public static float buttonYourLevels_height = 141f;

	public static string buttonYourLevels_value = "";

	public static Rect buttonYourLevels_rect = new Rect(384f, 93f, 284f, 141f);

	public static float buttonLevels_x = 100f;

	public static float buttonLevels_y = 93f;

	public static float buttonLevels_width = 284f;

	public static float buttonLevels_height = 141f;

	public static string buttonLevels_value = "";

	public static Rect buttonLevels_rect = new Rect(100f, 93f, 284f, 141f);

	/// <summary>
	/// Bottom row at y 846 to 987: Back at 100, OpenInWorkshop at 741 to 1025, and Play at 1026 to
	/// 1310.
	/// </summary>
	public static float buttonBack_x = 100f;

	public static float buttonBack_y = 846f;

	public static float buttonBack_width = 284f;

	public static float buttonBack_height = 141f;

	public static string buttonBack_value = "";

	public static Rect buttonBack_rect = new Rect(100f, 846f, 284f, 141f);

	public static float buttonOpenInWorkshop_x = 741f;

	public static float buttonOpenInWorkshop_y = 846f;

	public static float buttonOpenInWorkshop_width = 284f;

	public static float buttonOpenInWorkshop_height = 141f;

	public static string buttonOpenInWorkshop_value = "";

	public static Rect buttonOpenInWorkshop_rect = new Rect(741f, 846f, 284f, 141f);

	public static float buttonPlay_x = 1026f;

	public static float buttonPlay_y = 846f;

	public static float buttonPlay_width = 284f;

	public static float buttonPlay_height = 141f;

	public static string buttonPlay_value = "";

	public static Rect buttonPlay_rect = new Rect(1026f, 846f, 284f, 141f);

	/// <summary>
	/// The box spans 899 to 1272 by 432 to 652, overlapping the lower part of the level image and
	/// the top of the controls bar.
	/// </summary>
	public static float whenEmpty_area_x = 899f;

	public static float whenEmpty_area_y = 432f;

	public static float whenEmpty_area_width = 373f;

	public static float whenEmpty_area_height = 220f;

	public static string whenEmpty_area_value = "";

	public static Rect whenEmpty_area_rect = new Rect(899f, 432f, 373f, 220f);

	/// <summary>
	/// A frame from 37 to 1381 by 73 to 1041 that encloses every other element except the dark
	/// background.
	/// </summary>
	public static float box_x = 37f;

	public static float box_y = 73f;

	public static float box_width = 1344f;

	public static float box_height = 968f;

	public static string box_value = "";

	public static Rect box_rect = new Rect(37f, 73f, 1344f, 968f);

	/// <summary>
	/// Each texture field is null until init runs. Draw methods pass these fields to
	/// GUI.DrawTexture as they are.
	/// </summary>
	public static Texture Controls_rating1;

	public static Texture Controls_rating2;

	public static Texture Controls_rating3;

	public static Texture Controls_rating4;

	public static Texture Controls_rating5;

	public static Texture Controls_ratingBackground;

	public static Texture Controls_duplicate;

	public static Texture Controls_delete;

	public static Texture Controls_thumbsDownSelected;

	public static Texture Controls_thumbsUpSelected;

	public static Texture Controls_thumbsDown;

	public static Texture Controls_thumbsUp;

	public static Texture controlsBar;

	public static Texture Rating_DMTnT;

	public static Texture Rating_DSotM;

	public static Texture levelImage;

	public static Texture designerAvatar;

	public static Texture levelItem_uploadBackground;

	public static Texture levelItem_barHighlight;

	public static Texture levelItem_bar;

	public static Texture buttonCreateLevel;

	public static Texture buttonCreateFirstLevel;

	public static Texture buttonSubscribe;

	public static Texture buttonSubscribeNoLevels;

	public static Texture buttonYourWorkshop;

	public static Texture buttonYourLevels;

	public static Texture buttonLevels;

	public static Texture buttonBack;

	public static Texture buttonOpenInWorkshop;

	public static Texture buttonPlay;

	public static Texture box;

	public static Texture darkBackground;

	/// <summary>
	/// At offset zero this covers 0 to 1920 by 0 to 1080, the largest rect in the layout.
	/// </summary>
	public static float darkBackground_x = 0f;

	public static float darkBackground_y = 0f;

	public static float darkBackground_width = 1920f;

	public static float darkBackground_height = 1080f;

	public static string darkBackground_value = "";

	public static Rect darkBackground_rect = new Rect(0f, 0f, 1920f, 1080f);

	/// <summary>
	/// Paints the twelve parts of the controls strip in the listed order with one shared offset and
	/// tint. Each later texture is painted over earlier ones where they overlap. All four thumbs
	/// icons are painted, both selected and plain, so a caller that wants only one state calls the
	/// single draw method instead.
	/// </summary>
	public static void draw_Controls(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		draw_Controls_rating1(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_rating2(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_rating3(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_rating4(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_rating5(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_ratingBackground(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_duplicate(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_delete(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_thumbsDownSelected(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_thumbsUpSelected(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_thumbsDown(offsetX, offsetY, alpha, r, g, b);
		draw_Controls_thumbsUp(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Claims a passive control ID on every event, so that IMGUI's per-event sequence of IDs stays
	/// the same across the Layout, Repaint and input passes. Skipping the call on some events would
	/// shift the IDs of controls created after it.
	/// </summary>
	public static bool button_Controls(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		// GetTypeForControl returns Used once an earlier control has consumed the event. A button
		// checked after one that already took this click therefore falls through both cases and
		// returns false.
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		// Repaint only draws and returns false. A click is reported only during the MouseDown
		// event, so callers act on the true value in that OnGUI pass.
		case EventType.Repaint:
			draw_Controls(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			// Copies the stored rect and shifts it by the same offset the draw uses. For example,
			// offsetY 100 moves the hit area from y 551 to 600 to y 651 to 700.
			Rect rect2 = Controls_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			// Only the left button (0) counts, and the point is taken from GameCursor.position
			// rather than from the event. Rect.Contains includes the left and top edges and
			// excludes the right and bottom ones, so x 860 hits and x 1298 misses.
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
			{
				result = true;
				// GUI.changed signals enclosing change checks that input happened. Use then marks
				// the event consumed, so controls processed later see EventType.Used.
				GUI.changed = true;
				Event.current.Use();
			}
			break;
		}
		}
		return result;
	}

	/// <summary>
	/// Saves GUI.color, sets it to (r, g, b, alpha) so the texture is multiplied by that tint, and
	/// draws at the field position plus the offset. It then restores the saved color. With the
	/// defaults the tint is opaque white and the texture shows unchanged; alpha 0.5 draws it half
	/// transparent.
	/// </summary>
	public static void draw_Controls_rating1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// GUI.DrawTexture paints only during a Repaint event. Called on any other event, this
		// method sets and restores the color and draws nothing.
		GUI.DrawTexture(new Rect(Controls_rating1_x + offsetX, Controls_rating1_y + offsetY, Controls_rating1_width, Controls_rating1_height), Controls_rating1);
		// Restoring the color here keeps the tint from spreading to every later GUI call in the
		// frame.
		GUI.color = color;
	}

	/// <summary>
	/// The second icon is drawn at x 1198 + offsetX; with offsetX -10 it lands at 1188. Rating
	/// icons have no button methods, so a click on one is reported only by button_Controls or
	/// button_controlsBar, whose rects contain it.
	/// </summary>
	public static void draw_Controls_rating2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_rating2_x + offsetX, Controls_rating2_y + offsetY, Controls_rating2_width, Controls_rating2_height), Controls_rating2);
		GUI.color = color;
	}

	/// <summary>
	/// The third icon spans 1221 to 1244 at offset zero. Each icon saves and restores its own tint,
	/// so separate calls can give each icon a different color.
	/// </summary>
	public static void draw_Controls_rating3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_rating3_x + offsetX, Controls_rating3_y + offsetY, Controls_rating3_width, Controls_rating3_height), Controls_rating3);
		GUI.color = color;
	}

	/// <summary>
	/// The fourth icon covers x 1244 to 1267 and y 560 to 586 at offset zero.
	/// </summary>
	public static void draw_Controls_rating4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_rating4_x + offsetX, Controls_rating4_y + offsetY, Controls_rating4_width, Controls_rating4_height), Controls_rating4);
		GUI.color = color;
	}

	/// <summary>
	/// The last icon's right edge is 1267 + 23 = 1290, eight pixels inside the background's right
	/// edge at 1298.
	/// </summary>
	public static void draw_Controls_rating5(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_rating5_x + offsetX, Controls_rating5_y + offsetY, Controls_rating5_width, Controls_rating5_height), Controls_rating5);
		GUI.color = color;
	}

	/// <summary>
	/// Reads the _x, _y, _width and _height fields, not Controls_ratingBackground_rect; the class
	/// keeps the two in step only by their initial values.
	/// </summary>
	public static void draw_Controls_ratingBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_ratingBackground_x + offsetX, Controls_ratingBackground_y + offsetY, Controls_ratingBackground_width, Controls_ratingBackground_height), Controls_ratingBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Uses the same save, tint, draw and restore sequence as the other single-texture draws.
	/// </summary>
	public static void draw_Controls_duplicate(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_duplicate_x + offsetX, Controls_duplicate_y + offsetY, Controls_duplicate_width, Controls_duplicate_height), Controls_duplicate);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 905 to 938 by 557 to 589 at zero offset. If this runs before button_Controls
	/// on the same MouseDown, it consumes the click, and button_Controls then returns false even
	/// though its strip contains the point.
	/// </summary>
	public static bool button_Controls_duplicate(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_duplicate(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_duplicate_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The delete icon is drawn at 954, 559, size 27 by 29, plus the offset.
	/// </summary>
	public static void draw_Controls_delete(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_delete_x + offsetX, Controls_delete_y + offsetY, Controls_delete_width, Controls_delete_height), Controls_delete);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 954 to 981 by 559 to 588. The draw and the hit test take the same offsets,
	/// so passing different offsets on different events would make the button respond somewhere
	/// other than where it is drawn.
	/// </summary>
	public static bool button_Controls_delete(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_delete(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_delete_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at the same place as the plain thumbs-down, 907, 561.
	/// </summary>
	public static void draw_Controls_thumbsDownSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_thumbsDownSelected_x + offsetX, Controls_thumbsDownSelected_y + offsetY, Controls_thumbsDownSelected_width, Controls_thumbsDownSelected_height), Controls_thumbsDownSelected);
		GUI.color = color;
	}

	/// <summary>
	/// Shares its rect with button_Controls_thumbsDown. If both are called for the same event, the
	/// first one called takes the click and the other sees a used event.
	/// </summary>
	public static bool button_Controls_thumbsDownSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_thumbsDownSelected(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_thumbsDownSelected_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at the same place as the plain thumbs-up, 860, 559.
	/// </summary>
	public static void draw_Controls_thumbsUpSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_thumbsUpSelected_x + offsetX, Controls_thumbsUpSelected_y + offsetY, Controls_thumbsUpSelected_width, Controls_thumbsUpSelected_height), Controls_thumbsUpSelected);
		GUI.color = color;
	}

	/// <summary>
	/// The rect is 860 to 891 by 559 to 588, the same as the plain thumbs-up. Its left edge also
	/// matches the left edge of Controls_rect.
	/// </summary>
	public static bool button_Controls_thumbsUpSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_thumbsUpSelected(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_thumbsUpSelected_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The plain thumbs-down icon at 907, 561, size 31 by 29.
	/// </summary>
	public static void draw_Controls_thumbsDown(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_thumbsDown_x + offsetX, Controls_thumbsDown_y + offsetY, Controls_thumbsDown_width, Controls_thumbsDown_height), Controls_thumbsDown);
		GUI.color = color;
	}

	/// <summary>
	/// Returns true for a left click whose cursor lies at x 907 or more and below 938, and at y 561
	/// or more and below 590, after the offsets are added.
	/// </summary>
	public static bool button_Controls_thumbsDown(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_thumbsDown(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_thumbsDown_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The plain thumbs-up icon at 860, 559, size 31 by 29.
	/// </summary>
	public static void draw_Controls_thumbsUp(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Controls_thumbsUp_x + offsetX, Controls_thumbsUp_y + offsetY, Controls_thumbsUp_width, Controls_thumbsUp_height), Controls_thumbsUp);
		GUI.color = color;
	}

	/// <summary>
	/// Event types other than Repaint and MouseDown, including MouseUp and Layout, leave result
	/// false and draw nothing.
	/// </summary>
	public static bool button_Controls_thumbsUp(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Controls_thumbsUp(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Controls_thumbsUp_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Paints the 481 by 87 bar at 827, 532 plus the offset.
	/// </summary>
	public static void draw_controlsBar(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(controlsBar_x + offsetX, controlsBar_y + offsetY, controlsBar_width, controlsBar_height), controlsBar);
		GUI.color = color;
	}

	/// <summary>
	/// The bar encloses the Controls strip and every control icon, so a click on an icon also lies
	/// inside this rect. Which method reports the click depends on call order, because the first
	/// one to see the MouseDown uses the event.
	/// </summary>
	public static bool button_controlsBar(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_controlsBar(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = controlsBar_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Draws DMTnT and then DSotM with one shared offset and tint. Their rects do not overlap, so
	/// the order does not change the result.
	/// </summary>
	public static void draw_Rating(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		draw_Rating_DMTnT(offsetX, offsetY, alpha, r, g, b);
		draw_Rating_DSotM(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Hit-tests Rating_rect, x 842 to 1040, which covers both halves and the 2-pixel gap. It
	/// cannot tell which half was clicked; the per-half button methods below can.
	/// </summary>
	public static bool button_Rating(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Rating(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Rating_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The right half, drawn at 942, 228, size 98 by 71.
	/// </summary>
	public static void draw_Rating_DMTnT(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Rating_DMTnT_x + offsetX, Rating_DMTnT_y + offsetY, Rating_DMTnT_width, Rating_DMTnT_height), Rating_DMTnT);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is the right half, 942 to 1040 by 228 to 299.
	/// </summary>
	public static bool button_Rating_DMTnT(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Rating_DMTnT(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Rating_DMTnT_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The left half, drawn at 842, 228, size 98 by 71.
	/// </summary>
	public static void draw_Rating_DSotM(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(Rating_DSotM_x + offsetX, Rating_DSotM_y + offsetY, Rating_DSotM_width, Rating_DSotM_height), Rating_DSotM);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is the left half, 842 to 940. A click at x 941 falls between the halves and is
	/// reported only by button_Rating.
	/// </summary>
	public static bool button_Rating_DSotM(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_Rating_DSotM(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = Rating_DSotM_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// The level image has no button method in this class; it is only drawn.
	/// </summary>
	public static void draw_levelImage(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(levelImage_x + offsetX, levelImage_y + offsetY, levelImage_width, levelImage_height), levelImage);
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty GUI.Box in the active skin's box style, tinted by the given color, over the
	/// 1216 by 70 region at 100, 151. Like DrawTexture, GUI.Box renders only during Repaint.
	/// </summary>
	public static void draw_levelsDirPath_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(levelsDirPath_area_x + offsetX, levelsDirPath_area_y + offsetY, levelsDirPath_area_width, levelsDirPath_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Draws whatever texture designerAvatar holds when the call is made, at 848, 759.
	/// </summary>
	public static void draw_designerAvatar(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(designerAvatar_x + offsetX, designerAvatar_y + offsetY, designerAvatar_width, designerAvatar_height), designerAvatar);
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty tinted box over 844 to 1308 by 609 to 757.
	/// </summary>
	public static void draw_levelDescription_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(levelDescription_area_x + offsetX, levelDescription_area_y + offsetY, levelDescription_area_width, levelDescription_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty tinted box over 932 to 1308 by 771 to 817.
	/// </summary>
	public static void draw_designerName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(designerName_area_x + offsetX, designerName_area_y + offsetY, designerName_area_width, designerName_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Draws the row parts in this order: upload background, the two boxes, the highlight bar, then
	/// the bar. Later parts paint over earlier ones where they overlap, and both bar textures are
	/// drawn on every call.
	/// </summary>
	public static void draw_levelItem(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		draw_levelItem_uploadBackground(offsetX, offsetY, alpha, r, g, b);
		draw_levelItem_name_area(offsetX, offsetY, alpha, r, g, b);
		draw_levelItem_item_area(offsetX, offsetY, alpha, r, g, b);
		draw_levelItem_barHighlight(offsetX, offsetY, alpha, r, g, b);
		draw_levelItem_bar(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// The row's hit area is 77 to 851 by 234 to 322. With offsetY 88 it becomes y 322 to 410,
	/// directly below the unshifted row.
	/// </summary>
	public static bool button_levelItem(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_levelItem(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = levelItem_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 695, 253 plus the offset, at the right end of the row.
	/// </summary>
	public static void draw_levelItem_uploadBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(levelItem_uploadBackground_x + offsetX, levelItem_uploadBackground_y + offsetY, levelItem_uploadBackground_width, levelItem_uploadBackground_height), levelItem_uploadBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty tinted box over 98 to 693 by 254 to 300.
	/// </summary>
	public static void draw_levelItem_name_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(levelItem_name_area_x + offsetX, levelItem_name_area_y + offsetY, levelItem_name_area_width, levelItem_name_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty tinted box over 98 to 827 by 248 to 309. It ends one pixel before the upload
	/// background's right edge at 828.
	/// </summary>
	public static void draw_levelItem_item_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(levelItem_item_area_x + offsetX, levelItem_item_area_y + offsetY, levelItem_item_area_width, levelItem_item_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// The highlight texture at 77, 234. draw_levelItem paints it before the bar.
	/// </summary>
	public static void draw_levelItem_barHighlight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(levelItem_barHighlight_x + offsetX, levelItem_barHighlight_y + offsetY, levelItem_barHighlight_width, levelItem_barHighlight_height), levelItem_barHighlight);
		GUI.color = color;
	}

	/// <summary>
	/// Painted last in draw_levelItem, so its texture lies on top of the highlight.
	/// </summary>
	public static void draw_levelItem_bar(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(levelItem_bar_x + offsetX, levelItem_bar_y + offsetY, levelItem_bar_width, levelItem_bar_height), levelItem_bar);
		GUI.color = color;
	}

	/// <summary>
	/// Paints an empty tinted box over 86 to 836 by 248 to 752.
	/// </summary>
	public static void draw_levelScroller_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(levelScroller_area_x + offsetX, levelScroller_area_y + offsetY, levelScroller_area_width, levelScroller_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Draws the texture held in buttonCreateLevel at 302, 720. Each button method in this class
	/// calls its draw method only on Repaint.
	/// </summary>
	public static void draw_buttonCreateLevel(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonCreateLevel_x + offsetX, buttonCreateLevel_y + offsetY, buttonCreateLevel_width, buttonCreateLevel_height), buttonCreateLevel);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 302 to 586 by 720 to 861, identical to button_buttonSubscribe's.
	/// </summary>
	public static bool button_buttonCreateLevel(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonCreateLevel(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonCreateLevel_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 302, 487, 233 pixels above the Create button's position.
	/// </summary>
	public static void draw_buttonCreateFirstLevel(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonCreateFirstLevel_x + offsetX, buttonCreateFirstLevel_y + offsetY, buttonCreateFirstLevel_width, buttonCreateFirstLevel_height), buttonCreateFirstLevel);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 302 to 586 by 487 to 628, identical to button_buttonSubscribeNoLevels's.
	/// </summary>
	public static bool button_buttonCreateFirstLevel(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonCreateFirstLevel(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonCreateFirstLevel_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at the same position as the Create button, 302, 720.
	/// </summary>
	public static void draw_buttonSubscribe(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonSubscribe_x + offsetX, buttonSubscribe_y + offsetY, buttonSubscribe_width, buttonSubscribe_height), buttonSubscribe);
		GUI.color = color;
	}

	/// <summary>
	/// Has the same rect as the Create button. With both shown, a click is reported by whichever
	/// method the caller runs first, and the other returns false.
	/// </summary>
	public static bool button_buttonSubscribe(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonSubscribe(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonSubscribe_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at the same position as the CreateFirstLevel button, 302, 487.
	/// </summary>
	public static void draw_buttonSubscribeNoLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonSubscribeNoLevels_x + offsetX, buttonSubscribeNoLevels_y + offsetY, buttonSubscribeNoLevels_width, buttonSubscribeNoLevels_height), buttonSubscribeNoLevels);
		GUI.color = color;
	}

	/// <summary>
	/// Shares its rect with button_buttonCreateFirstLevel, so call order decides which of the two
	/// reports a click.
	/// </summary>
	public static bool button_buttonSubscribeNoLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonSubscribeNoLevels(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonSubscribeNoLevels_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at the top right, 1032, 93.
	/// </summary>
	public static void draw_buttonYourWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonYourWorkshop_x + offsetX, buttonYourWorkshop_y + offsetY, buttonYourWorkshop_width, buttonYourWorkshop_height), buttonYourWorkshop);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is the top-right tab, 1032 to 1316 by 93 to 234.
	/// </summary>
	public static bool button_buttonYourWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonYourWorkshop(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonYourWorkshop_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 384, 93, directly right of buttonLevels.
	/// </summary>
	public static void draw_buttonYourLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonYourLevels_x + offsetX, buttonYourLevels_y + offsetY, buttonYourLevels_width, buttonYourLevels_height), buttonYourLevels);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 384 to 668. Its left edge is buttonLevels' right edge, and Contains excludes
	/// that right edge, so a click at x 384 goes to this button only.
	/// </summary>
	public static bool button_buttonYourLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonYourLevels(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonYourLevels_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 100, 93, the top-left of the tab row.
	/// </summary>
	public static void draw_buttonLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonLevels_x + offsetX, buttonLevels_y + offsetY, buttonLevels_width, buttonLevels_height), buttonLevels);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 100 to 384 by 93 to 234. Its left edge lines up with buttonBack and
	/// levelsDirPath_area at x 100.
	/// </summary>
	public static bool button_buttonLevels(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonLevels(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonLevels_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 100, 846 plus the offset.
	/// </summary>
	public static void draw_buttonBack(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonBack_x + offsetX, buttonBack_y + offsetY, buttonBack_width, buttonBack_height), buttonBack);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is the bottom-left button, 100 to 384 by 846 to 987.
	/// </summary>
	public static bool button_buttonBack(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonBack(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonBack_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 741, 846 plus the offset.
	/// </summary>
	public static void draw_buttonOpenInWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonOpenInWorkshop_x + offsetX, buttonOpenInWorkshop_y + offsetY, buttonOpenInWorkshop_width, buttonOpenInWorkshop_height), buttonOpenInWorkshop);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is 741 to 1025 by 846 to 987. Because Contains excludes the right edge and Play
	/// starts at 1026, points with x from 1025 up to 1026 belong to neither button.
	/// </summary>
	public static bool button_buttonOpenInWorkshop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonOpenInWorkshop(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonOpenInWorkshop_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Drawn at 1026, 846 plus the offset.
	/// </summary>
	public static void draw_buttonPlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(buttonPlay_x + offsetX, buttonPlay_y + offsetY, buttonPlay_width, buttonPlay_height), buttonPlay);
		GUI.color = color;
	}

	/// <summary>
	/// The hit area is the bottom-right button, 1026 to 1310 by 846 to 987.
	/// </summary>
	public static bool button_buttonPlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		switch (typeForControl)
		{
		case EventType.Repaint:
			draw_buttonPlay(offsetX, offsetY, alpha, r, g, b);
			break;
		case EventType.MouseDown:
		{
			Rect rect2 = buttonPlay_rect;
			rect2.x += offsetX;
			rect2.y += offsetY;
			if (Event.current.button == 0 && rect2.Contains(GameCursor.position))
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
	/// Paints an empty tinted box over 899 to 1272 by 432 to 652.
	/// </summary>
	public static void draw_whenEmpty_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.Box(new Rect(whenEmpty_area_x + offsetX, whenEmpty_area_y + offsetY, whenEmpty_area_width, whenEmpty_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Paints the frame texture at 37, 73, size 1344 by 968 plus the offset.
	/// </summary>
	public static void draw_box(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
		GUI.color = color;
	}

	/// <summary>
	/// Fills the 1920 by 1080 rect at the given offset. With alpha below 1, anything drawn earlier
	/// in the frame shows through.
	/// </summary>
	public static void draw_darkBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(darkBackground_x + offsetX, darkBackground_y + offsetY, darkBackground_width, darkBackground_height), darkBackground);
		GUI.color = color;
	}

	/// <summary>
	/// Draws every leaf element at offset zero and a full white tint, in the listed order. It calls
	/// neither init nor the composite draws. Later elements paint over earlier ones where they
	/// overlap, and all of it has a visible effect only during a Repaint event.
	/// </summary>
	public static void draw_document()
	{
		draw_Controls_rating1();
		draw_Controls_rating2();
		draw_Controls_rating3();
		draw_Controls_rating4();
		draw_Controls_rating5();
		draw_Controls_ratingBackground();
		draw_Controls_duplicate();
		draw_Controls_delete();
		draw_Controls_thumbsDownSelected();
		draw_Controls_thumbsUpSelected();
		draw_Controls_thumbsDown();
		draw_Controls_thumbsUp();
		// From here on come the elements outside the controls strip: the bar, the rating halves,
		// the level details and then the list row parts.
		draw_controlsBar();
		draw_Rating_DMTnT();
		draw_Rating_DSotM();
		draw_levelImage();
		draw_levelsDirPath_area();
		draw_designerAvatar();
		draw_levelDescription_area();
		draw_designerName_area();
		draw_levelItem_uploadBackground();
		draw_levelItem_name_area();
		draw_levelItem_item_area();
		draw_levelItem_barHighlight();
		draw_levelItem_bar();
		draw_levelScroller_area();
		// All ten buttons are drawn here, including both members of each pair that shares a
		// position.
		draw_buttonCreateLevel();
		draw_buttonCreateFirstLevel();
		draw_buttonSubscribe();
		draw_buttonSubscribeNoLevels();
		draw_buttonYourWorkshop();
		draw_buttonYourLevels();
		draw_buttonLevels();
		draw_buttonBack();
		draw_buttonOpenInWorkshop();
		draw_buttonPlay();
		draw_whenEmpty_area();
		draw_box();
		// darkBackground is painted last and covers the whole 1920 by 1080 area from the origin.
		draw_darkBackground();
	}
}
