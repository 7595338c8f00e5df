/*
 * Loads a fixed set of textures once and paints them as layers at hard-coded pixel positions with
 * Unity's immediate-mode GUI. The layers include a background and foreground frame, two fill
 * strips, saws, blades, two skull images and two sets of fracture pieces. init fills the static
 * texture fields from Resources, and each draw_ method paints one layer at its stored position
 * plus an optional offset, under a caller tint, then puts GUI.color back. draw_fractures,
 * draw_fracturesUber and draw_document call the single-layer methods in a fixed back-to-front
 * order. The button_ methods paint through those draw methods on Repaint and hit-test a separate
 * Rect copy on a left press, so init must run first and both copies of a position must be edited
 * together.
 */
using System;
using UnityEngine;
using Rewired;

/// <summary>
/// All members are static, so the loaded textures and every position field are shared by all
/// callers and no instance state exists. Positions are absolute GUI pixels with the origin at the
/// top left and y growing downward, as in Unity's GUI space. Callers move a group of layers
/// together by passing the same offsetX and offsetY to each draw or button call.
/// </summary>
public class TimerNeoPsd {

	/// <summary>
	/// Guards init so the Resources lookups run once per process. Nothing here resets it, so after
	/// the first init call every later call returns at once.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Texture fields start null and are filled only by init. The draw_ methods hand them straight
	/// to GUI.DrawTexture with no null check, so init has to run before the first OnGUI pass that
	/// paints.
	/// </summary>
	public static Texture saw3;
	public static Texture saw2;
	/// <summary>
	/// backgroundTimer and foregroundTimer share the rectangle (721,16,479,100). Painting the
	/// background first and the foreground later puts the fill strips and markers between them,
	/// which is the order draw_document uses.
	/// </summary>
	public static Texture backgroundTimer;
	public static Texture full;
	public static Texture fullUber;
	public static Texture timeEnd;
	public static Texture timeUber;
	public static Texture foregroundTimer;
	public static Texture bladeLeft;
	public static Texture bladeRight;
	public static Texture saw;
	/// <summary>
	/// The fourteen fractures_fN pieces are painted one at a time or together through
	/// draw_fractures. Each has its own small rectangle, and every one of them lies inside the 74
	/// by 85 area that skullNormal covers.
	/// </summary>
	public static Texture fractures_f14;
	public static Texture fractures_f13;
	public static Texture fractures_f12;
	public static Texture fractures_f11;
	public static Texture fractures_f10;
	public static Texture fractures_f9;
	public static Texture fractures_f8;
	public static Texture fractures_f7;
	public static Texture fractures_f6;
	public static Texture fractures_f5;
	public static Texture fractures_f4;
	public static Texture fractures_f3;
	public static Texture fractures_f2;
	public static Texture fractures_f1;
	/// <summary>
	/// skullUber's area (905,16,107,114) contains skullNormal's (923,42,74,85). The check is
	/// 905&lt;=923 and 16&lt;=42 for the top-left corner, and 905+107=1012&gt;=997 and
	/// 16+114=130&gt;=127 for the far edges.
	/// </summary>
	public static Texture skullNormal;
	public static Texture skullUber;
	/// <summary>
	/// The twenty-two fracturesUber_fN pieces fill the larger skullUber area. Several of them reuse
	/// exactly the numbers of plain fracture pieces, so the two sets coincide at those spots when
	/// drawn with equal offsets.
	/// </summary>
	public static Texture fracturesUber_f22;
	public static Texture fracturesUber_f21;
	public static Texture fracturesUber_f20;
	public static Texture fracturesUber_f19;
	public static Texture fracturesUber_f18;
	public static Texture fracturesUber_f17;
	public static Texture fracturesUber_f16;
	public static Texture fracturesUber_f15;
	public static Texture fracturesUber_f14;
	public static Texture fracturesUber_f13;
	public static Texture fracturesUber_f12;
	public static Texture fracturesUber_f11;
	public static Texture fracturesUber_f10;
	public static Texture fracturesUber_f9;
	public static Texture fracturesUber_f8;
	public static Texture fracturesUber_f7;
	public static Texture fracturesUber_f6;
	public static Texture fracturesUber_f5;
	public static Texture fracturesUber_f4;
	public static Texture fracturesUber_f3;
	public static Texture fracturesUber_f2;
	public static Texture fracturesUber_f1;
	/// <summary>
	/// timerText is a Texture painted into a 67 by 30 area, so what it shows comes from the asset.
	/// timer_area, further down, is a plain GUI.Box with no texture.
	/// </summary>
	public static Texture timerText;

	/// <summary>
	/// Each layer is described by four floats plus a Rect holding the same numbers. The draw_
	/// methods read the floats and the button_ methods read the Rect, so editing one copy at run
	/// time without the other makes the painted image and its clickable area drift apart. saw3
	/// spans x 901 to 954 and y 47 to 100.
	/// </summary>
	public static float saw3_x = 901f;
	public static float saw3_y = 47f;
	public static float saw3_width = 53f;
	public static float saw3_height = 53f;
	public static string saw3_value = "";
	/// <summary>
	/// Built from the same literals as the four floats above, not from the floats themselves. Rect
	/// is a struct, so later changes to saw3_x or saw3_y do not reach it.
	/// </summary>
	public static Rect saw3_rect = new Rect(901f, 47f, 53f, 53f);

	/// <summary>
	/// saw2 has the same 53 by 53 size and y of 47 as saw3 and sits 67 pixels to its right
	/// (968-901), spanning x 968 to 1021.
	/// </summary>
	public static float saw2_x = 968f;
	public static float saw2_y = 47f;
	public static float saw2_width = 53f;
	public static float saw2_height = 53f;
	public static string saw2_value = "";
	public static Rect saw2_rect = new Rect(968f, 47f, 53f, 53f);

	/// <summary>
	/// The background runs from x 721 to 1200 and y 16 to 116. Its horizontal centre,
	/// 721+479/2=960.5, is also the centre of saw (934+26.5), timerText (927+33.5) and timer_area
	/// (929+31.5).
	/// </summary>
	public static float backgroundTimer_x = 721f;
	public static float backgroundTimer_y = 16f;
	public static float backgroundTimer_width = 479f;
	public static float backgroundTimer_height = 100f;
	public static string backgroundTimer_value = "";
	public static Rect backgroundTimer_rect = new Rect(721f, 16f, 479f, 100f);

	/// <summary>
	/// full and fullUber occupy the identical strip x 734 to 1185, y 53 to 84. That strip sits 13
	/// pixels in from the background's left edge (734-721) and 15 from its right edge (1200-1185).
	/// </summary>
	public static float full_x = 734f;
	public static float full_y = 53f;
	public static float full_width = 451f;
	public static float full_height = 31f;
	public static string full_value = "";
	public static Rect full_rect = new Rect(734f, 53f, 451f, 31f);

	/// <summary>
	/// Same numbers as full, so draw_full and draw_fullUber paint into one place and whichever is
	/// called later lies on top.
	/// </summary>
	public static float fullUber_x = 734f;
	public static float fullUber_y = 53f;
	public static float fullUber_width = 451f;
	public static float fullUber_height = 31f;
	public static string fullUber_value = "";
	public static Rect fullUber_rect = new Rect(734f, 53f, 451f, 31f);

	/// <summary>
	/// A 3 by 19 sliver whose right edge, 1181+3=1184, stays one pixel inside full's right edge at
	/// 1185.
	/// </summary>
	public static float timeEnd_x = 1181f;
	public static float timeEnd_y = 55f;
	public static float timeEnd_width = 3f;
	public static float timeEnd_height = 19f;
	public static string timeEnd_value = "";
	public static Rect timeEnd_rect = new Rect(1181f, 55f, 3f, 19f);

	/// <summary>
	/// Shares timeEnd's x of 1181 but is 11 by 27 and spans y 49 to 76. It reaches x 1192, which is
	/// 7 pixels past full's right edge at 1185.
	/// </summary>
	public static float timeUber_x = 1181f;
	public static float timeUber_y = 49f;
	public static float timeUber_width = 11f;
	public static float timeUber_height = 27f;
	public static string timeUber_value = "";
	public static Rect timeUber_rect = new Rect(1181f, 49f, 11f, 27f);

