/*
 * Draws one fixed-layout screen with Unity's immediate-mode GUI, from a table of hard-coded
 * positions and sizes plus a set of textures loaded from Resources. Call init once to load the
 * textures, then call the draw methods from inside an OnGUI pass, because GUI calls are only valid
 * there. Each leaf draw method reads its element's x, y, width and height fields, adds the
 * caller's offset, and tints the draw through GUI.color. It restores GUI.color afterwards. Group
 * methods call their leaves in a set order, and draw_document calls every leaf with default
 * arguments, so later calls paint over earlier ones wherever areas overlap.
 */
using UnityEngine;

/// <summary>
/// Static-only holder: all layout and texture state is shared process-wide, so changing a field at
/// runtime moves or reskins the element for every caller of the matching draw method.
/// </summary>
public class WatchVideosPsd
{
    /// <summary>
    /// Texture slots filled by init; until init has run they hold null, and the texture-based draw
    /// methods pass that null straight to GUI.DrawTexture.
    /// </summary>
    public static Texture background;
    public static Texture newbutton_newbutton2;
    public static Texture newbutton_newbutton1;
    public static Texture controller_keyBackPS;
    public static Texture controller_keyBackXbox;
    public static Texture globalStats_background;
    public static Texture back;
    public static Texture intro;
    public static Texture outro1;
    public static Texture outro2;
    public static Texture box;

    /// <summary>
    /// Latch for init: set on the first call and never cleared, so later calls return at once and
    /// the Resources.Load calls run at most once per domain.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// Each element gets four float fields that the draw methods read, plus a string and a Rect
    /// built from the same literal numbers. Example: 1363 + 332 puts this panel's right edge at
    /// 1695, and 126 + 534 puts its bottom at 660, in GUI coordinates with y growing downward.
    /// </summary>
    public static float background_x = 1363f;
    public static float background_y = 126f;
    public static float background_width = 332f;
    public static float background_height = 534f;
    public static string background_value = "";
    /// <summary>
    /// The Rect is initialised from literals, not from the float fields above it, so editing one
    /// does not update the other; the draw methods build their own Rect from the float fields.
    /// </summary>
    public static Rect background_rect = new Rect(1363f, 126f, 332f, 534f);

    /// <summary>
    /// Group extent covering both new-button pieces. 260 + 1403 = 1663, which is also where
    /// newbutton2 ends (1379 + 284), so the group spans exactly from the left button's left edge to
    /// the right button's right edge.
    /// </summary>
    public static float newbutton_x = 260f;
    public static float newbutton_y = 730f;
    public static float newbutton_width = 1403f;
    public static float newbutton_height = 141f;
    public static string newbutton_value = "";
    public static Rect newbutton_rect = new Rect(260f, 730f, 1403f, 141f);

    /// <summary>
    /// Right-hand button, 284 × 141, right-aligned inside the newbutton group at x 1379 and sharing
    /// its y of 730.
    /// </summary>
    public static float newbutton_newbutton2_x = 1379f;
    public static float newbutton_newbutton2_y = 730f;
    public static float newbutton_newbutton2_width = 284f;
    public static float newbutton_newbutton2_height = 141f;
    public static string newbutton_newbutton2_value = "";
    public static Rect newbutton_newbutton2_rect = new Rect(1379f, 730f, 284f, 141f);

    /// <summary>
    /// Left-hand button, same 284 × 141 size and y as newbutton2, placed at the group's left edge,
    /// x 260.
    /// </summary>
    public static float newbutton_newbutton1_x = 260f;
    public static float newbutton_newbutton1_y = 730f;
    public static float newbutton_newbutton1_width = 284f;
    public static float newbutton_newbutton1_height = 141f;
    public static string newbutton_newbutton1_value = "";
    public static Rect newbutton_newbutton1_rect = new Rect(260f, 730f, 284f, 141f);

    /// <summary>
    /// Panel extent for the sixSixSixStats block: x 1418 to 1633 (1418 + 215) and y 196 to 602 (196
    /// + 406). The bottom row ends at 558 + 44 = 602, matching this height.
    /// </summary>
    public static float sixSixSixStats_x = 1418f;
    public static float sixSixSixStats_y = 196f;
    public static float sixSixSixStats_width = 215f;
    public static float sixSixSixStats_height = 406f;
    public static string sixSixSixStats_value = "";
    public static Rect sixSixSixStats_rect = new Rect(1418f, 196f, 215f, 406f);

    /// <summary>
    /// Value cell in the fullGame row. Its x of 1548 is the label's right edge (1420 + 113 = 1533)
    /// plus a 15-unit gap. It ends at 1633, the panel's right edge.
    /// </summary>
    public static float sixSixSixStats_fullGameValue_area_x = 1548f;
    public static float sixSixSixStats_fullGameValue_area_y = 507f;
    public static float sixSixSixStats_fullGameValue_area_width = 85f;
    public static float sixSixSixStats_fullGameValue_area_height = 44f;
    public static string sixSixSixStats_fullGameValue_area_value = "";
    public static Rect sixSixSixStats_fullGameValue_area_rect = new Rect(1548f, 507f, 85f, 44f);

