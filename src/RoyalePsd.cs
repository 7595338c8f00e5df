/*
 * Keeps a fixed screen layout as static position fields, measured on the 1920 by 1080 canvas that
 * darkBackground fills, and paints it with Unity's immediate-mode GUI. The layout has a title,
 * stat boxes, fifteen player rows and three buttons. init must run before the first draw to load
 * the Texture fields from Resources; until then they stay null. Each draw_ method tints GUI.color,
 * draws one piece at its stored position plus a caller offset, and then restores the color. Each
 * button_ method paints on Repaint and, on MouseDown, reports a left press inside its stored Rect,
 * while draw_document paints every piece back to front. All of these calls belong inside an OnGUI
 * pass.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so callers use the class without an instance and share one set of
/// positions and textures. Assigning a field moves that piece for every later draw anywhere in the
/// program.
/// </summary>
public class RoyalePsd
{
    /// <summary>
    /// Guards init so the Resources loads run once. Only init sets it, and nothing clears it, so
    /// every later call returns at once.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// Positions are GUI pixels with the origin at the top left and y growing downward, so the
    /// title spans x 202 to 1125 and y 133 to 204. The draw method reads these float fields, not
    /// RoyaleTitle_rect.
    /// </summary>
    public static float RoyaleTitle_x= 202;
    public static float RoyaleTitle_y= 133;
    public static float RoyaleTitle_width= 923;
    public static float RoyaleTitle_height= 71;
    public static string RoyaleTitle_value= "";
    /// <summary>
    /// Built once from literal numbers when the type initializes. Rect is a struct held by value,
    /// so a later change to RoyaleTitle_x or its siblings does not reach this field, and a change
    /// here does not reach them.
    /// </summary>
    public static Rect RoyaleTitle_rect = new Rect(202,133,923,71);
    /// <summary>
    /// Null until init assigns it.
    /// </summary>
    public static Texture RoyaleTitle;

    /// <summary>
    /// The six stat boxes share x 445, width 464 and height 46, and stack from y 304 down to y 698.
    /// The gaps between boxes are 30, 38, 30, 33 and 33 pixels. For example, 380 minus (304 plus
    /// 46) gives the 30 below this first box.
    /// </summary>
    public static float StatsPlayed_area_x= 445;
    public static float StatsPlayed_area_y= 304;
    public static float StatsPlayed_area_width= 464;
    public static float StatsPlayed_area_height= 46;
    public static string StatsPlayed_area_value= "";
    public static Rect StatsPlayed_area_rect = new Rect(445,304,464,46);

    public static float StatsWon_area_x= 445;
    public static float StatsWon_area_y= 380;
    public static float StatsWon_area_width= 464;
    public static float StatsWon_area_height= 46;
    public static string StatsWon_area_value= "";
    public static Rect StatsWon_area_rect = new Rect(445,380,464,46);

    public static float StatsTimesSecond_area_x= 445;
    public static float StatsTimesSecond_area_y= 464;
    public static float StatsTimesSecond_area_width= 464;
    public static float StatsTimesSecond_area_height= 46;
    public static string StatsTimesSecond_area_value= "";
    public static Rect StatsTimesSecond_area_rect = new Rect(445,464,464,46);

    public static float StatsTopFive_area_x= 445;
    public static float StatsTopFive_area_y= 540;
    public static float StatsTopFive_area_width= 464;
    public static float StatsTopFive_area_height= 46;
    public static string StatsTopFive_area_value= "";
    public static Rect StatsTopFive_area_rect = new Rect(445,540,464,46);

    public static float StatsTimeInRoyale_area_x= 445;
    public static float StatsTimeInRoyale_area_y= 619;
    public static float StatsTimeInRoyale_area_width= 464;
    public static float StatsTimeInRoyale_area_height= 46;
    public static string StatsTimeInRoyale_area_value= "";
    public static Rect StatsTimeInRoyale_area_rect = new Rect(445,619,464,46);

    public static float StatsMetersRan_area_x= 445;
    public static float StatsMetersRan_area_y= 698;
    public static float StatsMetersRan_area_width= 464;
    public static float StatsMetersRan_area_height= 46;
    public static string StatsMetersRan_area_value= "";
    public static Rect StatsMetersRan_area_rect = new Rect(445,698,464,46);

    /// <summary>
    /// The two info boxes share x 822. This one ends at y 903 and the next starts at 911, which
    /// leaves an 8 pixel gap. The next box is also one pixel wider and nine taller.
    /// </summary>
    public static float royaleInfoNumOfPlayers_area_x= 822;
    public static float royaleInfoNumOfPlayers_area_y= 849;
    public static float royaleInfoNumOfPlayers_area_width= 305;
    public static float royaleInfoNumOfPlayers_area_height= 54;
    public static string royaleInfoNumOfPlayers_area_value= "";
    public static Rect royaleInfoNumOfPlayers_area_rect = new Rect(822,849,305,54);

    public static float royaleInfoTimeInQueue_area_x= 822;
    public static float royaleInfoTimeInQueue_area_y= 911;
    public static float royaleInfoTimeInQueue_area_width= 306;
    public static float royaleInfoTimeInQueue_area_height= 63;
    public static string royaleInfoTimeInQueue_area_value= "";
    public static Rect royaleInfoTimeInQueue_area_rect = new Rect(822,911,306,63);

    /// <summary>
    /// Each of the fifteen player rows has three rectangles. The whole row is the button hit area,
    /// the name area is inset 12 pixels from the left and 8 from the top, and the bar repeats the
    /// row's numbers. This row's hit area is x 1374 to 1821 and y 874 to 937, the lowest of the
    /// fifteen.
    /// </summary>
    public static float player15_x= 1374;
    public static float player15_y= 874;
    public static float player15_width= 447;
    public static float player15_height= 63;
    public static string player15_value= "";
    public static Rect player15_rect = new Rect(1374,874,447,63);

    /// <summary>
    /// Within the row, the name box ends at x 1733 and y 928. That leaves 88 pixels on the right
    /// and 9 at the bottom of the row outside the box.
    /// </summary>
    public static float player15_name_area_x= 1386;
    public static float player15_name_area_y= 882;
    public static float player15_name_area_width= 347;
    public static float player15_name_area_height= 46;
    public static string player15_name_area_value= "";
    public static Rect player15_name_area_rect = new Rect(1386,882,347,46);

    /// <summary>
    /// Same numbers as player15_rect, so the bar texture fills exactly the clickable area.
    /// </summary>
    public static float player15_bar_x= 1374;
    public static float player15_bar_y= 874;
    public static float player15_bar_width= 447;
    public static float player15_bar_height= 63;
    public static string player15_bar_value= "";
    public static Rect player15_bar_rect = new Rect(1374,874,447,63);
    public static Texture player15_bar;

    /// <summary>
    /// Row 14 spans y 820 to 883, so its bottom 9 pixels overlap the top of row 15, which starts at
    /// 874. A press with y from 874 up to 883 lies in both hit rects.
    /// </summary>
    public static float player14_x= 1374;
    public static float player14_y= 820;
    public static float player14_width= 447;
    public static float player14_height= 63;
    public static string player14_value= "";
    public static Rect player14_rect = new Rect(1374,820,447,63);

    public static float player14_name_area_x= 1386;
    public static float player14_name_area_y= 828;
    public static float player14_name_area_width= 347;
    public static float player14_name_area_height= 46;
    public static string player14_name_area_value= "";
    public static Rect player14_name_area_rect = new Rect(1386,828,347,46);

    public static float player14_bar_x= 1374;
    public static float player14_bar_y= 820;
    public static float player14_bar_width= 447;
    public static float player14_bar_height= 63;
    public static string player14_bar_value= "";
    public static Rect player14_bar_rect = new Rect(1374,820,447,63);
    public static Texture player14_bar;

    /// <summary>
    /// Row 13 spans y 769 to 832 and overlaps row 14, which starts at 820, by 12 pixels.
    /// </summary>
    public static float player13_x= 1374;
    public static float player13_y= 769;
    public static float player13_width= 447;
    public static float player13_height= 63;
    public static string player13_value= "";
    public static Rect player13_rect = new Rect(1374,769,447,63);

    public static float player13_name_area_x= 1386;
    public static float player13_name_area_y= 777;
    public static float player13_name_area_width= 347;
    public static float player13_name_area_height= 46;
    public static string player13_name_area_value= "";
    public static Rect player13_name_area_rect = new Rect(1386,777,347,46);

    public static float player13_bar_x= 1374;
    public static float player13_bar_y= 769;
    public static float player13_bar_width= 447;
    public static float player13_bar_height= 63;
    public static string player13_bar_value= "";
    public static Rect player13_bar_rect = new Rect(1374,769,447,63);
    public static Texture player13_bar;

    /// <summary>
    /// Row 12 spans y 715 to 778, and its last 9 pixels overlap row 13 at 769.
    /// </summary>
    public static float player12_x= 1374;
    public static float player12_y= 715;
    public static float player12_width= 447;
    public static float player12_height= 63;
    public static string player12_value= "";
    public static Rect player12_rect = new Rect(1374,715,447,63);

    public static float player12_name_area_x= 1386;
    public static float player12_name_area_y= 723;
    public static float player12_name_area_width= 347;
    public static float player12_name_area_height= 46;
    public static string player12_name_area_value= "";
    public static Rect player12_name_area_rect = new Rect(1386,723,347,46);

    public static float player12_bar_x= 1374;
    public static float player12_bar_y= 715;
    public static float player12_bar_width= 447;
    public static float player12_bar_height= 63;
    public static string player12_bar_value= "";
    public static Rect player12_bar_rect = new Rect(1374,715,447,63);
    public static Texture player12_bar;

    /// <summary>
    /// Row 11 spans y 664 to 727 and shares 12 pixels with row 12, which begins at 715.
    /// </summary>
    public static float player11_x= 1374;
    public static float player11_y= 664;
    public static float player11_width= 447;
    public static float player11_height= 63;
    public static string player11_value= "";
    public static Rect player11_rect = new Rect(1374,664,447,63);

    public static float player11_name_area_x= 1386;
    public static float player11_name_area_y= 672;
    public static float player11_name_area_width= 347;
    public static float player11_name_area_height= 46;
    public static string player11_name_area_value= "";
    public static Rect player11_name_area_rect = new Rect(1386,672,347,46);

    public static float player11_bar_x= 1374;
    public static float player11_bar_y= 664;
    public static float player11_bar_width= 447;
    public static float player11_bar_height= 63;
    public static string player11_bar_value= "";
    public static Rect player11_bar_rect = new Rect(1374,664,447,63);
    public static Texture player11_bar;

    /// <summary>
    /// Row 10 spans y 610 to 673, and 9 of them overlap row 11 at 664.
    /// </summary>
    public static float player10_x= 1374;
    public static float player10_y= 610;
    public static float player10_width= 447;
    public static float player10_height= 63;
    public static string player10_value= "";
    public static Rect player10_rect = new Rect(1374,610,447,63);

    public static float player10_name_area_x= 1386;
    public static float player10_name_area_y= 618;
    public static float player10_name_area_width= 347;
    public static float player10_name_area_height= 46;
    public static string player10_name_area_value= "";
    public static Rect player10_name_area_rect = new Rect(1386,618,347,46);

    public static float player10_bar_x= 1374;
    public static float player10_bar_y= 610;
    public static float player10_bar_width= 447;
    public static float player10_bar_height= 63;
    public static string player10_bar_value= "";
    public static Rect player10_bar_rect = new Rect(1374,610,447,63);
    public static Texture player10_bar;

    /// <summary>
    /// Row 9 spans y 559 to 622 and overlaps row 10, which begins at 610, by 12 pixels.
    /// </summary>
    public static float player9_x= 1374;
    public static float player9_y= 559;
    public static float player9_width= 447;
    public static float player9_height= 63;
    public static string player9_value= "";
    public static Rect player9_rect = new Rect(1374,559,447,63);

    public static float player9_name_area_x= 1386;
    public static float player9_name_area_y= 567;
    public static float player9_name_area_width= 347;
    public static float player9_name_area_height= 46;
    public static string player9_name_area_value= "";
    public static Rect player9_name_area_rect = new Rect(1386,567,347,46);

    public static float player9_bar_x= 1374;
    public static float player9_bar_y= 559;
    public static float player9_bar_width= 447;
    public static float player9_bar_height= 63;
    public static string player9_bar_value= "";
    public static Rect player9_bar_rect = new Rect(1374,559,447,63);
    public static Texture player9_bar;

    /// <summary>
    /// Row 8 spans y 506 to 569, and its bottom 10 pixels overlap row 9 at 559.
    /// </summary>
    public static float player8_x= 1374;
    public static float player8_y= 506;
    public static float player8_width= 447;
    public static float player8_height= 63;
    public static string player8_value= "";
    public static Rect player8_rect = new Rect(1374,506,447,63);

    public static float player8_name_area_x= 1386;
    public static float player8_name_area_y= 514;
    public static float player8_name_area_width= 347;
    public static float player8_name_area_height= 46;
    public static string player8_name_area_value= "";
    public static Rect player8_name_area_rect = new Rect(1386,514,347,46);

    public static float player8_bar_x= 1374;
    public static float player8_bar_y= 506;
    public static float player8_bar_width= 447;
    public static float player8_bar_height= 63;
    public static string player8_bar_value= "";
    public static Rect player8_bar_rect = new Rect(1374,506,447,63);
    public static Texture player8_bar;

    /// <summary>
    /// Row 7 spans y 455 to 518 and overlaps row 8, which begins at 506, by 12 pixels.
    /// </summary>
    public static float player7_x= 1374;
    public static float player7_y= 455;
    public static float player7_width= 447;
    public static float player7_height= 63;
    public static string player7_value= "";
    public static Rect player7_rect = new Rect(1374,455,447,63);

    public static float player7_name_area_x= 1386;
    public static float player7_name_area_y= 463;
    public static float player7_name_area_width= 347;
    public static float player7_name_area_height= 46;
    public static string player7_name_area_value= "";
    public static Rect player7_name_area_rect = new Rect(1386,463,347,46);

    public static float player7_bar_x= 1374;
    public static float player7_bar_y= 455;
    public static float player7_bar_width= 447;
    public static float player7_bar_height= 63;
    public static string player7_bar_value= "";
    public static Rect player7_bar_rect = new Rect(1374,455,447,63);
    public static Texture player7_bar;

    /// <summary>
    /// Row 6 spans y 401 to 464, and its bottom 9 pixels overlap row 7 at 455.
    /// </summary>
    public static float player6_x= 1374;
    public static float player6_y= 401;
    public static float player6_width= 447;
    public static float player6_height= 63;
    public static string player6_value= "";
    public static Rect player6_rect = new Rect(1374,401,447,63);

    public static float player6_name_area_x= 1386;
    public static float player6_name_area_y= 409;
    public static float player6_name_area_width= 347;
    public static float player6_name_area_height= 46;
    public static string player6_name_area_value= "";
    public static Rect player6_name_area_rect = new Rect(1386,409,347,46);

    public static float player6_bar_x= 1374;
    public static float player6_bar_y= 401;
    public static float player6_bar_width= 447;
    public static float player6_bar_height= 63;
    public static string player6_bar_value= "";
    public static Rect player6_bar_rect = new Rect(1374,401,447,63);
    public static Texture player6_bar;

    /// <summary>
    /// Row 5 spans y 350 to 413 and shares 12 pixels with row 6, which begins at 401.
    /// </summary>
    public static float player5_x= 1374;
    public static float player5_y= 350;
    public static float player5_width= 447;
    public static float player5_height= 63;
    public static string player5_value= "";
    public static Rect player5_rect = new Rect(1374,350,447,63);

    public static float player5_name_area_x= 1386;
    public static float player5_name_area_y= 358;
    public static float player5_name_area_width= 347;
    public static float player5_name_area_height= 46;
    public static string player5_name_area_value= "";
    public static Rect player5_name_area_rect = new Rect(1386,358,347,46);

    public static float player5_bar_x= 1374;
    public static float player5_bar_y= 350;
    public static float player5_bar_width= 447;
    public static float player5_bar_height= 63;
    public static string player5_bar_value= "";
    public static Rect player5_bar_rect = new Rect(1374,350,447,63);
    public static Texture player5_bar;

    /// <summary>
    /// Row 4 spans y 298 to 361, and 11 of them overlap row 5 at 350.
    /// </summary>
    public static float player4_x= 1374;
    public static float player4_y= 298;
    public static float player4_width= 447;
    public static float player4_height= 63;
    public static string player4_value= "";
    public static Rect player4_rect = new Rect(1374,298,447,63);

    public static float player4_name_area_x= 1386;
    public static float player4_name_area_y= 306;
    public static float player4_name_area_width= 347;
    public static float player4_name_area_height= 46;
    public static string player4_name_area_value= "";
    public static Rect player4_name_area_rect = new Rect(1386,306,347,46);

    public static float player4_bar_x= 1374;
    public static float player4_bar_y= 298;
    public static float player4_bar_width= 447;
    public static float player4_bar_height= 63;
    public static string player4_bar_value= "";
    public static Rect player4_bar_rect = new Rect(1374,298,447,63);
    public static Texture player4_bar;

    /// <summary>
    /// Row 3 spans y 247 to 310 and overlaps row 4, which begins at 298, by 12 pixels.
    /// </summary>
    public static float player3_x= 1374;
    public static float player3_y= 247;
    public static float player3_width= 447;
    public static float player3_height= 63;
    public static string player3_value= "";
    public static Rect player3_rect = new Rect(1374,247,447,63);

    public static float player3_name_area_x= 1386;
    public static float player3_name_area_y= 255;
    public static float player3_name_area_width= 347;
    public static float player3_name_area_height= 46;
    public static string player3_name_area_value= "";
    public static Rect player3_name_area_rect = new Rect(1386,255,347,46);

    public static float player3_bar_x= 1374;
    public static float player3_bar_y= 247;
    public static float player3_bar_width= 447;
    public static float player3_bar_height= 63;
    public static string player3_bar_value= "";
    public static Rect player3_bar_rect = new Rect(1374,247,447,63);
    public static Texture player3_bar;

    /// <summary>
    /// Row 2 spans y 192 to 255, and its bottom 8 pixels overlap row 3 at 247.
    /// </summary>
    public static float player2_x= 1374;
    public static float player2_y= 192;
    public static float player2_width= 447;
    public static float player2_height= 63;
    public static string player2_value= "";
    public static Rect player2_rect = new Rect(1374,192,447,63);

    public static float player2_name_area_x= 1386;
    public static float player2_name_area_y= 200;
    public static float player2_name_area_width= 347;
    public static float player2_name_area_height= 46;
    public static string player2_name_area_value= "";
    public static Rect player2_name_area_rect = new Rect(1386,200,347,46);

    public static float player2_bar_x= 1374;
    public static float player2_bar_y= 192;
    public static float player2_bar_width= 447;
    public static float player2_bar_height= 63;
    public static string player2_bar_value= "";
    public static Rect player2_bar_rect = new Rect(1374,192,447,63);
    public static Texture player2_bar;

    /// <summary>
    /// Row 1 is the topmost and spans y 142 to 205. It overlaps row 2 at 192 by 13 pixels, the
    /// widest overlap of any adjacent pair, and sits 75 pixels below the top of bg.
    /// </summary>
    public static float player1_x= 1374;
    public static float player1_y= 142;
    public static float player1_width= 447;
    public static float player1_height= 63;
    public static string player1_value= "";
    public static Rect player1_rect = new Rect(1374,142,447,63);

    public static float player1_name_area_x= 1386;
    public static float player1_name_area_y= 150;
    public static float player1_name_area_width= 347;
    public static float player1_name_area_height= 46;
    public static string player1_name_area_value= "";
    public static Rect player1_name_area_rect = new Rect(1386,150,347,46);

    public static float player1_bar_x= 1374;
    public static float player1_bar_y= 142;
    public static float player1_bar_width= 447;
    public static float player1_bar_height= 63;
    public static string player1_bar_value= "";
    public static Rect player1_bar_rect = new Rect(1374,142,447,63);
    public static Texture player1_bar;

    /// <summary>
    /// Spans x 186 to 470 and y 831 to 972, at the bottom left of box.
    /// </summary>
    public static float exitRoyale_x= 186;
    public static float exitRoyale_y= 831;
    public static float exitRoyale_width= 284;
    public static float exitRoyale_height= 141;
    public static string exitRoyale_value= "";
    public static Rect exitRoyale_rect = new Rect(186,831,284,141);
    public static Texture exitRoyale;

    /// <summary>
    /// Same numbers as exitRoyale, so both buttons test one area. In draw_document, leaveQueue is
    /// painted second, on top of exitRoyale.
    /// </summary>
    public static float leaveQueue_x= 186;
    public static float leaveQueue_y= 831;
    public static float leaveQueue_width= 284;
    public static float leaveQueue_height= 141;
    public static string leaveQueue_value= "";
    public static Rect leaveQueue_rect = new Rect(186,831,284,141);
    public static Texture leaveQueue;

    /// <summary>
    /// Starts 41 pixels right of exitRoyale's right edge (511 minus 470) and 3 pixels lower, so it
    /// spans y 834 to 975.
    /// </summary>
    public static float startQueue_x= 511;
    public static float startQueue_y= 834;
    public static float startQueue_width= 284;
    public static float startQueue_height= 141;
    public static string startQueue_value= "";
    public static Rect startQueue_rect = new Rect(511,834,284,141);
    public static Texture startQueue;

    /// <summary>
    /// Spans x 1304 to 1888 and y 67 to 1013, enclosing all player rows. That leaves 70 pixels of
    /// margin on the left and 67 on the right, with 75 above row 1 and 76 below row 15.
    /// </summary>
    public static float bg_x= 1304;
    public static float bg_y= 67;
    public static float bg_width= 584;
    public static float bg_height= 946;
    public static string bg_value= "";
    public static Rect bg_rect = new Rect(1304,67,584,946);
    public static Texture bg;

    /// <summary>
    /// Spans x 115 to 1459 and y 56 to 1024. It overlaps bg across x 1304 to 1459, and bg covers
    /// that strip because it is drawn later.
    /// </summary>
    public static float box_x= 115;
    public static float box_y= 56;
    public static float box_width= 1344;
    public static float box_height= 968;
    public static string box_value= "";
    public static Rect box_rect = new Rect(115,56,1344,968);
    public static Texture box;

    /// <summary>
    /// Covers the whole 1920 by 1080 canvas from the origin, so it lies under everything else.
    /// </summary>
    public static float darkBackground_x= 0;
    public static float darkBackground_y= 0;
    public static float darkBackground_width= 1920;
    public static float darkBackground_height= 1080;
    public static string darkBackground_value= "";
    public static Rect darkBackground_rect = new Rect(0,0,1920,1080);
    public static Texture darkBackground;

    /// <summary>
    /// Fills the Texture fields from a Resources folder's RoyalePsd subfolder. Resources.Load
    /// returns null when no Texture exists at a path, so a missing asset leaves its field null
    /// without an exception.
    /// </summary>
    public static void init () {
        if (inited) return;
        // Set before any load runs, so a load that returns null still counts as done and is not
        // tried again by a later call.
        inited=true;
        RoyaleTitle=Resources.Load<Texture>("RoyalePsd/RoyaleTitle");
        player15_bar=Resources.Load<Texture>("RoyalePsd/player15_bar");
        player14_bar=Resources.Load<Texture>("RoyalePsd/player15_bar");
        player13_bar=Resources.Load<Texture>("RoyalePsd/player13_bar");
        player12_bar=Resources.Load<Texture>("RoyalePsd/player12_bar");
        player11_bar=Resources.Load<Texture>("RoyalePsd/player11_bar");
        player10_bar=Resources.Load<Texture>("RoyalePsd/player10_bar");
        player9_bar=Resources.Load<Texture>("RoyalePsd/player9_bar");
        player8_bar=Resources.Load<Texture>("RoyalePsd/player10_bar");
        player7_bar=Resources.Load<Texture>("RoyalePsd/player9_bar");
        player6_bar=Resources.Load<Texture>("RoyalePsd/player9_bar");
        player5_bar=Resources.Load<Texture>("RoyalePsd/player9_bar");
        player4_bar=Resources.Load<Texture>("RoyalePsd/player4_bar");
        player3_bar=Resources.Load<Texture>("RoyalePsd/player4_bar");
        player2_bar=Resources.Load<Texture>("RoyalePsd/player4_bar");
        player1_bar=Resources.Load<Texture>("RoyalePsd/player4_bar");
        exitRoyale=Resources.Load<Texture>("RoyalePsd/exitRoyale");
        leaveQueue=Resources.Load<Texture>("RoyalePsd/exitRoyale");
        startQueue=Resources.Load<Texture>("RoyalePsd/exitRoyale");
        bg=Resources.Load<Texture>("RoyalePsd/bg");
        box=Resources.Load<Texture>("RoyalePsd/box");
        darkBackground=Resources.Load<Texture>("RoyalePsd/darkBackground");
    }

    /// <summary>
    /// Draws the title texture stretched to its stored size at the stored position plus the offset.
    /// Offsets move the title but never resize it, so offsetX -202 puts its left edge at x 0. r, g,
    /// b and alpha tint it through GUI.color; their defaults, opaque white, leave the image
    /// unchanged.
    /// </summary>
    public static void draw_RoyaleTitle(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        // Saved so the tint applies to this call only. Without the restore, every later GUI
        // control in the same OnGUI pass would inherit it.
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(RoyaleTitle_x+offsetX, RoyaleTitle_y+offsetY, RoyaleTitle_width, RoyaleTitle_height),
            RoyaleTitle);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws an empty GUI.Box with the current skin's box style, since the stat areas have no
    /// texture of their own. The tint still applies, so alpha 0.5 multiplies the box's own alpha by
    /// one half.
    /// </summary>
    public static void draw_StatsPlayed_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsPlayed_area_x+offsetX, StatsPlayed_area_y+offsetY, StatsPlayed_area_width, StatsPlayed_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Same pattern as draw_StatsPlayed_area, 76 pixels lower at y 380. With offsetY -76 it would
    /// land exactly on that box.
    /// </summary>
    public static void draw_StatsWon_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsWon_area_x+offsetX, StatsWon_area_y+offsetY, StatsWon_area_width, StatsWon_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Box at y 464, 84 pixels below the previous one, the largest step among the six stat boxes.
    /// </summary>
    public static void draw_StatsTimesSecond_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsTimesSecond_area_x+offsetX, StatsTimesSecond_area_y+offsetY, StatsTimesSecond_area_width, StatsTimesSecond_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Box at y 540, ending at 586.
    /// </summary>
    public static void draw_StatsTopFive_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsTopFive_area_x+offsetX, StatsTopFive_area_y+offsetY, StatsTopFive_area_width, StatsTopFive_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Box at y 619, 33 pixels below the bottom of the one above.
    /// </summary>
    public static void draw_StatsTimeInRoyale_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsTimeInRoyale_area_x+offsetX, StatsTimeInRoyale_area_y+offsetY, StatsTimeInRoyale_area_width, StatsTimeInRoyale_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Last stat box at y 698. Its bottom edge at 744 is the lowest of the six.
    /// </summary>
    public static void draw_StatsMetersRan_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(StatsMetersRan_area_x+offsetX, StatsMetersRan_area_y+offsetY, StatsMetersRan_area_width, StatsMetersRan_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws an empty box at x 822, y 849, 305 wide and 54 tall, below the stat boxes and to the
    /// right of where startQueue ends at x 795.
    /// </summary>
    public static void draw_royaleInfoNumOfPlayers_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(royaleInfoNumOfPlayers_area_x+offsetX, royaleInfoNumOfPlayers_area_y+offsetY, royaleInfoNumOfPlayers_area_width, royaleInfoNumOfPlayers_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws the second info box at x 822, y 911, 306 by 63. Its bottom at 974 lines up within a
    /// pixel of the buttons' bottoms.
    /// </summary>
    public static void draw_royaleInfoTimeInQueue_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(royaleInfoTimeInQueue_area_x+offsetX, royaleInfoTimeInQueue_area_y+offsetY, royaleInfoTimeInQueue_area_width, royaleInfoTimeInQueue_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Paints the row in two layers with the same offset and tint. The bar goes second, on top, and
    /// because its rectangle contains the name box, the box shows only through transparent parts of
    /// the bar texture.
    /// </summary>
    public static void draw_player15(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player15_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player15_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Paints and hit-tests row 15 as one IMGUI control, so call it once per OnGUI pass, in the
    /// same order every event. It returns true only during the MouseDown event of a left press
    /// inside the offset row. It reacts on the press, not the release, and a Repaint pass always
    /// returns false.
    /// </summary>
    public static bool button_player15(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        // Requested on every event, not just the ones handled below, so the ID sequence stays the
        // same across Layout, Repaint and mouse passes. Skipping it in one event would shift the
        // IDs of every control after it.
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        // The type is read for this control ID rather than straight from Event.current.type, so
        // Unity can filter the event for this control.
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        // Only Repaint draws. Layout, MouseUp, key events and any others fall through the switch
        // with changed still false.
        case EventType.Repaint:
            draw_player15(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player15_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            // Button 0 is the left mouse button. Rect.Contains counts the left and top edges but
            // not the right and bottom, so y 937 misses this row. The test point comes from
            // GameCursor.position, not from the event.
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                // Lets an enclosing GUI.BeginChangeCheck and EndChangeCheck pair see that this
                // control changed.
                GUI.changed=true;
                // Marks the event used, so controls called later in the same pass see
                // EventType.Used and skip it. Where rows overlap, only the first button called
                // claims the press.
                Event.current.Use();
            }
            break;        }
        // True only in the pass that consumed the press, so a caller that tests the result reacts
        // once per click.
        return changed;
    }

    /// <summary>
    /// Draws the row's name box as an empty skin-styled GUI.Box at x 1386, y 882, 347 by 46, tinted
    /// like the bar.
    /// </summary>
    public static void draw_player15_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player15_name_area_x+offsetX, player15_name_area_y+offsetY, player15_name_area_width, player15_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Stretches player15_bar over x 1374 to 1821 and y 874 to 937, the same area button_player15
    /// tests.
    /// </summary>
    public static void draw_player15_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player15_bar_x+offsetX, player15_bar_y+offsetY, player15_bar_width, player15_bar_height),
            player15_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Name box first, then the bar over it. With offsetY 54, row 14 would land exactly where row
    /// 15 sits.
    /// </summary>
    public static void draw_player14(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player14_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player14_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Same control pattern as button_player15. A press at y 878 with zero offset falls in both
    /// this row (820 to 883) and row 15, and whichever button runs first in the pass returns true.
    /// </summary>
    public static bool button_player14(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player14(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player14_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Empty box at x 1386, y 828, 8 pixels below the row's top edge.
    /// </summary>
    public static void draw_player14_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player14_name_area_x+offsetX, player14_name_area_y+offsetY, player14_name_area_width, player14_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Texture stretched over x 1374 to 1821 and y 820 to 883.
    /// </summary>
    public static void draw_player14_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player14_bar_x+offsetX, player14_bar_y+offsetY, player14_bar_width, player14_bar_height),
            player14_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Paints row 13's name box and then its bar, passing the same offset and tint to both.
    /// </summary>
    public static void draw_player13(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player13_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player13_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit-tests y 769 to 832 shifted by the offset. The last 12 of those pixels are shared with
    /// row 14, so call order decides who gets a press there.
    /// </summary>
    public static bool button_player13(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player13(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player13_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box for row 13 at y 777, ending at 823.
    /// </summary>
    public static void draw_player13_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player13_name_area_x+offsetX, player13_name_area_y+offsetY, player13_name_area_width, player13_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar texture over y 769 to 832, the same area as the hit rect.
    /// </summary>
    public static void draw_player13_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player13_bar_x+offsetX, player13_bar_y+offsetY, player13_bar_width, player13_bar_height),
            player13_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws the name box and then the bar for row 12.
    /// </summary>
    public static void draw_player12(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player12_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player12_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Reports a left press inside y 715 to 778 plus offsetY. With offsetY 20, that range becomes
    /// 735 to 798.
    /// </summary>
    public static bool button_player12(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player12(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player12_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 12's name box spans y 723 to 769, which ends exactly where row 13's hit area starts.
    /// </summary>
    public static void draw_player12_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player12_name_area_x+offsetX, player12_name_area_y+offsetY, player12_name_area_width, player12_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Stretches the row 12 texture over the full 447 by 63 row.
    /// </summary>
    public static void draw_player12_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player12_bar_x+offsetX, player12_bar_y+offsetY, player12_bar_width, player12_bar_height),
            player12_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Composite draw for row 11: name box first, bar on top.
    /// </summary>
    public static void draw_player11(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player11_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player11_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 664 to 727. A press at y 720 with no offset also lies in row 12 (715 to 778), so
    /// only the first of the two buttons called returns true.
    /// </summary>
    public static bool button_player11(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player11(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player11_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box at y 672, 46 tall, ending at 718.
    /// </summary>
    public static void draw_player11_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player11_name_area_x+offsetX, player11_name_area_y+offsetY, player11_name_area_width, player11_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 664 to 727.
    /// </summary>
    public static void draw_player11_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player11_bar_x+offsetX, player11_bar_y+offsetY, player11_bar_width, player11_bar_height),
            player11_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws row 10 as name box and bar with one shared tint.
    /// </summary>
    public static void draw_player10(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player10_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player10_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit area y 610 to 673. Its last 9 pixels overlap row 11.
    /// </summary>
    public static bool button_player10(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player10(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player10_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 10 name box from y 618 to 664, which meets the top of row 11's hit area.
    /// </summary>
    public static void draw_player10_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player10_name_area_x+offsetX, player10_name_area_y+offsetY, player10_name_area_width, player10_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar fills x 1374 to 1821, y 610 to 673.
    /// </summary>
    public static void draw_player10_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player10_bar_x+offsetX, player10_bar_y+offsetY, player10_bar_width, player10_bar_height),
            player10_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws the name box and bar for row 9.
    /// </summary>
    public static void draw_player9(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player9_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player9_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 559 to 622, which shares 12 pixels with row 10 at 610. At y 615 both rows claim the
    /// press.
    /// </summary>
    public static bool button_player9(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player9(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player9_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box for row 9 at y 567, ending at 613.
    /// </summary>
    public static void draw_player9_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player9_name_area_x+offsetX, player9_name_area_y+offsetY, player9_name_area_width, player9_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 559 to 622.
    /// </summary>
    public static void draw_player9_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player9_bar_x+offsetX, player9_bar_y+offsetY, player9_bar_width, player9_bar_height),
            player9_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Paints row 8's name box, then its bar over it.
    /// </summary>
    public static void draw_player8(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player8_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player8_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit area y 506 to 569, which shares 10 pixels with row 9.
    /// </summary>
    public static bool button_player8(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player8(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player8_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 8's name box at y 514, 46 tall.
    /// </summary>
    public static void draw_player8_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player8_name_area_x+offsetX, player8_name_area_y+offsetY, player8_name_area_width, player8_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over the whole row, y 506 to 569.
    /// </summary>
    public static void draw_player8_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player8_bar_x+offsetX, player8_bar_y+offsetY, player8_bar_width, player8_bar_height),
            player8_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws row 7 as two layers with the same offset.
    /// </summary>
    public static void draw_player7(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player7_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player7_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 455 to 518 plus offsetY. The last 12 pixels overlap row 8, which begins at 506.
    /// </summary>
    public static bool button_player7(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player7(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player7_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box at y 463, ending at 509.
    /// </summary>
    public static void draw_player7_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player7_name_area_x+offsetX, player7_name_area_y+offsetY, player7_name_area_width, player7_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 455 to 518.
    /// </summary>
    public static void draw_player7_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player7_bar_x+offsetX, player7_bar_y+offsetY, player7_bar_width, player7_bar_height),
            player7_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Name box, then bar, for row 6.
    /// </summary>
    public static void draw_player6(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player6_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player6_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit area y 401 to 464, which shares 9 pixels with row 7.
    /// </summary>
    public static bool button_player6(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player6(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player6_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 6's name box from y 409 to 455. It ends where row 7's hit area begins.
    /// </summary>
    public static void draw_player6_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player6_name_area_x+offsetX, player6_name_area_y+offsetY, player6_name_area_width, player6_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 401 to 464.
    /// </summary>
    public static void draw_player6_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player6_bar_x+offsetX, player6_bar_y+offsetY, player6_bar_width, player6_bar_height),
            player6_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws row 5's name box and bar.
    /// </summary>
    public static void draw_player5(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player5_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player5_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 350 to 413. Its bottom 12 pixels overlap row 6, so a press at y 405 reaches
    /// whichever of the two buttons is called first.
    /// </summary>
    public static bool button_player5(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player5(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player5_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box at y 358, ending at 404.
    /// </summary>
    public static void draw_player5_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player5_name_area_x+offsetX, player5_name_area_y+offsetY, player5_name_area_width, player5_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 350 to 413.
    /// </summary>
    public static void draw_player5_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player5_bar_x+offsetX, player5_bar_y+offsetY, player5_bar_width, player5_bar_height),
            player5_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Paints row 4 with the name box under the bar.
    /// </summary>
    public static void draw_player4(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player4_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player4_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit area y 298 to 361, which shares 11 pixels with row 5.
    /// </summary>
    public static bool button_player4(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player4(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player4_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box for row 4 spans y 306 to 352.
    /// </summary>
    public static void draw_player4_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player4_name_area_x+offsetX, player4_name_area_y+offsetY, player4_name_area_width, player4_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 298 to 361.
    /// </summary>
    public static void draw_player4_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player4_bar_x+offsetX, player4_bar_y+offsetY, player4_bar_width, player4_bar_height),
            player4_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Name box and bar for row 3.
    /// </summary>
    public static void draw_player3(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player3_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player3_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 247 to 310, which overlaps row 4 by 12 pixels.
    /// </summary>
    public static bool button_player3(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player3(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player3_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 3's name box from y 255 to 301.
    /// </summary>
    public static void draw_player3_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player3_name_area_x+offsetX, player3_name_area_y+offsetY, player3_name_area_width, player3_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 247 to 310.
    /// </summary>
    public static void draw_player3_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player3_bar_x+offsetX, player3_bar_y+offsetY, player3_bar_width, player3_bar_height),
            player3_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws row 2 as name box and bar.
    /// </summary>
    public static void draw_player2(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player2_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player2_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Hit area y 192 to 255, which shares 8 pixels with row 3, the narrowest overlap of any
    /// adjacent pair.
    /// </summary>
    public static bool button_player2(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player2(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player2_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Name box at y 200, ending at 246.
    /// </summary>
    public static void draw_player2_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player2_name_area_x+offsetX, player2_name_area_y+offsetY, player2_name_area_width, player2_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 192 to 255.
    /// </summary>
    public static void draw_player2_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player2_bar_x+offsetX, player2_bar_y+offsetY, player2_bar_width, player2_bar_height),
            player2_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Paints the topmost row: name box, then bar.
    /// </summary>
    public static void draw_player1(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        draw_player1_name_area(offsetX, offsetY, alpha, r, g, b);
        draw_player1_bar(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Tests y 142 to 205. Its bottom 13 pixels are shared with row 2, so a press at y 200 lies in
    /// both rows' rects.
    /// </summary>
    public static bool button_player1(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_player1(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=player1_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Row 1's name box from y 150 to 196.
    /// </summary>
    public static void draw_player1_name_area(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.Box(
            new Rect(player1_name_area_x+offsetX, player1_name_area_y+offsetY, player1_name_area_width, player1_name_area_height),
            "");
        GUI.color=savedColor;
    }

    /// <summary>
    /// Bar over y 142 to 205.
    /// </summary>
    public static void draw_player1_bar(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(player1_bar_x+offsetX, player1_bar_y+offsetY, player1_bar_width, player1_bar_height),
            player1_bar);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Stretches the exitRoyale texture over x 186 to 470 and y 831 to 972, shifted by the offset.
    /// </summary>
    public static void draw_exitRoyale(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(exitRoyale_x+offsetX, exitRoyale_y+offsetY, exitRoyale_width, exitRoyale_height),
            exitRoyale);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Same control pattern as the player buttons, testing exitRoyale_rect. leaveQueue tests the
    /// identical rectangle, so when both are called in one pass, the first consumes the press and
    /// the second returns false.
    /// </summary>
    public static bool button_exitRoyale(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_exitRoyale(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=exitRoyale_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Draws leaveQueue at the same place and size as exitRoyale.
    /// </summary>
    public static void draw_leaveQueue(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(leaveQueue_x+offsetX, leaveQueue_y+offsetY, leaveQueue_width, leaveQueue_height),
            leaveQueue);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Hit-tests leaveQueue_rect, which is numerically the same as exitRoyale_rect. Which of the
    /// two buttons sees a press depends on call order.
    /// </summary>
    public static bool button_leaveQueue(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_leaveQueue(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=leaveQueue_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Draws startQueue at x 511, y 834, 284 by 141, to the right of the exit position.
    /// </summary>
    public static void draw_startQueue(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(startQueue_x+offsetX, startQueue_y+offsetY, startQueue_width, startQueue_height),
            startQueue);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Tests x 511 to 795 and y 834 to 975 plus the offset. It does not overlap the exit area,
    /// since 511 is past 470.
    /// </summary>
    public static bool button_startQueue(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        int controlID=GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType=Event.current.GetTypeForControl(controlID);

        bool changed=false;
        switch (eventType){
        case EventType.Repaint:
            draw_startQueue(offsetX, offsetY, alpha, r, g, b);
            break;        case EventType.MouseDown:
            Rect rect=startQueue_rect;
            rect.x+=offsetX;
            rect.y+=offsetY;
            if (Event.current.button==0 && rect.Contains(GameCursor.position)){
                changed=true;
                GUI.changed=true;
                Event.current.Use();
            }
            break;        }
        return changed;
    }

    /// <summary>
    /// Draws the panel behind the player rows, 584 by 946, at x 1304, y 67.
    /// </summary>
    public static void draw_bg(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(bg_x+offsetX, bg_y+offsetY, bg_width, bg_height),
            bg);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws the large panel behind the title, stats and buttons, from x 115 to 1459.
    /// </summary>
    public static void draw_box(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(box_x+offsetX, box_y+offsetY, box_width, box_height),
            box);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws the full-canvas backdrop. At alpha 0.5 it would darken what lies beneath by half as
    /// much as at full opacity, given a dark texture.
    /// </summary>
    public static void draw_darkBackground(float offsetX=0, float offsetY=0, float alpha=1, float r=1, float g=1, float b=1)
    {
        Color savedColor = GUI.color;
        GUI.color=new Color(r,g,b,alpha);
        GUI.DrawTexture(
            new Rect(darkBackground_x+offsetX, darkBackground_y+offsetY, darkBackground_width, darkBackground_height),
            darkBackground);
        GUI.color=savedColor;
    }

    /// <summary>
    /// Draws every piece once at its stored position with no offset, at full opacity and untinted,
    /// back to front, because in IMGUI each later call paints over earlier ones. No button_ method
    /// is called here, so clicks are handled only where those methods run.
    /// </summary>
    public static void draw_document()
    {
        // The backgrounds come first, under the elements they enclose.
        draw_darkBackground();
        // The box comes after the full-screen backdrop, then bg, which covers box across x 1304 to
        // 1459.
        draw_box();
        draw_bg();
        // The title, stat boxes and info boxes all lie inside box, so they follow it.
        draw_RoyaleTitle();
        draw_StatsPlayed_area();
        draw_StatsWon_area();
        draw_StatsTimesSecond_area();
        draw_StatsTopFive_area();
        draw_StatsTimeInRoyale_area();
        draw_StatsMetersRan_area();
        draw_royaleInfoNumOfPlayers_area();
        draw_royaleInfoTimeInQueue_area();
        // Rows run from 15 at the bottom of the screen up to 1 at the top, each with its name box
        // before its bar, as in draw_player15. Because adjacent rows overlap by 8 to 13 pixels,
        // each row drawn later covers the top strip of the row below it.
        draw_player15_name_area();
        draw_player15_bar();
        draw_player14_name_area();
        draw_player14_bar();
        draw_player13_name_area();
        draw_player13_bar();
        draw_player12_name_area();
        draw_player12_bar();
        draw_player11_name_area();
        draw_player11_bar();
        draw_player10_name_area();
        draw_player10_bar();
        draw_player9_name_area();
        draw_player9_bar();
        draw_player8_name_area();
        draw_player8_bar();
        draw_player7_name_area();
        draw_player7_bar();
        draw_player6_name_area();
        draw_player6_bar();
        draw_player5_name_area();
        draw_player5_bar();
        draw_player4_name_area();
        draw_player4_bar();
        draw_player3_name_area();
        draw_player3_bar();
        draw_player2_name_area();
        draw_player2_bar();
        draw_player1_name_area();
        draw_player1_bar();
        draw_exitRoyale();
        // leaveQueue shares exitRoyale's rectangle, so, drawn second, it covers exitRoyale
        // wherever its texture is opaque.
        draw_leaveQueue();
        draw_startQueue();
    }
}
