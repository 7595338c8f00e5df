/*
 * Holds a fixed pixel layout for a leaderboard panel and draws its pieces with Unity's
 * immediate-mode GUI. Each of the 40 elements has public static x, y, width and height fields,
 * plus a Rect built from the same literals. The draw_ methods read the separate fields, while the
 * button_ methods hit-test against the Rect. init loads the 32 textures from Resources once, and
 * texture-drawing methods need it to have run first, because until then every Texture field is
 * null. Each draw_ method tints through GUI.color and then restores it, and draw_document paints
 * all 40 elements in list order with no offset.
 */
using UnityEngine;

public class LeaderboardPsd
{
    /// <summary>
    /// replayHintAlt spans x 1436 to 1918 and y 913 to 990. It shares its x and width with
    /// leaderboardTitle, so both are centred on x 1677, and it starts at y 913, which is the bottom
    /// edge of background.
    /// </summary>
    public static float replayHintAlt_x = 1436f;

    public static float replayHintAlt_y = 913f;

    public static float replayHintAlt_width = 482f;

    public static float replayHintAlt_height = 77f;

    public static string replayHintAlt_value = "";

    /// <summary>
    /// The Rect repeats the literals above rather than reading the four fields. Assigning
    /// replayHintAlt_x at runtime therefore moves what draw_replayHintAlt paints but leaves this
    /// Rect where it was. Every _rect field in the class is built this way.
    /// </summary>
    public static Rect replayHintAlt_rect = new Rect(1436f, 913f, 482f, 77f);

    /// <summary>
    /// Covers x 1771 to 1829 and y 930 to 966. It has no texture, so only the empty box from
    /// draw_replayLockValue_area marks it. It lies 33 pixels to the right of replayLockText_area on
    /// the same row.
    /// </summary>
    public static float replayLockValue_area_x = 1771f;

    public static float replayLockValue_area_y = 930f;

    public static float replayLockValue_area_width = 58f;

    public static float replayLockValue_area_height = 36f;

    public static string replayLockValue_area_value = "";

    public static Rect replayLockValue_area_rect = new Rect(1771f, 930f, 58f, 36f);

    /// <summary>
    /// Covers x 1528 to 1738, with the same y of 930 and height of 36 as replayLockValue_area.
    /// replayLockSkull (x 1733 to 1776) overlaps the right end of this area by 5 pixels and the
    /// left end of the value area by 5.
    /// </summary>
    public static float replayLockText_area_x = 1528f;

    public static float replayLockText_area_y = 930f;

    public static float replayLockText_area_width = 210f;

    public static float replayLockText_area_height = 36f;

    public static string replayLockText_area_value = "";

    public static Rect replayLockText_area_rect = new Rect(1528f, 930f, 210f, 36f);

    /// <summary>
    /// An 18 by 19 box at x 1737 to 1755, y 326 to 345. It fully encloses playSymbol (x 1740 to
    /// 1753, y 329 to 344), so drawing both at the same offset places one over the other.
    /// </summary>
    public static float hardcore_x = 1737f;

    public static float hardcore_y = 326f;

    public static float hardcore_width = 18f;

    public static float hardcore_height = 19f;

    public static string hardcore_value = "";

    public static Rect hardcore_rect = new Rect(1737f, 326f, 18f, 19f);

    /// <summary>
    /// Spans x 1436 to 1918 and y 250 to 327, the same width as replayHintAlt. Its top sits 36
    /// pixels below background's top edge at 214.
    /// </summary>
    public static float leaderboardTitle_x = 1436f;

    public static float leaderboardTitle_y = 250f;

    public static float leaderboardTitle_width = 482f;

    public static float leaderboardTitle_height = 77f;

    public static string leaderboardTitle_value = "";

    public static Rect leaderboardTitle_rect = new Rect(1436f, 250f, 482f, 77f);

    /// <summary>
    /// A 43 by 46 image at x 1733 to 1776, y 924 to 970. It starts 6 pixels above the replay lock
    /// areas and ends 4 pixels below them, so it overhangs that row at both top and bottom.
    /// </summary>
    public static float replayLockSkull_x = 1733f;

    public static float replayLockSkull_y = 924f;

    public static float replayLockSkull_width = 43f;

    public static float replayLockSkull_height = 46f;

    public static string replayLockSkull_value = "";

    public static Rect replayLockSkull_rect = new Rect(1733f, 924f, 43f, 46f);

    /// <summary>
    /// Has exactly the same geometry as replayHint (x 1511 to 1845, y 913 to 982), so the locked
    /// and unlocked hint textures occupy the same slot.
    /// </summary>
    public static float replayHintLocked_x = 1511f;

    public static float replayHintLocked_y = 913f;

    public static float replayHintLocked_width = 334f;

    public static float replayHintLocked_height = 69f;

    public static string replayHintLocked_value = "";

    public static Rect replayHintLocked_rect = new Rect(1511f, 913f, 334f, 69f);

    /// <summary>
    /// A 162 by 152 image from x 1598 to 1760 and y 171 to 323. Its horizontal centre, 1679, is
    /// within two pixels of leaderboardTitle's centre at 1677.
    /// </summary>
    public static float tape_x = 1598f;

    public static float tape_y = 171f;

    public static float tape_width = 162f;

    public static float tape_height = 152f;

    public static string tape_value = "";

    public static Rect tape_rect = new Rect(1598f, 171f, 162f, 152f);