    /// <summary>
    /// Value cell in the timePlayed row. It shares x and size with fullGameValue and sits 51 units
    /// lower (558 − 507), so the two rows stack with a 7-unit gap under 44-unit-high cells.
    /// </summary>
    public static float sixSixSixStats_timePlayedValue_area_x = 1548f;
    public static float sixSixSixStats_timePlayedValue_area_y = 558f;
    public static float sixSixSixStats_timePlayedValue_area_width = 85f;
    public static float sixSixSixStats_timePlayedValue_area_height = 44f;
    public static string sixSixSixStats_timePlayedValue_area_value = "";
    public static Rect sixSixSixStats_timePlayedValue_area_rect = new Rect(1548f, 558f, 85f, 44f);

    /// <summary>
    /// Label cell in the fullGame row, 113 wide at x 1420, two units in from the panel's left edge
    /// at 1418.
    /// </summary>
    public static float sixSixSixStats_fullGame_area_x = 1420f;
    public static float sixSixSixStats_fullGame_area_y = 507f;
    public static float sixSixSixStats_fullGame_area_width = 113f;
    public static float sixSixSixStats_fullGame_area_height = 44f;
    public static string sixSixSixStats_fullGame_area_value = "";
    public static Rect sixSixSixStats_fullGame_area_rect = new Rect(1420f, 507f, 113f, 44f);

    /// <summary>
    /// Label cell in the timePlayed row, same x and size as the fullGame label, one row (51 units)
    /// lower.
    /// </summary>
    public static float sixSixSixStats_timePlayed_area_x = 1420f;
    public static float sixSixSixStats_timePlayed_area_y = 558f;
    public static float sixSixSixStats_timePlayed_area_width = 113f;
    public static float sixSixSixStats_timePlayed_area_height = 44f;
    public static string sixSixSixStats_timePlayed_area_value = "";
    public static Rect sixSixSixStats_timePlayed_area_rect = new Rect(1420f, 558f, 113f, 44f);

    /// <summary>
    /// Heading strip at the top of the panel, same y as the panel (196). It is 41 high rather than
    /// 44 like the other rows. It ends at 1631 (1429 + 202), the same right edge as totalValue.
    /// </summary>
    public static float sixSixSixStats_zoneName_area_x = 1429f;
    public static float sixSixSixStats_zoneName_area_y = 196f;
    public static float sixSixSixStats_zoneName_area_width = 202f;
    public static float sixSixSixStats_zoneName_area_height = 41f;
    public static string sixSixSixStats_zoneName_area_value = "";
    public static Rect sixSixSixStats_zoneName_area_rect = new Rect(1429f, 196f, 202f, 41f);

    /// <summary>
    /// Label in the total row at y 246, which leaves a 9-unit gap under the heading (196 + 41 =
    /// 237). Its x matches the panel's left edge.
    /// </summary>
    public static float sixSixSixStats_totalText_area_x = 1418f;
    public static float sixSixSixStats_totalText_area_y = 246f;
    public static float sixSixSixStats_totalText_area_width = 136f;
    public static float sixSixSixStats_totalText_area_height = 44f;
    public static string sixSixSixStats_totalText_area_value = "";
    public static Rect sixSixSixStats_totalText_area_rect = new Rect(1418f, 246f, 136f, 44f);

    /// <summary>
    /// Value in the total row: 1573 + 58 = 1631, so it is right-aligned with the heading above it.
    /// </summary>
    public static float sixSixSixStats_totalValue_area_x = 1573f;
    public static float sixSixSixStats_totalValue_area_y = 246f;
    public static float sixSixSixStats_totalValue_area_width = 58f;
    public static float sixSixSixStats_totalValue_area_height = 44f;
    public static string sixSixSixStats_totalValue_area_value = "";
    public static Rect sixSixSixStats_totalValue_area_rect = new Rect(1573f, 246f, 58f, 44f);

    /// <summary>
    /// First of three cells across the row at y 349: normal at 1423–1478, uber at 1499–1558 and
    /// taunts at 1576–1633. There is roughly a 20-unit gutter between neighbours.
    /// </summary>
    public static float sixSixSixStats_skullsNormal_area_x = 1423f;
    public static float sixSixSixStats_skullsNormal_area_y = 349f;
    public static float sixSixSixStats_skullsNormal_area_width = 55f;
    public static float sixSixSixStats_skullsNormal_area_height = 44f;
    public static string sixSixSixStats_skullsNormal_area_value = "";
    public static Rect sixSixSixStats_skullsNormal_area_rect = new Rect(1423f, 349f, 55f, 44f);

    /// <summary>
    /// Middle cell of the three-cell row at y 349; see skullsNormal for the spacing.
    /// </summary>
    public static float sixSixSixStats_skullsUber_area_x = 1499f;
    public static float sixSixSixStats_skullsUber_area_y = 349f;
    public static float sixSixSixStats_skullsUber_area_width = 59f;
    public static float sixSixSixStats_skullsUber_area_height = 44f;
    public static string sixSixSixStats_skullsUber_area_value = "";
    public static Rect sixSixSixStats_skullsUber_area_rect = new Rect(1499f, 349f, 59f, 44f);