	/// <summary>
	/// Same rectangle as backgroundTimer; only the texture and the point in the drawing order
	/// differ.
	/// </summary>
	public static float foregroundTimer_x = 721f;
	public static float foregroundTimer_y = 16f;
	public static float foregroundTimer_width = 479f;
	public static float foregroundTimer_height = 100f;
	public static string foregroundTimer_value = "";
	public static Rect foregroundTimer_rect = new Rect(721f, 16f, 479f, 100f);

	/// <summary>
	/// bladeLeft covers x 851 to 958 and bladeRight x 962 to 1069, both at y 8 to 53. That leaves a
	/// 4 pixel gap between them, centred on x 960.
	/// </summary>
	public static float bladeLeft_x = 851f;
	public static float bladeLeft_y = 8f;
	public static float bladeLeft_width = 107f;
	public static float bladeLeft_height = 45f;
	public static string bladeLeft_value = "";
	public static Rect bladeLeft_rect = new Rect(851f, 8f, 107f, 45f);

	public static float bladeRight_x = 962f;
	public static float bladeRight_y = 8f;
	public static float bladeRight_width = 107f;
	public static float bladeRight_height = 45f;
	public static string bladeRight_value = "";
	public static Rect bladeRight_rect = new Rect(962f, 8f, 107f, 45f);

	/// <summary>
	/// saw starts at the very top (y 0) and is centred on the background's centre line:
	/// 934+53/2=960.5.
	/// </summary>
	public static float saw_x = 934f;
	public static float saw_y = 0f;
	public static float saw_width = 53f;
	public static float saw_height = 53f;
	public static string saw_value = "";
	public static Rect saw_rect = new Rect(934f, 0f, 53f, 53f);

	/// <summary>
	/// Extent of the fourteen plain pieces, from x 923 to 997 and y 42 to 127. fractures_f8 touches
	/// its top-left corner and fractures_f7 its right edge (966+31=997). fractures_f14 and
	/// fractures_f13 reach its bottom (95+32=127, 94+33=127).
	/// </summary>
	public static float fractures_x = 923f;
	public static float fractures_y = 42f;
	public static float fractures_width = 74f;
	public static float fractures_height = 85f;
	public static string fractures_value = "";
	public static Rect fractures_rect = new Rect(923f, 42f, 74f, 85f);

	/// <summary>
	/// f14 spans x 943 to 961 and y 95 to 127 and shares the band x 959 to 961 with f13.
	/// Rect.Contains includes the left and top edges and excludes the right and bottom ones, so a
	/// press at x 961 hits only f13.
	/// </summary>
	public static float fractures_f14_x = 943f;
	public static float fractures_f14_y = 95f;
	public static float fractures_f14_width = 18f;
	public static float fractures_f14_height = 32f;
	public static string fractures_f14_value = "";
	public static Rect fractures_f14_rect = new Rect(943f, 95f, 18f, 32f);

	/// <summary>
	/// f13 spans x 959 to 978 and y 94 to 127. Like f14 it ends at y 127, the bottom of the plain
	/// fracture area.
	/// </summary>
	public static float fractures_f13_x = 959f;
	public static float fractures_f13_y = 94f;
	public static float fractures_f13_width = 19f;
	public static float fractures_f13_height = 33f;
	public static string fractures_f13_value = "";
	public static Rect fractures_f13_rect = new Rect(959f, 94f, 19f, 33f);

	/// <summary>
	/// f12 spans x 936 to 955 and y 91 to 111. fracturesUber_f20 has identical numbers, so with
	/// equal offsets the two land on the same pixels.
	/// </summary>
	public static float fractures_f12_x = 936f;
	public static float fractures_f12_y = 91f;
	public static float fractures_f12_width = 19f;
	public static float fractures_f12_height = 20f;
	public static string fractures_f12_value = "";
	public static Rect fractures_f12_rect = new Rect(936f, 91f, 19f, 20f);

	/// <summary>
	/// f11 spans x 963 to 984 and y 89 to 107. fracturesUber_f19 starts at the same corner but is 4
	/// pixels wider (25 against 21).
	/// </summary>
	public static float fractures_f11_x = 963f;
	public static float fractures_f11_y = 89f;
	public static float fractures_f11_width = 21f;
	public static float fractures_f11_height = 18f;
	public static string fractures_f11_value = "";
	public static Rect fractures_f11_rect = new Rect(963f, 89f, 21f, 18f);

	/// <summary>
	/// f10 spans x 953 to 967 and y 85 to 107; fracturesUber_f18 has the same numbers.
	/// </summary>
	public static float fractures_f10_x = 953f;
	public static float fractures_f10_y = 85f;
	public static float fractures_f10_width = 14f;
	public static float fractures_f10_height = 22f;
	public static string fractures_f10_value = "";
	public static Rect fractures_f10_rect = new Rect(953f, 85f, 14f, 22f);

	/// <summary>
	/// f9 is a short strip, x 952 to 969 and y 104 to 115; fracturesUber_f17 has the same numbers.
	/// </summary>
	public static float fractures_f9_x = 952f;
	public static float fractures_f9_y = 104f;
	public static float fractures_f9_width = 17f;
	public static float fractures_f9_height = 11f;
	public static string fractures_f9_value = "";
	public static Rect fractures_f9_rect = new Rect(952f, 104f, 17f, 11f);

	/// <summary>
	/// f8 starts at (923,42), the same top-left corner as skullNormal, and reaches x 950, y 78.
	/// </summary>
	public static float fractures_f8_x = 923f;
	public static float fractures_f8_y = 42f;
	public static float fractures_f8_width = 27f;
	public static float fractures_f8_height = 36f;
	public static string fractures_f8_value = "";
	public static Rect fractures_f8_rect = new Rect(923f, 42f, 27f, 36f);

	/// <summary>
	/// f7 spans x 966 to 997 and y 43 to 78; its right edge is the right edge of the plain fracture
	/// area.
	/// </summary>
	public static float fractures_f7_x = 966f;
	public static float fractures_f7_y = 43f;
	public static float fractures_f7_width = 31f;
	public static float fractures_f7_height = 35f;
	public static string fractures_f7_value = "";
	public static Rect fractures_f7_rect = new Rect(966f, 43f, 31f, 35f);

	/// <summary>
	/// f6 spans x 942 to 960 and y 52 to 68. f5 begins at 957, so the two share the band x 957 to
	/// 960.
	/// </summary>
	public static float fractures_f6_x = 942f;
	public static float fractures_f6_y = 52f;
	public static float fractures_f6_width = 18f;
	public static float fractures_f6_height = 16f;
	public static string fractures_f6_value = "";
	public static Rect fractures_f6_rect = new Rect(942f, 52f, 18f, 16f);

	/// <summary>
	/// f5 spans x 957 to 970 and y 52 to 68; at 13 pixels it is the narrowest plain piece. It
	/// overlaps f4 from x 965 to 970.
	/// </summary>
	public static float fractures_f5_x = 957f;
	public static float fractures_f5_y = 52f;
	public static float fractures_f5_width = 13f;
	public static float fractures_f5_height = 16f;
	public static string fractures_f5_value = "";
	public static Rect fractures_f5_rect = new Rect(957f, 52f, 13f, 16f);

	/// <summary>
	/// f4 spans x 965 to 989 and y 51 to 68, entirely within f7's vertical range of 43 to 78.
	/// </summary>
	public static float fractures_f4_x = 965f;
	public static float fractures_f4_y = 51f;
	public static float fractures_f4_width = 24f;
	public static float fractures_f4_height = 17f;
	public static string fractures_f4_value = "";
	public static Rect fractures_f4_rect = new Rect(965f, 51f, 24f, 17f);

	/// <summary>
	/// f3 spans x 940 to 972 and y 60 to 82; fracturesUber_f5 has the same numbers.
	/// </summary>
	public static float fractures_f3_x = 940f;
	public static float fractures_f3_y = 60f;
	public static float fractures_f3_width = 32f;
	public static float fractures_f3_height = 22f;
	public static string fractures_f3_value = "";
	public static Rect fractures_f3_rect = new Rect(940f, 60f, 32f, 22f);