    /// <summary>
    /// Spans x 1483 to 1873 and y 918 to 1016, the lowest bottom edge of any element in this
    /// layout.
    /// </summary>
    public static float modifier_x = 1483f;

    public static float modifier_y = 918f;

    public static float modifier_width = 390f;

    public static float modifier_height = 98f;

    public static string modifier_value = "";

    public static Rect modifier_rect = new Rect(1483f, 918f, 390f, 98f);

    /// <summary>
    /// Has the same origin and width as modifier but is 59 pixels tall instead of 98. Its bottom
    /// edge is at 977, so it covers only the top 59 rows of modifier's area.
    /// </summary>
    public static float mutator_x = 1483f;

    public static float mutator_y = 918f;

    public static float mutator_width = 390f;

    public static float mutator_height = 59f;

    public static string mutator_value = "";

    public static Rect mutator_rect = new Rect(1483f, 918f, 390f, 59f);

    /// <summary>
    /// Spans x 1511 to 1845 and y 913 to 982. Its 334-pixel width sits inside replayHintAlt's 1436
    /// to 1918 span.
    /// </summary>
    public static float replayHint_x = 1511f;

    public static float replayHint_y = 913f;

    public static float replayHint_width = 334f;

    public static float replayHint_height = 69f;

    public static string replayHint_value = "";

    public static Rect replayHint_rect = new Rect(1511f, 913f, 334f, 69f);

    /// <summary>
    /// A 315 by 30 strip at x 1519 to 1834, y 321 to 351. playHighlight and scoreHighlight carry
    /// exactly the same four numbers.
    /// </summary>
    public static float playSelectedHighlight_x = 1519f;

    public static float playSelectedHighlight_y = 321f;

    public static float playSelectedHighlight_width = 315f;

    public static float playSelectedHighlight_height = 30f;

    public static string playSelectedHighlight_value = "";

    public static Rect playSelectedHighlight_rect = new Rect(1519f, 321f, 315f, 30f);

    /// <summary>
    /// Same rectangle as playSelectedHighlight. The two differ only in which texture init loads for
    /// them.
    /// </summary>
    public static float playHighlight_x = 1519f;

    public static float playHighlight_y = 321f;

    public static float playHighlight_width = 315f;

    public static float playHighlight_height = 30f;

    public static string playHighlight_value = "";

    public static Rect playHighlight_rect = new Rect(1519f, 321f, 315f, 30f);

    /// <summary>
    /// A 13 by 15 image at x 1740 to 1753, y 329 to 344. It lies inside the highlight strip's y 321
    /// to 351 band and inside hardcore's box.
    /// </summary>
    public static float playSymbol_x = 1740f;

    public static float playSymbol_y = 329f;

    public static float playSymbol_width = 13f;

    public static float playSymbol_height = 15f;

    public static string playSymbol_value = "";

    public static Rect playSymbol_rect = new Rect(1740f, 329f, 13f, 15f);

    /// <summary>
    /// Covers x 1540 to 1816 and y 822 to 849. Its centre x of 1678 matches levelNumber_area's
    /// centre (1639 + 79 / 2 = 1678.5), and the two overlap by one row at y 848.
    /// </summary>
    public static float levelName_area_x = 1540f;

    public static float levelName_area_y = 822f;

    public static float levelName_area_width = 276f;

    public static float levelName_area_height = 27f;

    public static string levelName_area_value = "";

    public static Rect levelName_area_rect = new Rect(1540f, 822f, 276f, 27f);

    /// <summary>
    /// Covers x 1639 to 1718 and y 848 to 875, directly below levelName_area and centred on it.
    /// Like every _area element, it has no texture and is drawn only as an empty box.
    /// </summary>
    public static float levelNumber_area_x = 1639f;

    public static float levelNumber_area_y = 848f;

    public static float levelNumber_area_width = 79f;

    public static float levelNumber_area_height = 27f;

    public static string levelNumber_area_value = "";

    public static Rect levelNumber_area_rect = new Rect(1639f, 848f, 79f, 27f);

    /// <summary>
    /// Same 315 by 30 rectangle as the play highlights. It is one pixel lower than scoreRect_area
    /// (y 321 against 320), so at a shared offset the highlight sits one row further down.
    /// </summary>
    public static float scoreHighlight_x = 1519f;

    public static float scoreHighlight_y = 321f;

    public static float scoreHighlight_width = 315f;

    public static float scoreHighlight_height = 30f;

    public static string scoreHighlight_value = "";

    public static Rect scoreHighlight_rect = new Rect(1519f, 321f, 315f, 30f);

    /// <summary>
    /// Spans x 1519 to 1834 and y 320 to 350. The three score column areas below split this width
    /// into number, name and time slots, and all share its y and height.
    /// </summary>
    public static float scoreRect_area_x = 1519f;

    public static float scoreRect_area_y = 320f;

    public static float scoreRect_area_width = 315f;

    public static float scoreRect_area_height = 30f;

    public static string scoreRect_area_value = "";

    public static Rect scoreRect_area_rect = new Rect(1519f, 320f, 315f, 30f);

    /// <summary>
    /// The left column runs from x 1519 to 1557, starting at the same x as scoreRect_area. A
    /// 3-pixel gap follows before scoreName_area begins at 1560.
    /// </summary>
    public static float scoreNumber_area_x = 1519f;

    public static float scoreNumber_area_y = 320f;

    public static float scoreNumber_area_width = 38f;

    public static float scoreNumber_area_height = 30f;

    public static string scoreNumber_area_value = "";