    /// <summary>
    /// Right cell of the three-cell row, ending at 1633 like the other right-hand cells of this
    /// panel.
    /// </summary>
    public static float sixSixSixStats_taunts_area_x = 1576f;
    public static float sixSixSixStats_taunts_area_y = 349f;
    public static float sixSixSixStats_taunts_area_width = 57f;
    public static float sixSixSixStats_taunts_area_height = 44f;
    public static string sixSixSixStats_taunts_area_value = "";
    public static Rect sixSixSixStats_taunts_area_rect = new Rect(1576f, 349f, 57f, 44f);

    /// <summary>
    /// First of two cells in the row at y 456: peaks at 1461–1520 and presents at 1538–1595. This
    /// pair sits nearer the middle of the panel than the three-cell row above it.
    /// </summary>
    public static float sixSixSixStats_peaks_area_x = 1461f;
    public static float sixSixSixStats_peaks_area_y = 456f;
    public static float sixSixSixStats_peaks_area_width = 59f;
    public static float sixSixSixStats_peaks_area_height = 44f;
    public static string sixSixSixStats_peaks_area_value = "";
    public static Rect sixSixSixStats_peaks_area_rect = new Rect(1461f, 456f, 59f, 44f);

    /// <summary>
    /// Second cell of the two-cell row at y 456; see peaks for the span.
    /// </summary>
    public static float sixSixSixStats_presents_area_x = 1538f;
    public static float sixSixSixStats_presents_area_y = 456f;
    public static float sixSixSixStats_presents_area_width = 57f;
    public static float sixSixSixStats_presents_area_height = 44f;
    public static string sixSixSixStats_presents_area_value = "";
    public static Rect sixSixSixStats_presents_area_rect = new Rect(1538f, 456f, 57f, 44f);

    /// <summary>
    /// Footer group near the bottom: x 66 to 441 (66 + 375) and y 965 to 1032. The text area's
    /// right edge (150 + 291) also lands on 441.
    /// </summary>
    public static float controller_x = 66f;
    public static float controller_y = 965f;
    public static float controller_width = 375f;
    public static float controller_height = 67f;
    public static string controller_value = "";
    public static Rect controller_rect = new Rect(66f, 965f, 375f, 67f);

    /// <summary>
    /// One of two 66 × 66 key icons. This one starts at (69, 965) while the Xbox one starts at (66,
    /// 966), so the two overlap almost completely. Whichever is drawn second shows on top.
    /// </summary>
    public static float controller_keyBackPS_x = 69f;
    public static float controller_keyBackPS_y = 965f;
    public static float controller_keyBackPS_width = 66f;
    public static float controller_keyBackPS_height = 66f;
    public static string controller_keyBackPS_value = "";
    public static Rect controller_keyBackPS_rect = new Rect(69f, 965f, 66f, 66f);

    /// <summary>
    /// Second key icon. It sits 3 units left of and 1 unit below the PS icon and has the same size.
    /// </summary>
    public static float controller_keyBackXbox_x = 66f;
    public static float controller_keyBackXbox_y = 966f;
    public static float controller_keyBackXbox_width = 66f;
    public static float controller_keyBackXbox_height = 66f;
    public static string controller_keyBackXbox_value = "";
    public static Rect controller_keyBackXbox_rect = new Rect(66f, 966f, 66f, 66f);

    /// <summary>
    /// Text area to the right of the key icons, starting at x 150. That leaves a 15-unit gap after
    /// the Xbox icon's right edge (66 + 66 = 132, then up to the 150 start, minus the 3-unit icon
    /// offset).
    /// </summary>
    public static float controller_textBack_area_x = 150f;
    public static float controller_textBack_area_y = 968f;
    public static float controller_textBack_area_width = 291f;
    public static float controller_textBack_area_height = 58f;
    public static string controller_textBack_area_value = "";
    public static Rect controller_textBack_area_rect = new Rect(150f, 968f, 291f, 58f);

    /// <summary>
    /// Panel extent for the globalStats block, with the same size (332 × 534) and y as the
    /// right-hand background. Its x of 236 mirrors that panel on the left side of the layout.
    /// </summary>
    public static float globalStats_x = 236f;
    public static float globalStats_y = 126f;
    public static float globalStats_width = 332f;
    public static float globalStats_height = 534f;
    public static string globalStats_value = "";
    public static Rect globalStats_rect = new Rect(236f, 126f, 332f, 534f);

    /// <summary>
    /// Value column of the four-row block; rows sit at y 405, 456, 507 and 558, each 51 apart. The
    /// column is 85 wide at x 425, ending at 510.
    /// </summary>
    public static float globalStats_finishesValue_area_x = 425f;
    public static float globalStats_finishesValue_area_y = 405f;
    public static float globalStats_finishesValue_area_width = 85f;
    public static float globalStats_finishesValue_area_height = 44f;
    public static string globalStats_finishesValue_area_value = "";
    public static Rect globalStats_finishesValue_area_rect = new Rect(425f, 405f, 85f, 44f);

    /// <summary>
    /// Second row of the value column, 51 below finishesValue.
    /// </summary>
    public static float globalStats_restartsValue_area_x = 425f;
    public static float globalStats_restartsValue_area_y = 456f;
    public static float globalStats_restartsValue_area_width = 85f;
    public static float globalStats_restartsValue_area_height = 44f;
    public static string globalStats_restartsValue_area_value = "";
    public static Rect globalStats_restartsValue_area_rect = new Rect(425f, 456f, 85f, 44f);