	/// <summary>
	/// f2 spans x 934 to 960 and y 74 to 93; fracturesUber_f4 has the same numbers.
	/// </summary>
	public static float fractures_f2_x = 934f;
	public static float fractures_f2_y = 74f;
	public static float fractures_f2_width = 26f;
	public static float fractures_f2_height = 19f;
	public static string fractures_f2_value = "";
	public static Rect fractures_f2_rect = new Rect(934f, 74f, 26f, 19f);

	/// <summary>
	/// f1 spans x 958 to 985 and y 75 to 94. fracturesUber_f3 uses the same corner with width 28
	/// instead of 27.
	/// </summary>
	public static float fractures_f1_x = 958f;
	public static float fractures_f1_y = 75f;
	public static float fractures_f1_width = 27f;
	public static float fractures_f1_height = 19f;
	public static string fractures_f1_value = "";
	public static Rect fractures_f1_rect = new Rect(958f, 75f, 27f, 19f);

	/// <summary>
	/// Same rectangle as the plain fracture extent (923,42,74,85). Checked piece by piece, each
	/// fractures_fN rectangle lies inside it.
	/// </summary>
	public static float skullNormal_x = 923f;
	public static float skullNormal_y = 42f;
	public static float skullNormal_width = 74f;
	public static float skullNormal_height = 85f;
	public static string skullNormal_value = "";
	public static Rect skullNormal_rect = new Rect(923f, 42f, 74f, 85f);

	/// <summary>
	/// Matches the fracturesUber extent exactly: 905 to 1012 across and 16 to 130 down.
	/// </summary>
	public static float skullUber_x = 905f;
	public static float skullUber_y = 16f;
	public static float skullUber_width = 107f;
	public static float skullUber_height = 114f;
	public static string skullUber_value = "";
	public static Rect skullUber_rect = new Rect(905f, 16f, 107f, 114f);

	/// <summary>
	/// Extent of the Uber pieces. fracturesUber_f15 reaches the left edge at 905, and f8 and f7
	/// reach the top at 16. f12, f11 and f10 reach the right edge at 1012 (975+37, 982+30, 980+32),
	/// and f2 and f1 the bottom at 130 (103+27, 100+30).
	/// </summary>
	public static float fracturesUber_x = 905f;
	public static float fracturesUber_y = 16f;
	public static float fracturesUber_width = 107f;
	public static float fracturesUber_height = 114f;
	public static string fracturesUber_value = "";
	public static Rect fracturesUber_rect = new Rect(905f, 16f, 107f, 114f);

	/// <summary>
	/// f22 spans x 941 to 961 and y 95 to 126. Compared with fractures_f14 (943,95,18,32) it starts
	/// two pixels further left, is two wider and one shorter.
	/// </summary>
	public static float fracturesUber_f22_x = 941f;
	public static float fracturesUber_f22_y = 95f;
	public static float fracturesUber_f22_width = 20f;
	public static float fracturesUber_f22_height = 31f;
	public static string fracturesUber_f22_value = "";
	public static Rect fracturesUber_f22_rect = new Rect(941f, 95f, 20f, 31f);

	/// <summary>
	/// f21 spans x 959 to 978 and y 94 to 126; it matches fractures_f13 except for being one pixel
	/// shorter.
	/// </summary>
	public static float fracturesUber_f21_x = 959f;
	public static float fracturesUber_f21_y = 94f;
	public static float fracturesUber_f21_width = 19f;
	public static float fracturesUber_f21_height = 32f;
	public static string fracturesUber_f21_value = "";
	public static Rect fracturesUber_f21_rect = new Rect(959f, 94f, 19f, 32f);

	/// <summary>
	/// Copies fractures_f12's numbers, but as separate fields, so moving one does not move the
	/// other.
	/// </summary>
	public static float fracturesUber_f20_x = 936f;
	public static float fracturesUber_f20_y = 91f;
	public static float fracturesUber_f20_width = 19f;
	public static float fracturesUber_f20_height = 20f;
	public static string fracturesUber_f20_value = "";
	public static Rect fracturesUber_f20_rect = new Rect(936f, 91f, 19f, 20f);

	/// <summary>
	/// f19 spans x 963 to 988 and y 89 to 107.
	/// </summary>
	public static float fracturesUber_f19_x = 963f;
	public static float fracturesUber_f19_y = 89f;
	public static float fracturesUber_f19_width = 25f;
	public static float fracturesUber_f19_height = 18f;
	public static string fracturesUber_f19_value = "";
	public static Rect fracturesUber_f19_rect = new Rect(963f, 89f, 25f, 18f);

	/// <summary>
	/// f18 spans x 953 to 967 and y 85 to 107, the same as fractures_f10.
	/// </summary>
	public static float fracturesUber_f18_x = 953f;
	public static float fracturesUber_f18_y = 85f;
	public static float fracturesUber_f18_width = 14f;
	public static float fracturesUber_f18_height = 22f;
	public static string fracturesUber_f18_value = "";
	public static Rect fracturesUber_f18_rect = new Rect(953f, 85f, 14f, 22f);

	/// <summary>
	/// f17 spans x 952 to 969 and y 104 to 115, the same as fractures_f9.
	/// </summary>
	public static float fracturesUber_f17_x = 952f;
	public static float fracturesUber_f17_y = 104f;
	public static float fracturesUber_f17_width = 17f;
	public static float fracturesUber_f17_height = 11f;
	public static string fracturesUber_f17_value = "";
	public static Rect fracturesUber_f17_rect = new Rect(952f, 104f, 17f, 11f);

	/// <summary>
	/// f16 spans x 916 to 950 and y 27 to 78. No plain piece has these numbers, and it reaches
	/// outside skullNormal's area, which starts at x 923 and y 42.
	/// </summary>
	public static float fracturesUber_f16_x = 916f;
	public static float fracturesUber_f16_y = 27f;
	public static float fracturesUber_f16_width = 34f;
	public static float fracturesUber_f16_height = 51f;
	public static string fracturesUber_f16_value = "";
	public static Rect fracturesUber_f16_rect = new Rect(916f, 27f, 34f, 51f);

	/// <summary>
	/// f15 spans x 905 to 939 and y 35 to 82; it sets the left edge of the Uber area.
	/// </summary>
	public static float fracturesUber_f15_x = 905f;
	public static float fracturesUber_f15_y = 35f;
	public static float fracturesUber_f15_width = 34f;
	public static float fracturesUber_f15_height = 47f;
	public static string fracturesUber_f15_value = "";
	public static Rect fracturesUber_f15_rect = new Rect(905f, 35f, 34f, 47f);

	/// <summary>
	/// f14 spans x 907 to 937 and y 72 to 94.
	/// </summary>
	public static float fracturesUber_f14_x = 907f;
	public static float fracturesUber_f14_y = 72f;
	public static float fracturesUber_f14_width = 30f;
	public static float fracturesUber_f14_height = 22f;
	public static string fracturesUber_f14_value = "";
	public static Rect fracturesUber_f14_rect = new Rect(907f, 72f, 30f, 22f);

	/// <summary>
	/// f13 spans x 910 to 943 and y 88 to 126. It overlaps f22, which starts at x 941, across x 941
	/// to 943 for y 95 to 126.
	/// </summary>
	public static float fracturesUber_f13_x = 910f;
	public static float fracturesUber_f13_y = 88f;
	public static float fracturesUber_f13_width = 33f;
	public static float fracturesUber_f13_height = 38f;
	public static string fracturesUber_f13_value = "";
	public static Rect fracturesUber_f13_rect = new Rect(910f, 88f, 33f, 38f);

	/// <summary>
	/// f12 spans x 975 to 1012 and y 86 to 109, reaching the right edge of the Uber area.
	/// </summary>
	public static float fracturesUber_f12_x = 975f;
	public static float fracturesUber_f12_y = 86f;
	public static float fracturesUber_f12_width = 37f;
	public static float fracturesUber_f12_height = 23f;
	public static string fracturesUber_f12_value = "";
	public static Rect fracturesUber_f12_rect = new Rect(975f, 86f, 37f, 23f);