    public static Rect scoreNumber_area_rect = new Rect(1519f, 320f, 38f, 30f);

    /// <summary>
    /// The middle column runs from x 1560 to 1732. A 24-pixel gap follows before scoreTime_area
    /// begins at 1756.
    /// </summary>
    public static float scoreName_area_x = 1560f;

    public static float scoreName_area_y = 320f;

    public static float scoreName_area_width = 172f;

    public static float scoreName_area_height = 30f;

    public static string scoreName_area_value = "";

    public static Rect scoreName_area_rect = new Rect(1560f, 320f, 172f, 30f);

    /// <summary>
    /// The right column runs from x 1756 to 1834, ending on the same right edge as scoreRect_area.
    /// The three columns plus their gaps add up to 38 + 3 + 172 + 24 + 78 = 315, the full row
    /// width.
    /// </summary>
    public static float scoreTime_area_x = 1756f;

    public static float scoreTime_area_y = 320f;

    public static float scoreTime_area_width = 78f;

    public static float scoreTime_area_height = 30f;

    public static string scoreTime_area_value = "";

    public static Rect scoreTime_area_rect = new Rect(1756f, 320f, 78f, 30f);

    /// <summary>
    /// A 29 by 34 image at x 1522 to 1551, y 331 to 365. place2 sits 43 pixels lower and place3 a
    /// further 44, so the three rank images step down the left edge of the score rows.
    /// </summary>
    public static float place1_x = 1522f;

    public static float place1_y = 331f;

    public static float place1_width = 29f;

    public static float place1_height = 34f;

    public static string place1_value = "";

    public static Rect place1_rect = new Rect(1522f, 331f, 29f, 34f);

    /// <summary>
    /// Same x and size as place1, placed at y 374 to 408.
    /// </summary>
    public static float place2_x = 1522f;

    public static float place2_y = 374f;

    public static float place2_width = 29f;

    public static float place2_height = 34f;

    public static string place2_value = "";

    public static Rect place2_rect = new Rect(1522f, 374f, 29f, 34f);

    /// <summary>
    /// Narrower than the other two rank images (22 pixels instead of 29) and shifted 5 pixels right
    /// to x 1527 to 1549, at y 418 to 452.
    /// </summary>
    public static float place3_x = 1527f;

    public static float place3_y = 418f;

    public static float place3_width = 22f;

    public static float place3_height = 34f;

    public static string place3_value = "";

    public static Rect place3_rect = new Rect(1527f, 418f, 22f, 34f);

    /// <summary>
    /// Same 95 by 49 rectangle as topFriends: x 1740 to 1835, y 261 to 310. button_topFriendsHover
    /// hit-tests this area.
    /// </summary>
    public static float topFriendsHover_x = 1740f;

    public static float topFriendsHover_y = 261f;

    public static float topFriendsHover_width = 95f;

    public static float topFriendsHover_height = 49f;

    public static string topFriendsHover_value = "";

    public static Rect topFriendsHover_rect = new Rect(1740f, 261f, 95f, 49f);

    /// <summary>
    /// Covers x 1740 to 1835 and y 261 to 310, the right-hand counterpart to topWorld. It has a
    /// draw method but no button of its own.
    /// </summary>
    public static float topFriends_x = 1740f;

    public static float topFriends_y = 261f;

    public static float topFriends_width = 95f;

    public static float topFriends_height = 49f;

    public static string topFriends_value = "";

    public static Rect topFriends_rect = new Rect(1740f, 261f, 95f, 49f);

    /// <summary>
    /// Larger than the plain and hover states. It starts 2 pixels left and 5 pixels up (1738, 256)
    /// and reaches 1843 and 323, so it extends beyond them by 8 pixels on the right and 13 at the
    /// bottom.
    /// </summary>
    public static float topFriendsSelected_x = 1738f;

    public static float topFriendsSelected_y = 256f;

    public static float topFriendsSelected_width = 105f;

    public static float topFriendsSelected_height = 67f;

    public static string topFriendsSelected_value = "";

    public static Rect topFriendsSelected_rect = new Rect(1738f, 256f, 105f, 67f);

    /// <summary>
    /// Covers x 1529 to 1614 and y 260 to 309, one pixel higher than topFriends. topWorldHover has
    /// identical numbers.
    /// </summary>
    public static float topWorld_x = 1529f;

    public static float topWorld_y = 260f;

    public static float topWorld_width = 85f;

    public static float topWorld_height = 49f;

    public static string topWorld_value = "";

    public static Rect topWorld_rect = new Rect(1529f, 260f, 85f, 49f);

    /// <summary>
    /// Same rectangle as topWorld. button_topWorldHover uses the Rect copy of these numbers for its
    /// click test.
    /// </summary>
    public static float topWorldHover_x = 1529f;

    public static float topWorldHover_y = 260f;

    public static float topWorldHover_width = 85f;

    public static float topWorldHover_height = 49f;

    public static string topWorldHover_value = "";

    public static Rect topWorldHover_rect = new Rect(1529f, 260f, 85f, 49f);

    /// <summary>
    /// Starts at 1527, 256 and ends at 1619, 323, so it overhangs topWorld by 2 pixels left, 4 up,
    /// 5 right and 14 down. Its bottom edge matches topFriendsSelected's at 323.
    /// </summary>
    public static float topWorldSelected_x = 1527f;

    public static float topWorldSelected_y = 256f;

    public static float topWorldSelected_width = 92f;

    public static float topWorldSelected_height = 67f;

    public static string topWorldSelected_value = "";