    /// <summary>
    /// Third row of the value column. Its y of 507 matches the fullGame row of the sixSixSixStats
    /// panel.
    /// </summary>
    public static float globalStats_deathsValue_area_x = 425f;
    public static float globalStats_deathsValue_area_y = 507f;
    public static float globalStats_deathsValue_area_width = 85f;
    public static float globalStats_deathsValue_area_height = 44f;
    public static string globalStats_deathsValue_area_value = "";
    public static Rect globalStats_deathsValue_area_rect = new Rect(425f, 507f, 85f, 44f);

    /// <summary>
    /// Fourth row of the value column. Its y of 558 matches the timePlayed row of the
    /// sixSixSixStats panel.
    /// </summary>
    public static float globalStats_triesValue_area_x = 425f;
    public static float globalStats_triesValue_area_y = 558f;
    public static float globalStats_triesValue_area_width = 85f;
    public static float globalStats_triesValue_area_height = 44f;
    public static string globalStats_triesValue_area_value = "";
    public static Rect globalStats_triesValue_area_rect = new Rect(425f, 558f, 85f, 44f);

    /// <summary>
    /// Label column for the four rows. The finishes and restarts labels are 114 wide at x 296,
    /// ending at 410. That is 15 units before the value column at 425.
    /// </summary>
    public static float globalStats_finishes_area_x = 296f;
    public static float globalStats_finishes_area_y = 405f;
    public static float globalStats_finishes_area_width = 114f;
    public static float globalStats_finishes_area_height = 44f;
    public static string globalStats_finishes_area_value = "";
    public static Rect globalStats_finishes_area_rect = new Rect(296f, 405f, 114f, 44f);

    /// <summary>
    /// Second label row, same column and size as finishes.
    /// </summary>
    public static float globalStats_restarts_area_x = 296f;
    public static float globalStats_restarts_area_y = 456f;
    public static float globalStats_restarts_area_width = 114f;
    public static float globalStats_restarts_area_height = 44f;
    public static string globalStats_restarts_area_value = "";
    public static Rect globalStats_restarts_area_rect = new Rect(296f, 456f, 114f, 44f);

    /// <summary>
    /// Third label row. This one and tries start one unit further right (297) and are one unit
    /// narrower (113), so they still end at 410.
    /// </summary>
    public static float globalStats_deaths_area_x = 297f;
    public static float globalStats_deaths_area_y = 507f;
    public static float globalStats_deaths_area_width = 113f;
    public static float globalStats_deaths_area_height = 44f;
    public static string globalStats_deaths_area_value = "";
    public static Rect globalStats_deaths_area_rect = new Rect(297f, 507f, 113f, 44f);

    /// <summary>
    /// Fourth label row, same x and size as deaths.
    /// </summary>
    public static float globalStats_tries_area_x = 297f;
    public static float globalStats_tries_area_y = 558f;
    public static float globalStats_tries_area_width = 113f;
    public static float globalStats_tries_area_height = 44f;
    public static string globalStats_tries_area_value = "";
    public static Rect globalStats_tries_area_rect = new Rect(297f, 558f, 113f, 44f);

    /// <summary>
    /// Heading strip for this panel. Against the sixSixSixStats heading it is shifted left by
    /// exactly 1123 (1429 − 306), and it has the same y and size.
    /// </summary>
    public static float globalStats_zoneName_area_x = 306f;
    public static float globalStats_zoneName_area_y = 196f;
    public static float globalStats_zoneName_area_width = 202f;
    public static float globalStats_zoneName_area_height = 41f;
    public static string globalStats_zoneName_area_value = "";
    public static Rect globalStats_zoneName_area_rect = new Rect(306f, 196f, 202f, 41f);

    /// <summary>
    /// Total label, 1123 left of its sixSixSixStats counterpart (1418 − 295), with the same y and
    /// size.
    /// </summary>
    public static float globalStats_totalText_area_x = 295f;
    public static float globalStats_totalText_area_y = 246f;
    public static float globalStats_totalText_area_width = 136f;
    public static float globalStats_totalText_area_height = 44f;
    public static string globalStats_totalText_area_value = "";
    public static Rect globalStats_totalText_area_rect = new Rect(295f, 246f, 136f, 44f);

    /// <summary>
    /// Total value; 450 + 58 = 508, the same right edge as the heading (306 + 202).
    /// </summary>
    public static float globalStats_totalValue_area_x = 450f;
    public static float globalStats_totalValue_area_y = 246f;
    public static float globalStats_totalValue_area_width = 58f;
    public static float globalStats_totalValue_area_height = 44f;
    public static string globalStats_totalValue_area_value = "";
    public static Rect globalStats_totalValue_area_rect = new Rect(450f, 246f, 58f, 44f);