	/// <summary>
	/// f11 spans x 982 to 1012 and y 66 to 92 and overlaps f12 for y 86 to 92.
	/// </summary>
	public static float fracturesUber_f11_x = 982f;
	public static float fracturesUber_f11_y = 66f;
	public static float fracturesUber_f11_width = 30f;
	public static float fracturesUber_f11_height = 26f;
	public static string fracturesUber_f11_value = "";
	public static Rect fracturesUber_f11_rect = new Rect(982f, 66f, 30f, 26f);

	/// <summary>
	/// f10 spans x 980 to 1012 and y 37 to 80 and overlaps f11 between y 66 and 80.
	/// </summary>
	public static float fracturesUber_f10_x = 980f;
	public static float fracturesUber_f10_y = 37f;
	public static float fracturesUber_f10_width = 32f;
	public static float fracturesUber_f10_height = 43f;
	public static string fracturesUber_f10_value = "";
	public static Rect fracturesUber_f10_rect = new Rect(980f, 37f, 32f, 43f);

	/// <summary>
	/// f9 spans x 966 to 1005 and y 30 to 78; at 39 pixels it is the widest Uber piece.
	/// </summary>
	public static float fracturesUber_f9_x = 966f;
	public static float fracturesUber_f9_y = 30f;
	public static float fracturesUber_f9_width = 39f;
	public static float fracturesUber_f9_height = 48f;
	public static string fracturesUber_f9_value = "";
	public static Rect fracturesUber_f9_rect = new Rect(966f, 30f, 39f, 48f);

	/// <summary>
	/// f8 spans x 922 to 960 and y 16 to 68, with its top at 16 like skullUber. It overlaps f7 in x
	/// 948 to 960.
	/// </summary>
	public static float fracturesUber_f8_x = 922f;
	public static float fracturesUber_f8_y = 16f;
	public static float fracturesUber_f8_width = 38f;
	public static float fracturesUber_f8_height = 52f;
	public static string fracturesUber_f8_value = "";
	public static Rect fracturesUber_f8_rect = new Rect(922f, 16f, 38f, 52f);

	/// <summary>
	/// f7 spans x 948 to 979 and y 16 to 68. draw_fracturesUber paints it after f8, so in their
	/// shared band f7 is on top.
	/// </summary>
	public static float fracturesUber_f7_x = 948f;
	public static float fracturesUber_f7_y = 16f;
	public static float fracturesUber_f7_width = 31f;
	public static float fracturesUber_f7_height = 52f;
	public static string fracturesUber_f7_value = "";
	public static Rect fracturesUber_f7_rect = new Rect(948f, 16f, 31f, 52f);

	/// <summary>
	/// f6 spans x 965 to 990 and y 19 to 68 and overlaps f7 in x 965 to 979.
	/// </summary>
	public static float fracturesUber_f6_x = 965f;
	public static float fracturesUber_f6_y = 19f;
	public static float fracturesUber_f6_width = 25f;
	public static float fracturesUber_f6_height = 49f;
	public static string fracturesUber_f6_value = "";
	public static Rect fracturesUber_f6_rect = new Rect(965f, 19f, 25f, 49f);

	/// <summary>
	/// Same numbers as fractures_f3.
	/// </summary>
	public static float fracturesUber_f5_x = 940f;
	public static float fracturesUber_f5_y = 60f;
	public static float fracturesUber_f5_width = 32f;
	public static float fracturesUber_f5_height = 22f;
	public static string fracturesUber_f5_value = "";
	public static Rect fracturesUber_f5_rect = new Rect(940f, 60f, 32f, 22f);

	/// <summary>
	/// Same numbers as fractures_f2.
	/// </summary>
	public static float fracturesUber_f4_x = 934f;
	public static float fracturesUber_f4_y = 74f;
	public static float fracturesUber_f4_width = 26f;
	public static float fracturesUber_f4_height = 19f;
	public static string fracturesUber_f4_value = "";
	public static Rect fracturesUber_f4_rect = new Rect(934f, 74f, 26f, 19f);

	/// <summary>
	/// f3 spans x 958 to 986 and y 75 to 94.
	/// </summary>
	public static float fracturesUber_f3_x = 958f;
	public static float fracturesUber_f3_y = 75f;
	public static float fracturesUber_f3_width = 28f;
	public static float fracturesUber_f3_height = 19f;
	public static string fracturesUber_f3_value = "";
	public static Rect fracturesUber_f3_rect = new Rect(958f, 75f, 28f, 19f);

	/// <summary>
	/// f2 spans x 976 to 997 and y 103 to 130, touching the bottom of the Uber area.
	/// </summary>
	public static float fracturesUber_f2_x = 976f;
	public static float fracturesUber_f2_y = 103f;
	public static float fracturesUber_f2_width = 21f;
	public static float fracturesUber_f2_height = 27f;
	public static string fracturesUber_f2_value = "";
	public static Rect fracturesUber_f2_rect = new Rect(976f, 103f, 21f, 27f);

	/// <summary>
	/// f1 spans x 922 to 946 and y 100 to 130, also touching the bottom at 130.
	/// </summary>
	public static float fracturesUber_f1_x = 922f;
	public static float fracturesUber_f1_y = 100f;
	public static float fracturesUber_f1_width = 24f;
	public static float fracturesUber_f1_height = 30f;
	public static string fracturesUber_f1_value = "";
	public static Rect fracturesUber_f1_rect = new Rect(922f, 100f, 24f, 30f);

	public static float oldFractures_x = 914f;
	public static float oldFractures_y = 15f;
	public static float oldFractures_width = 95f;
	public static float oldFractures_height = 109f;
	public static string oldFractures_value = "";
	public static Rect oldFractures_rect = new Rect(914f, 15f, 95f, 109f);

	public static float fracturesTmp_x = 921f;
	public static float fracturesTmp_y = 12f;
	public static float fracturesTmp_width = 80f;
	public static float fracturesTmp_height = 113f;
	public static string fracturesTmp_value = "";
	public static Rect fracturesTmp_rect = new Rect(921f, 12f, 80f, 113f);

	public static float fracturesNeo_x = 897f;
	public static float fracturesNeo_y = 6f;
	public static float fracturesNeo_width = 141f;
	public static float fracturesNeo_height = 129f;
	public static string fracturesNeo_value = "";
	public static Rect fracturesNeo_rect = new Rect(897f, 6f, 141f, 129f);

	/// <summary>
	/// timerText spans x 927 to 994 and y 16 to 46. timer_area lies inside it: two pixels in from
	/// the left and right edges and one from the top.
	/// </summary>
	public static float timerText_x = 927f;
	public static float timerText_y = 16f;
	public static float timerText_width = 67f;
	public static float timerText_height = 30f;
	public static string timerText_value = "";
	public static Rect timerText_rect = new Rect(927f, 16f, 67f, 30f);

	/// <summary>
	/// timer_area spans x 929 to 992 and y 17 to 41. It is painted as an empty GUI.Box, so its look
	/// comes from the current GUI skin's box style rather than a texture.
	/// </summary>
	public static float timer_area_x = 929f;
	public static float timer_area_y = 17f;
	public static float timer_area_width = 63f;
	public static float timer_area_height = 24f;
	public static string timer_area_value = "";
	public static Rect timer_area_rect = new Rect(929f, 17f, 63f, 24f);