    public static Rect topWorldSelected_rect = new Rect(1527f, 256f, 92f, 67f);

    /// <summary>
    /// A 332 by 32 strip at x 1517 to 1849, y 643 to 675, roughly mid-height within background's
    /// 214 to 913 span.
    /// </summary>
    public static float lameBelow_x = 1517f;

    public static float lameBelow_y = 643f;

    public static float lameBelow_width = 332f;

    public static float lameBelow_height = 32f;

    public static string lameBelow_value = "";

    public static Rect lameBelow_rect = new Rect(1517f, 643f, 332f, 32f);

    /// <summary>
    /// Spans x 1580 to 1777 and y 162 to 297. It begins 23 pixels above weeksaw, but both end at y
    /// 297.
    /// </summary>
    public static float weeklocked_x = 1580f;

    public static float weeklocked_y = 162f;

    public static float weeklocked_width = 197f;

    public static float weeklocked_height = 135f;

    public static string weeklocked_value = "";

    public static Rect weeklocked_rect = new Rect(1580f, 162f, 197f, 135f);

    /// <summary>
    /// Spans x 1582 to 1778 and y 185 to 297.
    /// </summary>
    public static float weeksaw_x = 1582f;

    public static float weeksaw_y = 185f;

    public static float weeksaw_width = 196f;

    public static float weeksaw_height = 112f;

    public static string weeksaw_value = "";

    public static Rect weeksaw_rect = new Rect(1582f, 185f, 196f, 112f);

    /// <summary>
    /// Spans x 1580 to 1781 and y 185 to 300, which makes it three pixels taller and five pixels
    /// wider than weeksaw.
    /// </summary>
    public static float dailysaw_x = 1580f;

    public static float dailysaw_y = 185f;

    public static float dailysaw_width = 201f;

    public static float dailysaw_height = 115f;

    public static string dailysaw_value = "";

    public static Rect dailysaw_rect = new Rect(1580f, 185f, 201f, 115f);

    /// <summary>
    /// Spans x 1581 to 1779 and y 163 to 299. Like weeklocked, it starts about 22 pixels above its
    /// unlocked counterpart, here dailysaw at y 185.
    /// </summary>
    public static float dailylocked_x = 1581f;

    public static float dailylocked_y = 163f;

    public static float dailylocked_width = 198f;

    public static float dailylocked_height = 136f;

    public static string dailylocked_value = "";

    public static Rect dailylocked_rect = new Rect(1581f, 163f, 198f, 136f);

    /// <summary>
    /// A 208 by 195 image at x 1579 to 1787, y 156 to 351.
    /// </summary>
    public static float scullpadlock_x = 1579f;

    public static float scullpadlock_y = 156f;

    public static float scullpadlock_width = 208f;

    public static float scullpadlock_height = 195f;

    public static string scullpadlock_value = "";

    public static Rect scullpadlock_rect = new Rect(1579f, 156f, 208f, 195f);

    /// <summary>
    /// Same width as scullpadlock and one pixel shorter, at x 1575 to 1783, y 157 to 351. Both end
    /// on the same bottom row, 4 pixels apart horizontally.
    /// </summary>
    public static float head_x = 1575f;

    public static float head_y = 157f;

    public static float head_width = 208f;

    public static float head_height = 194f;

    public static string head_value = "";

    public static Rect head_rect = new Rect(1575f, 157f, 208f, 194f);

    /// <summary>
    /// The largest element, spanning x 1400 to 1954 and y 214 to 913. Its centre x is 1400 + 554 /
    /// 2 = 1677, the same axis that leaderboardTitle and the two wings are placed around.
    /// </summary>
    public static float background_x = 1400f;

    public static float background_y = 214f;

    public static float background_width = 554f;

    public static float background_height = 699f;

    public static string background_value = "";

    public static Rect background_rect = new Rect(1400f, 214f, 554f, 699f);

    /// <summary>
    /// Spans x 1440 to 1658 and y 171 to 272. With rightWing starting at 1697, the 39-pixel gap
    /// between the wings is centred on 1677.5.
    /// </summary>
    public static float leftWing_x = 1440f;

    public static float leftWing_y = 171f;

    public static float leftWing_width = 218f;

    public static float leftWing_height = 101f;

    public static string leftWing_value = "";

    public static Rect leftWing_rect = new Rect(1440f, 171f, 218f, 101f);

    /// <summary>
    /// Mirrors leftWing with the same size and y, at x 1697 to 1915. Its outer edge is 237.5 pixels
    /// from 1677.5, the same distance as leftWing's outer edge.
    /// </summary>
    public static float rightWing_x = 1697f;

    public static float rightWing_y = 171f;

    public static float rightWing_width = 218f;

    public static float rightWing_height = 101f;

    public static string rightWing_value = "";

    public static Rect rightWing_rect = new Rect(1697f, 171f, 218f, 101f);