    /// <summary>
    /// Three-cell row at y 349, laid out like the sixSixSixStats row shifted 1123 left: 300–355,
    /// 376–435 and 453–510.
    /// </summary>
    public static float globalStats_skullsNormal_area_x = 300f;
    public static float globalStats_skullsNormal_area_y = 349f;
    public static float globalStats_skullsNormal_area_width = 55f;
    public static float globalStats_skullsNormal_area_height = 44f;
    public static string globalStats_skullsNormal_area_value = "";
    public static Rect globalStats_skullsNormal_area_rect = new Rect(300f, 349f, 55f, 44f);

    /// <summary>
    /// Middle cell of the three-cell row; see skullsNormal above.
    /// </summary>
    public static float globalStats_skullsUber_area_x = 376f;
    public static float globalStats_skullsUber_area_y = 349f;
    public static float globalStats_skullsUber_area_width = 59f;
    public static float globalStats_skullsUber_area_height = 44f;
    public static string globalStats_skullsUber_area_value = "";
    public static Rect globalStats_skullsUber_area_rect = new Rect(376f, 349f, 59f, 44f);

    /// <summary>
    /// Right cell of the three-cell row, ending at 510 like the value column.
    /// </summary>
    public static float globalStats_taunts_area_x = 453f;
    public static float globalStats_taunts_area_y = 349f;
    public static float globalStats_taunts_area_width = 57f;
    public static float globalStats_taunts_area_height = 44f;
    public static string globalStats_taunts_area_value = "";
    public static Rect globalStats_taunts_area_rect = new Rect(453f, 349f, 57f, 44f);

    /// <summary>
    /// Panel background texture placed at exactly the same rectangle as the globalStats group
    /// extent (236, 126, 332, 534).
    /// </summary>
    public static float globalStats_background_x = 236f;
    public static float globalStats_background_y = 126f;
    public static float globalStats_background_width = 332f;
    public static float globalStats_background_height = 534f;
    public static string globalStats_background_value = "";
    public static Rect globalStats_background_rect = new Rect(236f, 126f, 332f, 534f);

    /// <summary>
    /// Title area, 476 wide, centred-looking within the box: 721 to 1197 against the box's 667 to
    /// 1251.
    /// </summary>
    public static float title_area_x = 721f;
    public static float title_area_y = 202f;
    public static float title_area_width = 476f;
    public static float title_area_height = 111f;
    public static string title_area_value = "";
    public static Rect title_area_rect = new Rect(721f, 202f, 476f, 111f);

    /// <summary>
    /// Back button on the same row (y 730) and at the same 284 × 141 size as the new buttons. It
    /// spans 817–1101, between newbutton1 (ending 544) and newbutton2 (starting 1379).
    /// </summary>
    public static float back_x = 817f;
    public static float back_y = 730f;
    public static float back_width = 284f;
    public static float back_height = 141f;
    public static string back_value = "";
    public static Rect back_rect = new Rect(817f, 730f, 284f, 141f);

    /// <summary>
    /// Column of buttons at x 817 sharing the back button's width. Intro spans y 315 to 456.
    /// </summary>
    public static float intro_x = 817f;
    public static float intro_y = 315f;
    public static float intro_width = 284f;
    public static float intro_height = 141f;
    public static string intro_value = "";
    public static Rect intro_rect = new Rect(817f, 315f, 284f, 141f);

    /// <summary>
    /// Second button in the column, y 479 to 620 (479 + 141).
    /// </summary>
    public static float outro1_x = 817f;
    public static float outro1_y = 479f;
    public static float outro1_width = 284f;
    public static float outro1_height = 141f;
    public static string outro1_value = "";
    public static Rect outro1_rect = new Rect(817f, 479f, 284f, 141f);

    /// <summary>
    /// Third button in the column, starting at y 581. That is 39 units above outro1's bottom at
    /// 620, so the two overlap and outro2, drawn later, covers that strip.
    /// </summary>
    public static float outro2_x = 817f;
    public static float outro2_y = 581f;
    public static float outro2_width = 284f;
    public static float outro2_height = 141f;
    public static string outro2_value = "";
    public static Rect outro2_rect = new Rect(817f, 581f, 284f, 141f);

    /// <summary>
    /// Large frame spanning x 667 to 1251 and y 124 to 952. That encloses the title, the
    /// intro/outro column and the back button, whose bottom is 730 + 141 = 871.
    /// </summary>
    public static float box_x = 667f;
    public static float box_y = 124f;
    public static float box_width = 584f;
    public static float box_height = 828f;
    public static string box_value = "";
    public static Rect box_rect = new Rect(667f, 124f, 584f, 828f);

    /// <summary>
    /// Loads every texture slot from the WatchVideosPsd folder under a Resources directory. Call it
    /// before the first texture-based draw; the draw methods never call it themselves.
    /// </summary>
    public static void init()
    {
        // Set the latch before loading, so a second call returns even if a load below throws
        // part-way. In that case the remaining slots keep whatever they held.
        if (inited) return;
        inited = true;
        // Resources.Load returns null when no asset of type Texture exists at the path, so a
        // missing or renamed file shows up later as a null texture, not as an error here.
        background = Resources.Load<Texture>("WatchVideosPsd/background");
        newbutton_newbutton2 = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        newbutton_newbutton1 = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        controller_keyBackPS = Resources.Load<Texture>("WatchVideosPsd/controller_keyBackPS");
        controller_keyBackXbox = Resources.Load<Texture>("WatchVideosPsd/controller_keyBackXbox");
        globalStats_background = Resources.Load<Texture>("WatchVideosPsd/globalStats_background");
        back = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        intro = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        outro1 = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        outro2 = Resources.Load<Texture>("WatchVideosPsd/newbutton_newbutton2");
        box = Resources.Load<Texture>("WatchVideosPsd/box");
    }