	/// <summary>
	/// Loads the texture fields from Resources paths under TimerNeoPsd. Resources.Load returns null
	/// for a path it cannot find, which leaves that field null. Call it before any draw_ or button_
	/// method; repeat calls cost only the flag check.
	/// </summary>
	public static void init() {
		if (inited) { return; }
		// Set before the loads, so any later call returns immediately and a texture that came back
		// null is not looked up again.
		inited = true;
		saw3 = Resources.Load<Texture>("TimerNeoPsd/saw3");
		saw2 = Resources.Load<Texture>("TimerNeoPsd/saw3");
		backgroundTimer = Resources.Load<Texture>("TimerNeoPsd/backgroundTimer");
		full = Resources.Load<Texture>("TimerNeoPsd/full");
		fullUber = Resources.Load<Texture>("TimerNeoPsd/fullUber");
		timeEnd = Resources.Load<Texture>("TimerNeoPsd/timeEnd");
		timeUber = Resources.Load<Texture>("TimerNeoPsd/timeUber");
		foregroundTimer = Resources.Load<Texture>("TimerNeoPsd/foregroundTimer");
		bladeLeft = Resources.Load<Texture>("TimerNeoPsd/bladeLeft");
		bladeRight = Resources.Load<Texture>("TimerNeoPsd/bladeRight");
		saw = Resources.Load<Texture>("TimerNeoPsd/saw3");
		fractures_f14 = Resources.Load<Texture>("TimerNeoPsd/fractures_f14");
		fractures_f13 = Resources.Load<Texture>("TimerNeoPsd/fractures_f13");
		fractures_f12 = Resources.Load<Texture>("TimerNeoPsd/fractures_f12");
		fractures_f11 = Resources.Load<Texture>("TimerNeoPsd/fractures_f11");
		fractures_f10 = Resources.Load<Texture>("TimerNeoPsd/fractures_f10");
		fractures_f9 = Resources.Load<Texture>("TimerNeoPsd/fractures_f9");
		fractures_f8 = Resources.Load<Texture>("TimerNeoPsd/fractures_f8");
		fractures_f7 = Resources.Load<Texture>("TimerNeoPsd/fractures_f7");
		fractures_f6 = Resources.Load<Texture>("TimerNeoPsd/fractures_f6");
		fractures_f5 = Resources.Load<Texture>("TimerNeoPsd/fractures_f5");
		fractures_f4 = Resources.Load<Texture>("TimerNeoPsd/fractures_f4");
		fractures_f3 = Resources.Load<Texture>("TimerNeoPsd/fractures_f3");
		fractures_f2 = Resources.Load<Texture>("TimerNeoPsd/fractures_f2");
		fractures_f1 = Resources.Load<Texture>("TimerNeoPsd/fractures_f1");
		skullNormal = Resources.Load<Texture>("TimerNeoPsd/skullNormal");
		skullUber = Resources.Load<Texture>("TimerNeoPsd/skullUber");
		fracturesUber_f22 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f22");
		fracturesUber_f21 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f21");
		fracturesUber_f20 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f20");
		fracturesUber_f19 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f19");
		fracturesUber_f18 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f18");
		fracturesUber_f17 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f17");
		fracturesUber_f16 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f16");
		fracturesUber_f15 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f15");
		fracturesUber_f14 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f14");
		fracturesUber_f13 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f13");
		fracturesUber_f12 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f12");
		fracturesUber_f11 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f11");
		fracturesUber_f10 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f10");
		fracturesUber_f9 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f9");
		fracturesUber_f8 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f8");
		fracturesUber_f7 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f7");
		fracturesUber_f6 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f6");
		fracturesUber_f5 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f5");
		fracturesUber_f4 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f4");
		fracturesUber_f3 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f3");
		fracturesUber_f2 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f2");
		fracturesUber_f1 = Resources.Load<Texture>("TimerNeoPsd/fracturesUber_f1");
		timerText = Resources.Load<Texture>("TimerNeoPsd/timerText");
	}