    /// <summary>
    /// Set by the first call to init and never reset in this class, so every later init call does
    /// nothing.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// One Texture per drawable element, 32 in all; the eight _area elements have none. Each field
    /// stays null until init assigns it. Because the fields are public static, any code can replace
    /// one, and every later draw call will use the replacement.
    /// </summary>
    public static Texture replayHintAlt;
    public static Texture hardcore;
    public static Texture leaderboardTitle;
    public static Texture replayLockSkull;
    public static Texture replayHintLocked;
    public static Texture tape;
    public static Texture modifier;
    public static Texture mutator;
    public static Texture replayHint;
    public static Texture playSelectedHighlight;
    public static Texture playHighlight;
    public static Texture playSymbol;
    public static Texture scoreHighlight;
    public static Texture place1;
    public static Texture place2;
    public static Texture place3;
    public static Texture topFriendsHover;
    public static Texture topFriends;
    public static Texture topFriendsSelected;
    public static Texture topWorld;
    public static Texture topWorldHover;
    public static Texture topWorldSelected;
    public static Texture lameBelow;
    public static Texture weeklocked;
    public static Texture weeksaw;
    public static Texture dailysaw;
    public static Texture dailylocked;
    public static Texture scullpadlock;
    public static Texture head;
    public static Texture background;
    public static Texture leftWing;
    public static Texture rightWing;

    /// <summary>
    /// Loads each texture from the Resources path LeaderboardPsd/ followed by a name matching the
    /// field name. Call it before the first draw of any textured element. Resources.Load returns
    /// null for a missing asset and the cast passes that null through, so a missing file leaves its
    /// field null instead of failing here. An asset at that path that is not a Texture makes the
    /// cast throw.
    /// </summary>
    public static void init()
    {
        if (!inited)
        {
            // The flag is raised before any load. If a load or cast throws partway through, later
            // init calls skip the remaining loads and those fields stay null.
            inited = true;
            replayHintAlt = (Texture)Resources.Load("LeaderboardPsd/replayHintAlt");
            hardcore = (Texture)Resources.Load("LeaderboardPsd/hardcore");
            leaderboardTitle = (Texture)Resources.Load("LeaderboardPsd/leaderboardTitle");
            replayLockSkull = (Texture)Resources.Load("LeaderboardPsd/replayLockSkull");
            replayHintLocked = (Texture)Resources.Load("LeaderboardPsd/replayHintLocked");
            tape = (Texture)Resources.Load("LeaderboardPsd/tape");
            modifier = (Texture)Resources.Load("LeaderboardPsd/modifier");
            mutator = (Texture)Resources.Load("LeaderboardPsd/mutator");
            replayHint = (Texture)Resources.Load("LeaderboardPsd/replayHint");
            playSelectedHighlight = (Texture)Resources.Load("LeaderboardPsd/playSelectedHighlight");
            playHighlight = (Texture)Resources.Load("LeaderboardPsd/playHighlight");
            playSymbol = (Texture)Resources.Load("LeaderboardPsd/playSymbol");
            scoreHighlight = (Texture)Resources.Load("LeaderboardPsd/scoreHighlight");
            place1 = (Texture)Resources.Load("LeaderboardPsd/place1");
            place2 = (Texture)Resources.Load("LeaderboardPsd/place2");
            place3 = (Texture)Resources.Load("LeaderboardPsd/place3");
            topFriendsHover = (Texture)Resources.Load("LeaderboardPsd/topFriendsHover");
            topFriends = (Texture)Resources.Load("LeaderboardPsd/topFriends");
            topFriendsSelected = (Texture)Resources.Load("LeaderboardPsd/topFriendsSelected");
            topWorld = (Texture)Resources.Load("LeaderboardPsd/topWorld");
            topWorldHover = (Texture)Resources.Load("LeaderboardPsd/topWorldHover");
            topWorldSelected = (Texture)Resources.Load("LeaderboardPsd/topWorldSelected");
            lameBelow = (Texture)Resources.Load("LeaderboardPsd/lameBelow");
            weeklocked = (Texture)Resources.Load("LeaderboardPsd/weeklocked");
            weeksaw = (Texture)Resources.Load("LeaderboardPsd/weeksaw");
            dailysaw = (Texture)Resources.Load("LeaderboardPsd/dailysaw");
            dailylocked = (Texture)Resources.Load("LeaderboardPsd/dailylocked");
            scullpadlock = (Texture)Resources.Load("LeaderboardPsd/scullpadlock");
            head = (Texture)Resources.Load("LeaderboardPsd/head");
            background = (Texture)Resources.Load("LeaderboardPsd/background");
            leftWing = (Texture)Resources.Load("LeaderboardPsd/leftWing");
            rightWing = (Texture)Resources.Load("LeaderboardPsd/rightWing");
        }
    }