    /// <summary>
    /// Draws the right-hand panel texture at its layout position shifted by offsetX and offsetY,
    /// with the size unchanged. Example: draw_background(10, -20) draws at (1373, 106) with size
    /// 332 × 534.
    /// </summary>
    public static void draw_background(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // GUI.color is global IMGUI state applied to every subsequent draw, so it is saved here to
        // be put back after this one texture.
        Color oldColor = GUI.color;
        // The tint multiplies the texture's colours; the defaults (1, 1, 1, 1) leave it as-is.
        // Passing alpha 0.5 draws it half transparent, and r = 0 removes its red channel.
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        // Restoring here keeps this element's tint from leaking into any GUI call made after it in
        // the same OnGUI pass.
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws both new-button pieces with one shared offset and tint, right piece first, then left.
    /// The two do not overlap (544 &lt; 1379), so the order does not change the result.
    /// </summary>
    public static void draw_newbutton(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // Forwarding the same arguments keeps both pieces moving together, so an offset of (0, 50)
        // puts both at y 780.
        draw_newbutton_newbutton2(offsetX, offsetY, alpha, r, g, b);
        draw_newbutton_newbutton1(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Same save, tint, draw and restore pattern as draw_background, using the newbutton2 fields
    /// and texture.
    /// </summary>
    public static void draw_newbutton_newbutton2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(newbutton_newbutton2_x + offsetX, newbutton_newbutton2_y + offsetY, newbutton_newbutton2_width, newbutton_newbutton2_height), newbutton_newbutton2);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Same pattern as draw_newbutton_newbutton2, reading the newbutton1 fields and the
    /// newbutton_newbutton1 texture slot.
    /// </summary>
    public static void draw_newbutton_newbutton1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(newbutton_newbutton1_x + offsetX, newbutton_newbutton1_y + offsetY, newbutton_newbutton1_width, newbutton_newbutton1_height), newbutton_newbutton1);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws all twelve cells of the sixSixSixStats block with one offset and tint. It draws no
    /// panel texture of its own; the background texture covering this region is drawn separately by
    /// draw_background.
    /// </summary>
    public static void draw_sixSixSixStats(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_sixSixSixStats_fullGameValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_timePlayedValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_fullGame_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_timePlayed_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_zoneName_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_totalText_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_totalValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_skullsNormal_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_skullsUber_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_taunts_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_peaks_area(offsetX, offsetY, alpha, r, g, b);
        draw_sixSixSixStats_presents_area(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Draws an empty GUI.Box over the cell's area using the current GUI skin, tinted by r, g, b
    /// and alpha. Any text for the cell has to be drawn by the caller over or inside this
    /// rectangle.
    /// </summary>
    public static void draw_sixSixSixStats_fullGameValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_fullGameValue_area_x + offsetX, sixSixSixStats_fullGameValue_area_y + offsetY, sixSixSixStats_fullGameValue_area_width, sixSixSixStats_fullGameValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the timePlayed value cell at (1548, 558) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_timePlayedValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_timePlayedValue_area_x + offsetX, sixSixSixStats_timePlayedValue_area_y + offsetY, sixSixSixStats_timePlayedValue_area_width, sixSixSixStats_timePlayedValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the fullGame label cell at (1420, 507) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_fullGame_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_fullGame_area_x + offsetX, sixSixSixStats_fullGame_area_y + offsetY, sixSixSixStats_fullGame_area_width, sixSixSixStats_fullGame_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the timePlayed label cell at (1420, 558) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_timePlayed_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_timePlayed_area_x + offsetX, sixSixSixStats_timePlayed_area_y + offsetY, sixSixSixStats_timePlayed_area_width, sixSixSixStats_timePlayed_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the heading strip, 202 × 41 at (1429, 196) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_zoneName_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_zoneName_area_x + offsetX, sixSixSixStats_zoneName_area_y + offsetY, sixSixSixStats_zoneName_area_width, sixSixSixStats_zoneName_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the total label at (1418, 246) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_totalText_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_totalText_area_x + offsetX, sixSixSixStats_totalText_area_y + offsetY, sixSixSixStats_totalText_area_width, sixSixSixStats_totalText_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the total value at (1573, 246) plus offset.
    /// </summary>
    public static void draw_sixSixSixStats_totalValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_totalValue_area_x + offsetX, sixSixSixStats_totalValue_area_y + offsetY, sixSixSixStats_totalValue_area_width, sixSixSixStats_totalValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the left cell of the y-349 row.
    /// </summary>
    public static void draw_sixSixSixStats_skullsNormal_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_skullsNormal_area_x + offsetX, sixSixSixStats_skullsNormal_area_y + offsetY, sixSixSixStats_skullsNormal_area_width, sixSixSixStats_skullsNormal_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the middle cell of the y-349 row.
    /// </summary>
    public static void draw_sixSixSixStats_skullsUber_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_skullsUber_area_x + offsetX, sixSixSixStats_skullsUber_area_y + offsetY, sixSixSixStats_skullsUber_area_width, sixSixSixStats_skullsUber_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the right cell of the y-349 row.
    /// </summary>
    public static void draw_sixSixSixStats_taunts_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_taunts_area_x + offsetX, sixSixSixStats_taunts_area_y + offsetY, sixSixSixStats_taunts_area_width, sixSixSixStats_taunts_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the left cell of the y-456 row.
    /// </summary>
    public static void draw_sixSixSixStats_peaks_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_peaks_area_x + offsetX, sixSixSixStats_peaks_area_y + offsetY, sixSixSixStats_peaks_area_width, sixSixSixStats_peaks_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the right cell of the y-456 row; it is the last cell drawn by
    /// draw_sixSixSixStats.
    /// </summary>
    public static void draw_sixSixSixStats_presents_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(sixSixSixStats_presents_area_x + offsetX, sixSixSixStats_presents_area_y + offsetY, sixSixSixStats_presents_area_width, sixSixSixStats_presents_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the footer: the PS icon, then the Xbox icon over it, then the text box. Because the
    /// icons nearly coincide, calling this group shows both, with the Xbox one on top. Calling a
    /// single icon method shows just that one.
    /// </summary>
    public static void draw_controller(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Draws the PS key texture at (69, 965) plus offset, with the usual colour save and restore.
    /// </summary>
    public static void draw_controller_keyBackPS(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height), controller_keyBackPS);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the Xbox key texture at (66, 966) plus offset. When both icons are drawn, this call
    /// comes after the PS one.
    /// </summary>
    public static void draw_controller_keyBackXbox(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height), controller_keyBackXbox);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the footer text area, 291 × 58 at (150, 968) plus offset.
    /// </summary>
    public static void draw_controller_textBack_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws every globalStats cell and then its background texture, all with one offset and tint.
    /// In IMGUI each call paints over what came before, so the background, drawn last, lies over
    /// the fourteen boxes wherever its texture is opaque.
    /// </summary>
    public static void draw_globalStats(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_globalStats_finishesValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_restartsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_deathsValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_triesValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_finishes_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_restarts_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_deaths_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_tries_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_zoneName_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_totalText_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_totalValue_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_skullsNormal_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_skullsUber_area(offsetX, offsetY, alpha, r, g, b);
        draw_globalStats_taunts_area(offsetX, offsetY, alpha, r, g, b);
        // The background's rectangle equals the whole panel, so it overlaps every box drawn above.
        // Moving this call to the top of the method would put it beneath them instead.
        draw_globalStats_background(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// Empty tinted box for the first value cell at (425, 405) plus offset.
    /// </summary>
    public static void draw_globalStats_finishesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_finishesValue_area_x + offsetX, globalStats_finishesValue_area_y + offsetY, globalStats_finishesValue_area_width, globalStats_finishesValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the second value cell at (425, 456) plus offset.
    /// </summary>
    public static void draw_globalStats_restartsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_restartsValue_area_x + offsetX, globalStats_restartsValue_area_y + offsetY, globalStats_restartsValue_area_width, globalStats_restartsValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the third value cell at (425, 507) plus offset.
    /// </summary>
    public static void draw_globalStats_deathsValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_deathsValue_area_x + offsetX, globalStats_deathsValue_area_y + offsetY, globalStats_deathsValue_area_width, globalStats_deathsValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the fourth value cell at (425, 558) plus offset.
    /// </summary>
    public static void draw_globalStats_triesValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_triesValue_area_x + offsetX, globalStats_triesValue_area_y + offsetY, globalStats_triesValue_area_width, globalStats_triesValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the first label cell at (296, 405) plus offset.
    /// </summary>
    public static void draw_globalStats_finishes_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_finishes_area_x + offsetX, globalStats_finishes_area_y + offsetY, globalStats_finishes_area_width, globalStats_finishes_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the second label cell at (296, 456) plus offset.
    /// </summary>
    public static void draw_globalStats_restarts_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_restarts_area_x + offsetX, globalStats_restarts_area_y + offsetY, globalStats_restarts_area_width, globalStats_restarts_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the third label cell at (297, 507) plus offset.
    /// </summary>
    public static void draw_globalStats_deaths_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_deaths_area_x + offsetX, globalStats_deaths_area_y + offsetY, globalStats_deaths_area_width, globalStats_deaths_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the fourth label cell at (297, 558) plus offset.
    /// </summary>
    public static void draw_globalStats_tries_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_tries_area_x + offsetX, globalStats_tries_area_y + offsetY, globalStats_tries_area_width, globalStats_tries_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for this panel's heading strip at (306, 196) plus offset.
    /// </summary>
    public static void draw_globalStats_zoneName_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_zoneName_area_x + offsetX, globalStats_zoneName_area_y + offsetY, globalStats_zoneName_area_width, globalStats_zoneName_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the total label at (295, 246) plus offset.
    /// </summary>
    public static void draw_globalStats_totalText_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_totalText_area_x + offsetX, globalStats_totalText_area_y + offsetY, globalStats_totalText_area_width, globalStats_totalText_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the total value at (450, 246) plus offset.
    /// </summary>
    public static void draw_globalStats_totalValue_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_totalValue_area_x + offsetX, globalStats_totalValue_area_y + offsetY, globalStats_totalValue_area_width, globalStats_totalValue_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the left cell of the y-349 row at x 300.
    /// </summary>
    public static void draw_globalStats_skullsNormal_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_skullsNormal_area_x + offsetX, globalStats_skullsNormal_area_y + offsetY, globalStats_skullsNormal_area_width, globalStats_skullsNormal_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the middle cell of the y-349 row at x 376.
    /// </summary>
    public static void draw_globalStats_skullsUber_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_skullsUber_area_x + offsetX, globalStats_skullsUber_area_y + offsetY, globalStats_skullsUber_area_width, globalStats_skullsUber_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the right cell of the y-349 row at x 453.
    /// </summary>
    public static void draw_globalStats_taunts_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(globalStats_taunts_area_x + offsetX, globalStats_taunts_area_y + offsetY, globalStats_taunts_area_width, globalStats_taunts_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the left panel's background texture over the full 332 × 534 panel rectangle, shifted
    /// by the offset.
    /// </summary>
    public static void draw_globalStats_background(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(globalStats_background_x + offsetX, globalStats_background_y + offsetY, globalStats_background_width, globalStats_background_height), globalStats_background);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty tinted box for the title area; it belongs to no group method, so only direct calls and
    /// draw_document draw it.
    /// </summary>
    public static void draw_title_area(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(title_area_x + offsetX, title_area_y + offsetY, title_area_width, title_area_height), "");
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the back texture at (817, 730) plus offset. Like the intro and outro buttons it has no
    /// group method and takes its own offset.
    /// </summary>
    public static void draw_back(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(back_x + offsetX, back_y + offsetY, back_width, back_height), back);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the intro texture at the top of the x-817 button column.
    /// </summary>
    public static void draw_intro(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(intro_x + offsetX, intro_y + offsetY, intro_width, intro_height), intro);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the outro1 texture, the middle of the x-817 column.
    /// </summary>
    public static void draw_outro1(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(outro1_x + offsetX, outro1_y + offsetY, outro1_width, outro1_height), outro1);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the outro2 texture. Drawn after outro1, it covers outro1's bottom 39 units where the
    /// two overlap.
    /// </summary>
    public static void draw_outro2(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(outro2_x + offsetX, outro2_y + offsetY, outro2_width, outro2_height), outro2);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the large box texture. Its 584 × 828 area encloses the title and the centre button
    /// column, so its drawing order decides whether it shows above or below them.
    /// </summary>
    public static void draw_box(float offsetX = 0, float offsetY = 0, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color oldColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
        GUI.color = oldColor;
    }

    /// <summary>
    /// Draws the entire layout at its default position and untinted, by calling every leaf method
    /// directly rather than the group methods. Each element lands at its stored coordinates, and
    /// there is no way to pass an offset or tint through this method.
    /// </summary>
    public static void draw_document()
    {
        // The right panel's background is drawn first, so every sixSixSixStats box drawn
        // afterwards appears over it. The left panel is the reverse, because its background comes
        // after its boxes.
        draw_background();
        draw_newbutton_newbutton2();
        draw_newbutton_newbutton1();
        draw_sixSixSixStats_fullGameValue_area();
        draw_sixSixSixStats_timePlayedValue_area();
        draw_sixSixSixStats_fullGame_area();
        draw_sixSixSixStats_timePlayed_area();
        draw_sixSixSixStats_zoneName_area();
        draw_sixSixSixStats_totalText_area();
        draw_sixSixSixStats_totalValue_area();
        draw_sixSixSixStats_skullsNormal_area();
        draw_sixSixSixStats_skullsUber_area();
        draw_sixSixSixStats_taunts_area();
        draw_sixSixSixStats_peaks_area();
        draw_sixSixSixStats_presents_area();
        // Both key icons are drawn, in the same order as draw_controller, so the Xbox icon ends up
        // on top at almost the same spot.
        draw_controller_keyBackPS();
        draw_controller_keyBackXbox();
        draw_controller_textBack_area();
        draw_globalStats_finishesValue_area();
        draw_globalStats_restartsValue_area();
        draw_globalStats_deathsValue_area();
        draw_globalStats_triesValue_area();
        draw_globalStats_finishes_area();
        draw_globalStats_restarts_area();
        draw_globalStats_deaths_area();
        draw_globalStats_tries_area();
        draw_globalStats_zoneName_area();
        draw_globalStats_totalText_area();
        draw_globalStats_totalValue_area();
        draw_globalStats_skullsNormal_area();
        draw_globalStats_skullsUber_area();
        draw_globalStats_taunts_area();
        // Called after the globalStats boxes, matching draw_globalStats, so this texture is
        // layered over those boxes.
        draw_globalStats_background();
        draw_title_area();
        draw_back();
        draw_intro();
        draw_outro1();
        draw_outro2();
        // The box is the final call. Inside x 667–1251 and y 124–952 it paints over the title,
        // back, intro and outro elements drawn just before it, to the extent its texture is
        // opaque.
        draw_box();
    }
}