	/// <summary>
	/// Paints saw3 at its stored position shifted by offsetX and offsetY, keeping the stored size.
	/// The colour built from r, g, b and alpha replaces GUI.color for this call instead of
	/// multiplying it, so a tint the caller already set does not reach this layer. Example:
	/// draw_saw3(10, -5, 0.5f) paints a 53 by 53 image at (911,42), white-tinted at half opacity.
	/// </summary>
	public static void draw_saw3(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		// Saved so that the caller's GUI.color is back in place after this layer; without the
		// restore, every later GUI call in the pass would keep this tint.
		var temp_color = GUI.color;
		// The defaults give opaque white, which paints the texture in its own colours.
		GUI.color = new Color(r, g, b, alpha);
		// A fresh Rect is built from the float fields on each call, so a change to saw3_x and the
		// others shows on the next paint; saw3_rect is not read here.
		GUI.DrawTexture(new Rect(saw3_x + offsetX, saw3_y + offsetY, saw3_width, saw3_height), saw3);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Same pattern as draw_saw3, painted at (968+offsetX, 47+offsetY).
	/// </summary>
	public static void draw_saw2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(saw2_x + offsetX, saw2_y + offsetY, saw2_width, saw2_height), saw2);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Covers the whole 479 by 100 frame. IMGUI paints in call order, so anything drawn after this
	/// appears above it.
	/// </summary>
	public static void draw_backgroundTimer(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(backgroundTimer_x + offsetX, backgroundTimer_y + offsetY, backgroundTimer_width, backgroundTimer_height), backgroundTimer);
		GUI.color = temp_color;
	}

	/// <summary>
	/// The width is fixed at 451 pixels and the method takes no fraction argument, so it paints the
	/// whole strip each time.
	/// </summary>
	public static void draw_full(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(full_x + offsetX, full_y + offsetY, full_width, full_height), full);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints into exactly the same rectangle as draw_full; whichever of the two runs later lies on
	/// top.
	/// </summary>
	public static void draw_fullUber(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fullUber_x + offsetX, fullUber_y + offsetY, fullUber_width, fullUber_height), fullUber);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Offsets move the sliver like any other layer: offsetX -100 places it at x 1081, still at y
	/// 55 and 19 pixels tall.
	/// </summary>
	public static void draw_timeEnd(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(timeEnd_x + offsetX, timeEnd_y + offsetY, timeEnd_width, timeEnd_height), timeEnd);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints at (1181+offsetX, 49+offsetY) with size 11 by 27.
	/// </summary>
	public static void draw_timeUber(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(timeUber_x + offsetX, timeUber_y + offsetY, timeUber_width, timeUber_height), timeUber);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Same rectangle as draw_backgroundTimer; it is painted over whatever was drawn earlier in
	/// that area.
	/// </summary>
	public static void draw_foregroundTimer(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(foregroundTimer_x + offsetX, foregroundTimer_y + offsetY, foregroundTimer_width, foregroundTimer_height), foregroundTimer);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints at (851+offsetX, 8+offsetY). Giving draw_bladeRight the same offsets keeps the 4
	/// pixel gap between the blades.
	/// </summary>
	public static void draw_bladeLeft(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(bladeLeft_x + offsetX, bladeLeft_y + offsetY, bladeLeft_width, bladeLeft_height), bladeLeft);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Starts at x 962+offsetX and is 107 by 45, the same size as bladeLeft.
	/// </summary>
	public static void draw_bladeRight(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(bladeRight_x + offsetX, bladeRight_y + offsetY, bladeRight_width, bladeRight_height), bladeRight);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints at (934+offsetX, 0+offsetY). A negative offsetY starts it above the top of the GUI
	/// area, so its upper part falls outside the visible region.
	/// </summary>
	public static void draw_saw(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(saw_x + offsetX, saw_y + offsetY, saw_width, saw_height), saw);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints the fourteen plain pieces from f14 down to f1, each with the same offset and tint.
	/// Later calls paint over earlier ones, so where rectangles overlap the lower-numbered piece
	/// shows; in the band x 959 to 961, f13 covers f14. It paints no skull image and does not check
	/// that init has run.
	/// </summary>
	public static void draw_fractures(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		// The order matters only where rectangles overlap; reversing it changes which piece is
		// visible there.
		draw_fractures_f14 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f13 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f12 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f11 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f10 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f9 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f8 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f7 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f6 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f5 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f4 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f3 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f2 (offsetX, offsetY, alpha, r, g, b);
		draw_fractures_f1 (offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Paints f14 at (943+offsetX, 95+offsetY); button_fractures_f14 calls this during Repaint.
	/// </summary>
	public static void draw_fractures_f14(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f14_x + offsetX, fractures_f14_y + offsetY, fractures_f14_width, fractures_f14_height), fractures_f14);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Acts as an immediate-mode button for one piece and has to be called on every OnGUI pass. It
	/// paints the piece only on Repaint and returns true only for a left-button press inside the
	/// offset rectangle. The press is consumed, so a later button call for an overlapping piece in
	/// the same pass returns false. It fires on press rather than release, and the colour arguments
	/// affect only painting, so a piece drawn with alpha 0 is invisible but still clickable.
	/// </summary>
	public static bool button_fractures_f14(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		// An ID is taken on every event, not only on Repaint or MouseDown, so the sequence of
		// control IDs matches across the Layout, Repaint and input passes of one frame. Skipping
		// it on some events would shift the IDs of every control created after this one.
		var id = GUIUtility.GetControlID(FocusType.Passive);
		// GetTypeForControl filters the current event for this ID. An event that an earlier
		// control consumed comes back as Used, and mouse events come back as Ignore while another
		// control holds GUIUtility.hotControl, so the button does not react in either case.
		var eventType = Event.current.GetTypeForControl(id);
		// Stays false for Layout, Repaint and every event other than a matching MouseDown.
		var value_click = false;

		// Painting is tied to the Repaint event, so the piece is drawn once per frame even though
		// the method runs for every event.
		if (eventType == EventType.Repaint) {
			draw_fractures_f14(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			// Rect is a struct, so this local copy can be shifted without changing the stored
			// fractures_f14_rect.
			var rect = fractures_f14_rect;
			// The same offsets passed to the draw call are applied here, which keeps the hit area
			// over the painted piece. With offsets (0,0), a press at (950,100) is inside because
			// 943<=950<961 and 95<=100<127, while (961,100) misses on the excluded right edge.
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			// Button 0 is the left mouse button. The point tested is GameCursor.position rather
			// than Event.current.mousePosition, so that position has to be in the same GUI pixel
			// space as these rectangles for hits to line up.
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				// Sets GUI.changed so that a caller using GUI.BeginChangeCheck and EndChangeCheck,
				// or reading GUI.changed, sees that this pass produced a click.
				GUI.changed = true;
				// Consuming the event makes it Used for every later control in this pass, so only
				// the first matching button called in a pass reports the press.
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f13 at (959+offsetX, 94+offsetY), size 19 by 33.
	/// </summary>
	public static void draw_fractures_f13(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f13_x + offsetX, fractures_f13_y + offsetY, fractures_f13_width, fractures_f13_height), fractures_f13);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Same press handling as button_fractures_f14, over x 959 to 978 and y 94 to 127. A press at
	/// (960,100) lies in both pieces, so whichever of the two buttons the caller invokes first
	/// claims it, even though draw_fractures paints f13 on top.
	/// </summary>
	public static bool button_fractures_f13(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f13(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f13_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f12 at (936+offsetX, 91+offsetY). fracturesUber_f20 lands on the same pixels when
	/// both use the same offset.
	/// </summary>
	public static void draw_fractures_f12(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f12_x + offsetX, fractures_f12_y + offsetY, fractures_f12_width, fractures_f12_height), fractures_f12);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 936 to 955, y 91 to 111 before offsets; with offsetX 10 it moves to x 946 to 965.
	/// </summary>
	public static bool button_fractures_f12(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f12(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f12_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f11 at (963+offsetX, 89+offsetY), size 21 by 18.
	/// </summary>
	public static void draw_fractures_f11(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f11_x + offsetX, fractures_f11_y + offsetY, fractures_f11_width, fractures_f11_height), fractures_f11);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 963 to 984, y 89 to 107. A press at (984,95) misses because the right edge is
	/// excluded.
	/// </summary>
	public static bool button_fractures_f11(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f11(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f11_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f10 at (953+offsetX, 85+offsetY), size 14 by 22.
	/// </summary>
	public static void draw_fractures_f10(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f10_x + offsetX, fractures_f10_y + offsetY, fractures_f10_width, fractures_f10_height), fractures_f10);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 953 to 967, y 85 to 107. It overlaps f11 in x 963 to 967 and f12 in x 953 to 955,
	/// so the call order between these buttons decides ties.
	/// </summary>
	public static bool button_fractures_f10(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f10(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f10_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints the 17 by 11 strip f9 at (952+offsetX, 104+offsetY).
	/// </summary>
	public static void draw_fractures_f9(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f9_x + offsetX, fractures_f9_y + offsetY, fractures_f9_width, fractures_f9_height), fractures_f9);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 952 to 969, y 104 to 115. Its top rows, y 104 to 107, overlap f10.
	/// </summary>
	public static bool button_fractures_f9(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f9(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f9_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f8 at (923+offsetX, 42+offsetY), the upper-left piece.
	/// </summary>
	public static void draw_fractures_f8(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f8_x + offsetX, fractures_f8_y + offsetY, fractures_f8_width, fractures_f8_height), fractures_f8);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 923 to 950, y 42 to 78. A press exactly at (923,42) counts, because the top-left
	/// corner is included.
	/// </summary>
	public static bool button_fractures_f8(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f8(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f8_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f7 at (966+offsetX, 43+offsetY), size 31 by 35.
	/// </summary>
	public static void draw_fractures_f7(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f7_x + offsetX, fractures_f7_y + offsetY, fractures_f7_width, fractures_f7_height), fractures_f7);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 966 to 997, y 43 to 78. It overlaps f4 for x 966 to 989 over f4's full height, y
	/// 51 to 68.
	/// </summary>
	public static bool button_fractures_f7(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f7(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f7_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f6 at (942+offsetX, 52+offsetY), size 18 by 16.
	/// </summary>
	public static void draw_fractures_f6(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f6_x + offsetX, fractures_f6_y + offsetY, fractures_f6_width, fractures_f6_height), fractures_f6);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 942 to 960, y 52 to 68; it shares x 957 to 960 with f5.
	/// </summary>
	public static bool button_fractures_f6(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f6(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f6_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f5 at (957+offsetX, 52+offsetY), size 13 by 16.
	/// </summary>
	public static void draw_fractures_f5(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f5_x + offsetX, fractures_f5_y + offsetY, fractures_f5_width, fractures_f5_height), fractures_f5);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 957 to 970, y 52 to 68. A press at (966,60) lies in f5, f4 and f7 at once.
	/// </summary>
	public static bool button_fractures_f5(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f5(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f5_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f4 at (965+offsetX, 51+offsetY), size 24 by 17.
	/// </summary>
	public static void draw_fractures_f4(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f4_x + offsetX, fractures_f4_y + offsetY, fractures_f4_width, fractures_f4_height), fractures_f4);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 965 to 989, y 51 to 68.
	/// </summary>
	public static bool button_fractures_f4(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f4(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f4_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f3 at (940+offsetX, 60+offsetY), size 32 by 22.
	/// </summary>
	public static void draw_fractures_f3(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f3_x + offsetX, fractures_f3_y + offsetY, fractures_f3_width, fractures_f3_height), fractures_f3);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 940 to 972, y 60 to 82. With offsets (5,-3) it becomes x 945 to 977, y 57 to 79,
	/// so a press at (945,57) now hits.
	/// </summary>
	public static bool button_fractures_f3(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f3(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f3_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f2 at (934+offsetX, 74+offsetY), size 26 by 19.
	/// </summary>
	public static void draw_fractures_f2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f2_x + offsetX, fractures_f2_y + offsetY, fractures_f2_width, fractures_f2_height), fractures_f2);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 934 to 960, y 74 to 93; it overlaps f3 for y 74 to 82.
	/// </summary>
	public static bool button_fractures_f2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f2(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f2_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f1 at (958+offsetX, 75+offsetY). draw_fractures calls it last, so it lies over any
	/// plain piece it overlaps.
	/// </summary>
	public static void draw_fractures_f1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fractures_f1_x + offsetX, fractures_f1_y + offsetY, fractures_f1_width, fractures_f1_height), fractures_f1);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 958 to 985, y 75 to 94; it overlaps f3 for x 958 to 972, y 75 to 82.
	/// </summary>
	public static bool button_fractures_f1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fractures_f1(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fractures_f1_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints over the whole plain fracture area. draw_document calls it after the plain pieces, so
	/// in that sequence it is painted above them.
	/// </summary>
	public static void draw_skullNormal(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(skullNormal_x + offsetX, skullNormal_y + offsetY, skullNormal_width, skullNormal_height), skullNormal);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints the larger skull image. Its area contains skullNormal's, and draw_document calls it
	/// right after draw_skullNormal, so there it is painted over that image.
	/// </summary>
	public static void draw_skullUber(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(skullUber_x + offsetX, skullUber_y + offsetY, skullUber_width, skullUber_height), skullUber);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints the twenty-two Uber pieces from f22 down to f1 with a shared offset and tint. Later
	/// pieces sit on top where rectangles overlap, for example f7 over f8 in x 948 to 960. Like
	/// draw_fractures, it paints no skull image.
	/// </summary>
	public static void draw_fracturesUber(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		draw_fracturesUber_f22 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f21 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f20 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f19 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f18 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f17 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f16 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f15 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f14 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f13 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f12 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f11 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f10 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f9 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f8 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f7 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f6 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f5 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f4 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f3 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f2 (offsetX, offsetY, alpha, r, g, b);
		draw_fracturesUber_f1 (offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Paints f22 at (941+offsetX, 95+offsetY). draw_fracturesUber calls it first, so any
	/// overlapping Uber piece, such as f13, paints over it.
	/// </summary>
	public static void draw_fracturesUber_f22(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f22_x + offsetX, fracturesUber_f22_y + offsetY, fracturesUber_f22_width, fracturesUber_f22_height), fracturesUber_f22);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 941 to 961, y 95 to 126. A press at (942,100) also lies in f13's 910 to 943 band,
	/// so the call order of the two buttons decides which one returns true.
	/// </summary>
	public static bool button_fracturesUber_f22(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f22(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f22_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f21 at (959+offsetX, 94+offsetY), size 19 by 32.
	/// </summary>
	public static void draw_fracturesUber_f21(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f21_x + offsetX, fracturesUber_f21_y + offsetY, fracturesUber_f21_width, fracturesUber_f21_height), fracturesUber_f21);
		GUI.color = temp_color;
	}

	/// <summary>
	/// A press at (965,120) hits here and in no other Uber piece, since f17 ends at y 115 and f22
	/// at x 961.
	/// </summary>
	public static bool button_fracturesUber_f21(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f21(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f21_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f20 at (936+offsetX, 91+offsetY), matching fractures_f12's spot.
	/// </summary>
	public static void draw_fracturesUber_f20(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f20_x + offsetX, fracturesUber_f20_y + offsetY, fracturesUber_f20_width, fracturesUber_f20_height), fracturesUber_f20);
		GUI.color = temp_color;
	}

	/// <summary>
	/// The hit area equals button_fractures_f12's. If both are called in one pass with the same
	/// offsets, only the first one sees the press.
	/// </summary>
	public static bool button_fracturesUber_f20(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f20(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f20_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f19 at (963+offsetX, 89+offsetY), size 25 by 18.
	/// </summary>
	public static void draw_fracturesUber_f19(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f19_x + offsetX, fracturesUber_f19_y + offsetY, fracturesUber_f19_width, fracturesUber_f19_height), fracturesUber_f19);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 963 to 988, y 89 to 107. A press at (985,95) hits here but misses fractures_f11,
	/// which ends at 984; it also lies in f12's 975 to 1012 band.
	/// </summary>
	public static bool button_fracturesUber_f19(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f19(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f19_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f18 at (953+offsetX, 85+offsetY), size 14 by 22.
	/// </summary>
	public static void draw_fracturesUber_f18(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f18_x + offsetX, fracturesUber_f18_y + offsetY, fracturesUber_f18_width, fracturesUber_f18_height), fracturesUber_f18);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 953 to 967, y 85 to 107; it overlaps f19 in x 963 to 967.
	/// </summary>
	public static bool button_fracturesUber_f18(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f18(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f18_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f17 at (952+offsetX, 104+offsetY), size 17 by 11.
	/// </summary>
	public static void draw_fracturesUber_f17(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f17_x + offsetX, fracturesUber_f17_y + offsetY, fracturesUber_f17_width, fracturesUber_f17_height), fracturesUber_f17);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 952 to 969, y 104 to 115; it overlaps f18 for y 104 to 107.
	/// </summary>
	public static bool button_fracturesUber_f17(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f17(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f17_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f16 at (916+offsetX, 27+offsetY), size 34 by 51.
	/// </summary>
	public static void draw_fracturesUber_f16(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f16_x + offsetX, fracturesUber_f16_y + offsetY, fracturesUber_f16_width, fracturesUber_f16_height), fracturesUber_f16);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 916 to 950, y 27 to 78. It overlaps f15 in x 916 to 939, y 35 to 78, and f8 in x
	/// 922 to 950, y 27 to 68.
	/// </summary>
	public static bool button_fracturesUber_f16(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f16(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f16_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f15 at (905+offsetX, 35+offsetY), the leftmost Uber piece.
	/// </summary>
	public static void draw_fracturesUber_f15(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f15_x + offsetX, fracturesUber_f15_y + offsetY, fracturesUber_f15_width, fracturesUber_f15_height), fracturesUber_f15);
		GUI.color = temp_color;
	}

	/// <summary>
	/// A press at (905,50) counts: it is on the included left edge, the leftmost column of the
	/// whole Uber area.
	/// </summary>
	public static bool button_fracturesUber_f15(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f15(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f15_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f14 at (907+offsetX, 72+offsetY), size 30 by 22.
	/// </summary>
	public static void draw_fracturesUber_f14(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f14_x + offsetX, fracturesUber_f14_y + offsetY, fracturesUber_f14_width, fracturesUber_f14_height), fracturesUber_f14);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 907 to 937, y 72 to 94. It overlaps f15 for y 72 to 82 and f13 for x 910 to 937,
	/// y 88 to 94.
	/// </summary>
	public static bool button_fracturesUber_f14(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f14(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f14_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f13 at (910+offsetX, 88+offsetY), size 33 by 38.
	/// </summary>
	public static void draw_fracturesUber_f13(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f13_x + offsetX, fracturesUber_f13_y + offsetY, fracturesUber_f13_width, fracturesUber_f13_height), fracturesUber_f13);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 910 to 943, y 88 to 126. With offset (0,10) it moves to y 98 to 136, past the
	/// Uber area's bottom at 130.
	/// </summary>
	public static bool button_fracturesUber_f13(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f13(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f13_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f12 at (975+offsetX, 86+offsetY), size 37 by 23.
	/// </summary>
	public static void draw_fracturesUber_f12(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f12_x + offsetX, fracturesUber_f12_y + offsetY, fracturesUber_f12_width, fracturesUber_f12_height), fracturesUber_f12);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 975 to 1012, y 86 to 109. A press at x 1012 misses, because that column is the
	/// excluded right edge of f12, f11 and f10 alike.
	/// </summary>
	public static bool button_fracturesUber_f12(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f12(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f12_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f11 at (982+offsetX, 66+offsetY), size 30 by 26.
	/// </summary>
	public static void draw_fracturesUber_f11(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f11_x + offsetX, fracturesUber_f11_y + offsetY, fracturesUber_f11_width, fracturesUber_f11_height), fracturesUber_f11);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 982 to 1012, y 66 to 92; it overlaps f10 for y 66 to 80 and f12 for y 86 to 92.
	/// </summary>
	public static bool button_fracturesUber_f11(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f11(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f11_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f10 at (980+offsetX, 37+offsetY), size 32 by 43.
	/// </summary>
	public static void draw_fracturesUber_f10(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f10_x + offsetX, fracturesUber_f10_y + offsetY, fracturesUber_f10_width, fracturesUber_f10_height), fracturesUber_f10);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 980 to 1012, y 37 to 80; it overlaps f9 for x 980 to 1005, y 37 to 78.
	/// </summary>
	public static bool button_fracturesUber_f10(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f10(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f10_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f9 at (966+offsetX, 30+offsetY), the widest Uber piece.
	/// </summary>
	public static void draw_fracturesUber_f9(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f9_x + offsetX, fracturesUber_f9_y + offsetY, fracturesUber_f9_width, fracturesUber_f9_height), fracturesUber_f9);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 966 to 1005, y 30 to 78; it overlaps f7, f6 and f10.
	/// </summary>
	public static bool button_fracturesUber_f9(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f9(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f9_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f8 at (922+offsetX, 16+offsetY), size 38 by 52.
	/// </summary>
	public static void draw_fracturesUber_f8(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f8_x + offsetX, fracturesUber_f8_y + offsetY, fracturesUber_f8_width, fracturesUber_f8_height), fracturesUber_f8);
		GUI.color = temp_color;
	}

	/// <summary>
	/// A press at (955,40) lies in both f8 and f7; whichever of the two buttons runs first in the
	/// pass returns true.
	/// </summary>
	public static bool button_fracturesUber_f8(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f8(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f8_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f7 at (948+offsetX, 16+offsetY), size 31 by 52.
	/// </summary>
	public static void draw_fracturesUber_f7(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f7_x + offsetX, fracturesUber_f7_y + offsetY, fracturesUber_f7_width, fracturesUber_f7_height), fracturesUber_f7);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 948 to 979, y 16 to 68; it overlaps f8 in x 948 to 960 and f6 in x 965 to 979.
	/// </summary>
	public static bool button_fracturesUber_f7(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f7(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f7_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f6 at (965+offsetX, 19+offsetY), size 25 by 49.
	/// </summary>
	public static void draw_fracturesUber_f6(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f6_x + offsetX, fracturesUber_f6_y + offsetY, fracturesUber_f6_width, fracturesUber_f6_height), fracturesUber_f6);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 965 to 990, y 19 to 68.
	/// </summary>
	public static bool button_fracturesUber_f6(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f6(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f6_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f5 at (940+offsetX, 60+offsetY), matching fractures_f3's spot.
	/// </summary>
	public static void draw_fracturesUber_f5(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f5_x + offsetX, fracturesUber_f5_y + offsetY, fracturesUber_f5_width, fracturesUber_f5_height), fracturesUber_f5);
		GUI.color = temp_color;
	}

	/// <summary>
	/// The hit area equals button_fractures_f3's: x 940 to 972, y 60 to 82.
	/// </summary>
	public static bool button_fracturesUber_f5(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f5(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f5_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f4 at (934+offsetX, 74+offsetY), matching fractures_f2's spot.
	/// </summary>
	public static void draw_fracturesUber_f4(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f4_x + offsetX, fracturesUber_f4_y + offsetY, fracturesUber_f4_width, fracturesUber_f4_height), fracturesUber_f4);
		GUI.color = temp_color;
	}

	/// <summary>
	/// The hit area equals button_fractures_f2's: x 934 to 960, y 74 to 93.
	/// </summary>
	public static bool button_fracturesUber_f4(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f4(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f4_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f3 at (958+offsetX, 75+offsetY), size 28 by 19.
	/// </summary>
	public static void draw_fracturesUber_f3(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f3_x + offsetX, fracturesUber_f3_y + offsetY, fracturesUber_f3_width, fracturesUber_f3_height), fracturesUber_f3);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 958 to 986, y 75 to 94. Being one pixel wider than fractures_f1, it accepts a
	/// press at x 985 that the plain piece rejects.
	/// </summary>
	public static bool button_fracturesUber_f3(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f3(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f3_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f2 at (976+offsetX, 103+offsetY), size 21 by 27.
	/// </summary>
	public static void draw_fracturesUber_f2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f2_x + offsetX, fracturesUber_f2_y + offsetY, fracturesUber_f2_width, fracturesUber_f2_height), fracturesUber_f2);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 976 to 997, y 103 to 130; it overlaps f12 for y 103 to 109.
	/// </summary>
	public static bool button_fracturesUber_f2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f2(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f2_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints f1 at (922+offsetX, 100+offsetY). draw_fracturesUber calls it last, so it lies over
	/// the part of f13 it shares.
	/// </summary>
	public static void draw_fracturesUber_f1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(fracturesUber_f1_x + offsetX, fracturesUber_f1_y + offsetY, fracturesUber_f1_width, fracturesUber_f1_height), fracturesUber_f1);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Hit area x 922 to 946, y 100 to 130; it overlaps f13 for x 922 to 943, y 100 to 126.
	/// </summary>
	public static bool button_fracturesUber_f1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesUber_f1(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesUber_f1_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	public static void draw_oldFractures(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
	}

	public static bool button_oldFractures(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_oldFractures(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = oldFractures_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	public static void draw_fracturesNeo(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
	}

	public static bool button_fracturesNeo(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesNeo(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesNeo_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	public static void draw_fracturesTmp(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
	}

	public static bool button_fracturesTmp(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var id = GUIUtility.GetControlID(FocusType.Passive);
		var eventType = Event.current.GetTypeForControl(id);
		var value_click = false;

		if (eventType == EventType.Repaint) {
			draw_fracturesTmp(offsetX, offsetY, alpha, r, g, b);
		} else if (eventType == EventType.MouseDown) {
			var rect = fracturesTmp_rect;
			rect.x = rect.x + offsetX;
			rect.y = rect.y + offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position)) {
				value_click = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return value_click;
	}

	/// <summary>
	/// Paints timerText at (927+offsetX, 16+offsetY), size 67 by 30.
	/// </summary>
	public static void draw_timerText(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(timerText_x + offsetX, timerText_y + offsetY, timerText_width, timerText_height), timerText);
		GUI.color = temp_color;
	}

	/// <summary>
	/// Unlike the textured draw_ methods, this paints a GUI.Box and needs no texture, so it does
	/// not depend on init. The tint from r, g, b and alpha still applies, because GUI.color affects
	/// boxes too.
	/// </summary>
	public static void draw_timer_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
		var temp_color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The empty string gives a box with no label.
		GUI.Box(new Rect(timer_area_x + offsetX, timer_area_y + offsetY, timer_area_width, timer_area_height), "");
		GUI.color = temp_color;
	}

	/// <summary>
	/// Paints the textured layers and the timer_area box once each, unshifted and untinted, in a
	/// fixed back-to-front order. Both fill strips and both skull images are included, so the
	/// result shows them all stacked at once. Each layer ends up above everything called before it.
	/// </summary>
	public static void draw_document() {
		// saw3 and saw2 are painted before backgroundTimer, and both lie inside its rectangle, so
		// the background is painted over them.
		draw_saw3(0, 0, 1f, 1f, 1f, 1f);
		draw_saw2(0, 0, 1f, 1f, 1f, 1f);
		draw_backgroundTimer(0, 0, 1f, 1f, 1f, 1f);
		draw_full(0, 0, 1f, 1f, 1f, 1f);
		draw_fullUber(0, 0, 1f, 1f, 1f, 1f);
		draw_timeEnd(0, 0, 1f, 1f, 1f, 1f);
		draw_timeUber(0, 0, 1f, 1f, 1f, 1f);
		// foregroundTimer comes after the fill strips and time markers, so it lies above them but
		// below the blades and saw painted next.
		draw_foregroundTimer(0, 0, 1f, 1f, 1f, 1f);
		draw_bladeLeft(0, 0, 1f, 1f, 1f, 1f);
		draw_bladeRight(0, 0, 1f, 1f, 1f, 1f);
		draw_saw(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f14(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f13(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f12(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f11(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f10(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f9(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f8(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f7(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f6(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f5(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f4(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f3(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f2(0, 0, 1f, 1f, 1f, 1f);
		draw_fractures_f1(0, 0, 1f, 1f, 1f, 1f);
		// skullNormal follows the plain pieces, so in this sequence it is painted above them, and
		// skullUber is then painted above it.
		draw_skullNormal(0, 0, 1f, 1f, 1f, 1f);
		draw_skullUber(0, 0, 1f, 1f, 1f, 1f);
		// The Uber pieces follow both skull images, so they are painted above skullUber.
		draw_fracturesUber_f22(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f21(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f20(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f19(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f18(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f17(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f16(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f15(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f14(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f13(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f12(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f11(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f10(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f9(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f8(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f7(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f6(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f5(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f4(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f3(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f2(0, 0, 1f, 1f, 1f, 1f);
		draw_fracturesUber_f1(0, 0, 1f, 1f, 1f, 1f);
		// timerText and then the timer_area box come last, so they sit above every other layer in
		// their area.
		draw_timerText(0, 0, 1f, 1f, 1f, 1f);
		draw_timer_area(0, 0, 1f, 1f, 1f, 1f);
	}
}