    /// <summary>
    /// Every draw_ method follows this shape: the stored x and y plus the offsets give the
    /// position, and the stored width and height are used unscaled. r, g, b and alpha become the
    /// tint; with the defaults the colour is opaque white, which leaves the texture untinted, while
    /// alpha 0.5 draws it half transparent. For example, offsetX 10 puts this image at x 1446 to
    /// 1928.
    /// </summary>
    public static void draw_replayHintAlt(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // GUI.color is global state that tints every later GUI call. It is saved here and put back
        // after drawing so that this tint does not leak into the caller's own drawing.
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(replayHintAlt_x + offsetX, replayHintAlt_y + offsetY, replayHintAlt_width, replayHintAlt_height), replayHintAlt);
        GUI.color = color;
    }

    /// <summary>
    /// The box-drawing form used by every _area element. There is no texture to load, so it paints
    /// an empty GUI.Box at x 1771 to 1829 plus the offsets, tinted the same way as the texture
    /// draws.
    /// </summary>
    public static void draw_replayLockValue_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The empty string gives the box no label. Its look comes from the current GUI skin's box
        // style, tinted by GUI.color.
        GUI.Box(new Rect(replayLockValue_area_x + offsetX, replayLockValue_area_y + offsetY, replayLockValue_area_width, replayLockValue_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Draws the empty box for the lock text slot, at x 1528 to 1738 with the default offset.
    /// </summary>
    public static void draw_replayLockText_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(replayLockText_area_x + offsetX, replayLockText_area_y + offsetY, replayLockText_area_width, replayLockText_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 18 by 19 hardcore texture. At the default offset it covers playSymbol's position,
    /// so whichever of the two is drawn later ends up on top.
    /// </summary>
    public static void draw_hardcore(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(hardcore_x + offsetX, hardcore_y + offsetY, hardcore_width, hardcore_height), hardcore);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the title texture across x 1436 to 1918 plus offsetX. The width stays 482 whatever
    /// the offset.
    /// </summary>
    public static void draw_leaderboardTitle(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(leaderboardTitle_x + offsetX, leaderboardTitle_y + offsetY, leaderboardTitle_width, leaderboardTitle_height), leaderboardTitle);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the skull between the two replay lock boxes. Drawing it after them, as draw_document
    /// does, puts its 5-pixel overhangs on top of both boxes.
    /// </summary>
    public static void draw_replayLockSkull(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(replayLockSkull_x + offsetX, replayLockSkull_y + offsetY, replayLockSkull_width, replayLockSkull_height), replayLockSkull);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the locked hint into the same slot as draw_replayHint. Calling both at one offset
    /// stacks the two textures exactly on top of each other.
    /// </summary>
    public static void draw_replayHintLocked(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(replayHintLocked_x + offsetX, replayHintLocked_y + offsetY, replayHintLocked_width, replayHintLocked_height), replayHintLocked);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the tape texture at x 1598, y 171 plus the offsets, reaching down to y 323.
    /// </summary>
    public static void draw_tape(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tape_x + offsetX, tape_y + offsetY, tape_width, tape_height), tape);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 390 by 98 modifier texture, the element that reaches lowest on screen.
    /// </summary>
    public static void draw_modifier(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(modifier_x + offsetX, modifier_y + offsetY, modifier_width, modifier_height), modifier);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the shorter, 59-pixel-tall mutator over the top part of modifier's slot.
    /// </summary>
    public static void draw_mutator(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(mutator_x + offsetX, mutator_y + offsetY, mutator_width, mutator_height), mutator);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the unlocked hint into the slot at 1511, 913 that it shares with replayHintLocked.
    /// </summary>
    public static void draw_replayHint(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(replayHint_x + offsetX, replayHint_y + offsetY, replayHint_width, replayHint_height), replayHint);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the selected-state strip. Because offsetY is added unchanged, passing 43 moves the
    /// strip to y 364 to 394.
    /// </summary>
    public static void draw_playSelectedHighlight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(playSelectedHighlight_x + offsetX, playSelectedHighlight_y + offsetY, playSelectedHighlight_width, playSelectedHighlight_height), playSelectedHighlight);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the plain highlight at the same place and size as the selected one. Only the texture
    /// and whatever tint the caller passes differ.
    /// </summary>
    public static void draw_playHighlight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(playHighlight_x + offsetX, playHighlight_y + offsetY, playHighlight_width, playHighlight_height), playHighlight);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 13 by 15 play symbol. With offsetX -5 it would start at x 1735.
    /// </summary>
    public static void draw_playSymbol(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(playSymbol_x + offsetX, playSymbol_y + offsetY, playSymbol_width, playSymbol_height), playSymbol);
        GUI.color = color;
    }

    /// <summary>
    /// Draws the level name box, 276 pixels wide and centred on x 1678 at zero offset.
    /// </summary>
    public static void draw_levelName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(levelName_area_x + offsetX, levelName_area_y + offsetY, levelName_area_width, levelName_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Draws the level number box directly under the name box. Both take the same offsets, so
    /// passing one pair of offsets to both keeps them aligned.
    /// </summary>
    public static void draw_levelNumber_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(levelNumber_area_x + offsetX, levelNumber_area_y + offsetY, levelNumber_area_width, levelNumber_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Paints the score row highlight one pixel below the top of scoreRect_area.
    /// </summary>
    public static void draw_scoreHighlight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreHighlight_x + offsetX, scoreHighlight_y + offsetY, scoreHighlight_width, scoreHighlight_height), scoreHighlight);
        GUI.color = color;
    }

    /// <summary>
    /// Draws the box for a whole score row, from x 1519 to 1834.
    /// </summary>
    public static void draw_scoreRect_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(scoreRect_area_x + offsetX, scoreRect_area_y + offsetY, scoreRect_area_width, scoreRect_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Draws the box for the 38-pixel number column.
    /// </summary>
    public static void draw_scoreNumber_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(scoreNumber_area_x + offsetX, scoreNumber_area_y + offsetY, scoreNumber_area_width, scoreNumber_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Draws the box for the 172-pixel name column, the widest of the three columns.
    /// </summary>
    public static void draw_scoreName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(scoreName_area_x + offsetX, scoreName_area_y + offsetY, scoreName_area_width, scoreName_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Draws the box for the 78-pixel time column at the right end of the row.
    /// </summary>
    public static void draw_scoreTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(scoreTime_area_x + offsetX, scoreTime_area_y + offsetY, scoreTime_area_width, scoreTime_area_height), "");
        GUI.color = color;
    }

    /// <summary>
    /// Paints the first rank image. button_place1 calls this only on Repaint events.
    /// </summary>
    public static void draw_place1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(place1_x + offsetX, place1_y + offsetY, place1_width, place1_height), place1);
        GUI.color = color;
    }

    /// <summary>
    /// Acts as a clickable image. It draws on Repaint, and on a left mouse press inside the offset
    /// rect it returns true, sets GUI.changed and consumes the event. It returns false on every
    /// other event, including the Repaint that draws it, so a click is reported once, during the
    /// MouseDown pass. The tint arguments affect only the drawing.
    /// </summary>
    public static bool button_place1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // Each call takes the next control ID in this GUI pass. The button must therefore be
        // reached by the same sequence of GUI calls in every event, because skipping it on some
        // events shifts the IDs of the controls after it.
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        // GetTypeForControl filters the current event for this control ID. Mouse events that
        // belong to another control can come back as a different type and fall through both
        // branches.
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (typeForControl == EventType.Repaint)
        {
            draw_place1(offsetX, offsetY, alpha, r, g, b);
        }
        else if (typeForControl == EventType.MouseDown)
        {
            // Rect is a struct, so this local is a copy, and adding the offsets moves the hit area
            // for this call only without changing the shared place1_rect. With offsets 0 and 10,
            // the clickable area becomes x 1522 to 1551, y 341 to 375.
            Rect place1_rect2 = LeaderboardPsd.place1_rect;
            place1_rect2.x += offsetX;
            place1_rect2.y += offsetY;
            // Only button 0, the left mouse button, counts. The test uses place1_rect and
            // GameCursor.position rather than place1_x, place1_y or the event's own mouse
            // position, so the hit area and the drawn image coincide only while the Rect and the
            // fields hold the same numbers.
            if (Event.current.button == 0 && place1_rect2.Contains(GameCursor.position))
            {
                result = true;
                // GUI.changed lets enclosing code, such as a GUI.BeginChangeCheck block, notice
                // the click. Use marks the event as used, so controls processed after this one do
                // not react to the same press.
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }

    public static void draw_place2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(place2_x + offsetX, place2_y + offsetY, place2_width, place2_height), place2);
        GUI.color = color;
    }

    /// <summary>
    /// Behaves like button_place1 for the second rank image. At zero offset it responds to left
    /// clicks in x 1522 to 1551, y 374 to 408.
    /// </summary>
    public static bool button_place2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (typeForControl == EventType.Repaint)
        {
            draw_place2(offsetX, offsetY, alpha, r, g, b);
        }
        else if (typeForControl == EventType.MouseDown)
        {
            // A shifted copy; place2_rect itself is left unchanged.
            Rect place2_rect2 = LeaderboardPsd.place2_rect;
            place2_rect2.x += offsetX;
            place2_rect2.y += offsetY;
            if (Event.current.button == 0 && place2_rect2.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }

    public static void draw_place3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(place3_x + offsetX, place3_y + offsetY, place3_width, place3_height), place3);
        GUI.color = color;
    }

    /// <summary>
    /// Behaves like button_place1 for the third rank image, whose narrower hit area is x 1527 to
    /// 1549, y 418 to 452 at zero offset.
    /// </summary>
    public static bool button_place3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (typeForControl == EventType.Repaint)
        {
            draw_place3(offsetX, offsetY, alpha, r, g, b);
        }
        else if (typeForControl == EventType.MouseDown)
        {
            Rect place3_rect2 = LeaderboardPsd.place3_rect;
            place3_rect2.x += offsetX;
            place3_rect2.y += offsetY;
            if (Event.current.button == 0 && place3_rect2.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }

    public static void draw_topFriendsHover(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topFriendsHover_x + offsetX, topFriendsHover_y + offsetY, topFriendsHover_width, topFriendsHover_height), topFriendsHover);
        GUI.color = color;
    }

    /// <summary>
    /// The clickable form of the hover-state friends tab. It draws the hover texture on Repaint and
    /// reports left clicks in x 1740 to 1835, y 261 to 310, the same area topFriends occupies, so
    /// it can sit over that tab.
    /// </summary>
    public static bool button_topFriendsHover(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (typeForControl == EventType.Repaint)
        {
            draw_topFriendsHover(offsetX, offsetY, alpha, r, g, b);
        }
        else if (typeForControl == EventType.MouseDown)
        {
            Rect topFriendsHover_rect2 = LeaderboardPsd.topFriendsHover_rect;
            topFriendsHover_rect2.x += offsetX;
            topFriendsHover_rect2.y += offsetY;
            if (Event.current.button == 0 && topFriendsHover_rect2.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }

    /// <summary>
    /// Paints the plain friends tab. There is no button form of it, so clicks on this area are
    /// caught only through button_topFriendsHover.
    /// </summary>
    public static void draw_topFriends(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topFriends_x + offsetX, topFriends_y + offsetY, topFriends_width, topFriends_height), topFriends);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the larger selected tab, which at zero offset covers the plain tab's whole area with
    /// margins on every side.
    /// </summary>
    public static void draw_topFriendsSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topFriendsSelected_x + offsetX, topFriendsSelected_y + offsetY, topFriendsSelected_width, topFriendsSelected_height), topFriendsSelected);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the plain world tab at x 1529 to 1614.
    /// </summary>
    public static void draw_topWorld(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topWorld_x + offsetX, topWorld_y + offsetY, topWorld_width, topWorld_height), topWorld);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the hover world tab; button_topWorldHover calls this for its Repaint.
    /// </summary>
    public static void draw_topWorldHover(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topWorldHover_x + offsetX, topWorldHover_y + offsetY, topWorldHover_width, topWorldHover_height), topWorldHover);
        GUI.color = color;
    }

    /// <summary>
    /// The clickable hover world tab, following the button_place1 pattern. Its default hit area is
    /// x 1529 to 1614, y 260 to 309.
    /// </summary>
    public static bool button_topWorldHover(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType typeForControl = Event.current.GetTypeForControl(controlID);
        bool result = false;
        if (typeForControl == EventType.Repaint)
        {
            draw_topWorldHover(offsetX, offsetY, alpha, r, g, b);
        }
        else if (typeForControl == EventType.MouseDown)
        {
            Rect topWorldHover_rect2 = LeaderboardPsd.topWorldHover_rect;
            topWorldHover_rect2.x += offsetX;
            topWorldHover_rect2.y += offsetY;
            if (Event.current.button == 0 && topWorldHover_rect2.Contains(GameCursor.position))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }
        return result;
    }

    /// <summary>
    /// Paints the selected world tab, which overhangs the plain tab by 2 to 14 pixels on each side.
    /// </summary>
    public static void draw_topWorldSelected(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(topWorldSelected_x + offsetX, topWorldSelected_y + offsetY, topWorldSelected_width, topWorldSelected_height), topWorldSelected);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 332 by 32 strip at y 643 plus offsetY.
    /// </summary>
    public static void draw_lameBelow(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(lameBelow_x + offsetX, lameBelow_y + offsetY, lameBelow_width, lameBelow_height), lameBelow);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the locked weekly image, which starts 23 pixels higher than the image from
    /// draw_weeksaw.
    /// </summary>
    public static void draw_weeklocked(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(weeklocked_x + offsetX, weeklocked_y + offsetY, weeklocked_width, weeklocked_height), weeklocked);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the weekly image at 1582, 185 plus the offsets.
    /// </summary>
    public static void draw_weeksaw(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(weeksaw_x + offsetX, weeksaw_y + offsetY, weeksaw_width, weeksaw_height), weeksaw);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the daily image, slightly larger than the weekly one at 201 by 115.
    /// </summary>
    public static void draw_dailysaw(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dailysaw_x + offsetX, dailysaw_y + offsetY, dailysaw_width, dailysaw_height), dailysaw);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the locked daily image at 1581, 163 plus the offsets.
    /// </summary>
    public static void draw_dailylocked(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dailylocked_x + offsetX, dailylocked_y + offsetY, dailylocked_width, dailylocked_height), dailylocked);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 208 by 195 image whose bottom edge at y 351 lines up with head's.
    /// </summary>
    public static void draw_scullpadlock(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scullpadlock_x + offsetX, scullpadlock_y + offsetY, scullpadlock_width, scullpadlock_height), scullpadlock);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the head image 4 pixels left of scullpadlock's position.
    /// </summary>
    public static void draw_head(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(head_x + offsetX, head_y + offsetY, head_width, head_height), head);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the 554 by 699 background. Because later GUI draws cover earlier ones, it hides
    /// anything drawn before it in the area it covers.
    /// </summary>
    public static void draw_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the left wing at x 1440. Pass the same offsets to draw_rightWing to keep the pair
    /// symmetric around x 1677.5.
    /// </summary>
    public static void draw_leftWing(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(leftWing_x + offsetX, leftWing_y + offsetY, leftWing_width, leftWing_height), leftWing);
        GUI.color = color;
    }

    /// <summary>
    /// Paints the right wing at x 1697, mirroring draw_leftWing.
    /// </summary>
    public static void draw_rightWing(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(rightWing_x + offsetX, rightWing_y + offsetY, rightWing_width, rightWing_height), rightWing);
        GUI.color = color;
    }

    /// <summary>
    /// Paints all 40 elements once, at their stored positions with the default tint, in the order
    /// listed. It draws every state variant together (hover, selected, locked, saw) and calls no
    /// button_ method, so nothing here reacts to clicks. It does not call init, so the textured
    /// elements need init to have run already.
    /// </summary>
    public static void draw_document()
    {
        // The calls follow the same order as the field declarations above. Each later call paints
        // over the earlier ones, so the first entries end up lowest in the stacking.
        draw_replayHintAlt();
        draw_replayLockValue_area();
        draw_replayLockText_area();
        draw_hardcore();
        draw_leaderboardTitle();
        draw_replayLockSkull();
        draw_replayHintLocked();
        draw_tape();
        draw_modifier();
        draw_mutator();
        draw_replayHint();
        draw_playSelectedHighlight();
        draw_playHighlight();
        draw_playSymbol();
        draw_levelName_area();
        draw_levelNumber_area();
        draw_scoreHighlight();
        draw_scoreRect_area();
        draw_scoreNumber_area();
        draw_scoreName_area();
        draw_scoreTime_area();
        draw_place1();
        draw_place2();
        draw_place3();
        draw_topFriendsHover();
        draw_topFriends();
        draw_topFriendsSelected();
        draw_topWorld();
        draw_topWorldHover();
        draw_topWorldSelected();
        draw_lameBelow();
        draw_weeklocked();
        draw_weeksaw();
        draw_dailysaw();
        draw_dailylocked();
        draw_scullpadlock();
        draw_head();
        // Background is drawn after the score, tab and rank elements, all of which lie inside its
        // area from 1400 to 1954 across and 214 to 913 down.
        draw_background();
        // The wings come last, so they lie over the background's top rows. Both reach down to y
        // 272, 58 pixels past the background's top edge at 214.
        draw_leftWing();
        draw_rightWing();
    }
}
