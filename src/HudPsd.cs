/*
 * Holds a fixed HUD layout as static data and draws it with Unity's immediate-mode GUI. Each
 * element has up to three parts: a Texture field that init fills from Resources, loose x, y, width
 * and height floats that its draw_ method reads, and a Rect copy that its button_ method uses for
 * hit tests. Elements ending in _area have no texture and render as empty GUI.Box frames. init
 * must run before any draw_ or button_ call, or the Texture fields are still null. Each element's
 * draw_ method tints through GUI.color and shifts by an offset, each button_ method wraps a draw_
 * call with a left-click test, and draw_document paints every element in one pass.
 */
using System;
using UnityEngine;

public class HudPsd
{
    /// <summary>
    /// Guards init so the Resources loads happen on the first call only. Nothing in the class
    /// resets it, so a texture that fails to load on that first call stays null for the rest of the
    /// run.
    /// </summary>
    private static bool inited = false;

    // content

    public static Texture controller_keyPlayPS;

    /// <summary>
    /// Every Texture field in this block stays null until init assigns it. The matching draw_
    /// method passes the field straight to GUI.DrawTexture, so the order of calls is init first,
    /// then drawing.
    /// </summary>
    public static Texture controller_keyPlayXbox;

    public static Texture controller_keyBackPS;

    public static Texture controller_keyBackXbox;

    public static Texture controller_keyRestart1of2PS;

    public static Texture controller_keyRestart1of2Xbox;

    public static Texture controller_keyMenu2of2PS;

    public static Texture controller_keyMenu2of2Xbox;

    public static Texture controller_keyRestart1of3PS;

    public static Texture controller_keyRestart1of3Xbox;

    public static Texture controller_keyMenu2of3PS;

    public static Texture controller_keyMenu2of3Xbox;

    /// <summary>
    /// The Next 3of3 pair has no image path of its own: init loads both from the Play key paths, so
    /// these prompts show the same icons as the Play prompt.
    /// </summary>
    public static Texture controller_keyNext3of3Xbox;

    public static Texture controller_keyNext3of3PS;

    public static Texture timerBackground;

    public static Texture watchReplay;

    /// <summary>
    /// init loads all five button textures (three for the row of three, two for the row of two)
    /// from the one button1of3 path, so the five buttons differ only in position.
    /// </summary>
    public static Texture button1of3;

    public static Texture button2of3;

    public static Texture button3of3;

    public static Texture button1of2;

    public static Texture button2of2;

    public static Texture infoUber;

    public static Texture infoNormal;

    /// <summary>
    /// Drawn and hit-tested by draw_clitty and button_clitty. The neighbouring clittyOrigin_area
    /// has no texture of its own and only gets an empty box or an invisible hit test.
    /// </summary>
    public static Texture clitty;

    public static Texture messageBackground;

    /// <summary>
    /// Shares its exact rect with messageBackground, so drawing it after the base image puts it
    /// directly on top.
    /// </summary>
    public static Texture messageBackgroundHighlight;

    public static Texture run;

    public static Texture proximityLeft;

    public static Texture proximityRight;

    /// <summary>
    /// This texture and the next few are drawn at 1920 by 1080 from the origin, the largest rect in
    /// the layout, so each one covers every smaller element drawn before it.
    /// </summary>
    public static Texture tooSlowOverlay;

    public static Texture portalOverlay;

    public static Texture tooSlowLayer;

    public static Texture winLayer;

    public static Texture deathSplatter;

    public static Texture coopArrow;

    public static Texture deathOverlay;

    public static Texture DEBUGLevelName;

    public static Texture restartLevel;

    public static Texture scoreBackground;

    public static Texture aimTextSlot;

    public static Texture aimOverlay;

    public static Texture titleOverlaySmall;

    public static Texture titleOverlay;

    public static Texture levelInfoBot;

    public static Texture levelInfoTop;

    // initialization

    public static float controller_x = 40f;

    /// <summary>
    /// The controller group bounds run from x 40 to 1879 (40 + 1839) and from y 959 to 1032 (959 +
    /// 73). The prompt elements below carry absolute coordinates and are not placed relative to
    /// these values; moving this group means editing every controller_ element.
    /// </summary>
    public static float controller_y = 959f;

    public static float controller_width = 1839f;

    public static float controller_height = 73f;

    public static string controller_value = "";

    /// <summary>
    /// Each _rect field is built from the same literals as the four floats above it, not from those
    /// fields. Static initializers run once, so changing a float at runtime moves what the draw_
    /// method paints but leaves the _rect, and any button_ hit test that reads it, where it was.
    /// </summary>
    public static Rect controller_rect = new Rect(40f, 959f, 1839f, 73f);

    /// <summary>
    /// The PS and Xbox Play keys share one rect, 1796, 966, 66 by 66. When both are drawn, the one
    /// drawn later covers the other; in draw_controller that is the Xbox icon.
    /// </summary>
    public static float controller_keyPlayPS_x = 1796f;

    public static float controller_keyPlayPS_y = 966f;

    public static float controller_keyPlayPS_width = 66f;

    public static float controller_keyPlayPS_height = 66f;

    public static string controller_keyPlayPS_value = "";

    public static Rect controller_keyPlayPS_rect = new Rect(1796f, 966f, 66f, 66f);

    public static float controller_keyPlayXbox_x = 1796f;

    public static float controller_keyPlayXbox_y = 966f;

    public static float controller_keyPlayXbox_width = 66f;

    public static float controller_keyPlayXbox_height = 66f;

    public static string controller_keyPlayXbox_value = "";

    public static Rect controller_keyPlayXbox_rect = new Rect(1796f, 966f, 66f, 66f);

    /// <summary>
    /// The Play text box runs from 1489 to 1780 (1489 + 291), which leaves a 16-unit gap before the
    /// Play key at 1796. It is 2 units lower than the key (968 against 966).
    /// </summary>
    public static float controller_textPlay_area_x = 1489f;

    public static float controller_textPlay_area_y = 968f;

    public static float controller_textPlay_area_width = 291f;

    public static float controller_textPlay_area_height = 58f;

    public static string controller_textPlay_area_value = "";

    public static Rect controller_textPlay_area_rect = new Rect(1489f, 968f, 291f, 58f);

    /// <summary>
    /// The two Back keys are not aligned: PS sits at 67, 965 and Xbox at 64, 966. Their right edges
    /// are 133 and 130.
    /// </summary>
    public static float controller_keyBackPS_x = 67f;

    public static float controller_keyBackPS_y = 965f;

    public static float controller_keyBackPS_width = 66f;

    public static float controller_keyBackPS_height = 66f;

    public static string controller_keyBackPS_value = "";

    public static Rect controller_keyBackPS_rect = new Rect(67f, 965f, 66f, 66f);

    public static float controller_keyBackXbox_x = 64f;

    public static float controller_keyBackXbox_y = 966f;

    public static float controller_keyBackXbox_width = 66f;

    public static float controller_keyBackXbox_height = 66f;

    public static string controller_keyBackXbox_value = "";

    public static Rect controller_keyBackXbox_rect = new Rect(64f, 966f, 66f, 66f);

    /// <summary>
    /// The Back text box starts at 148, which is 15 units after the PS key's right edge (133) and
    /// 18 after the Xbox key's (130).
    /// </summary>
    public static float controller_textBack_area_x = 148f;

    public static float controller_textBack_area_y = 968f;

    public static float controller_textBack_area_width = 291f;

    public static float controller_textBack_area_height = 58f;

    public static string controller_textBack_area_value = "";

    public static Rect controller_textBack_area_rect = new Rect(148f, 968f, 291f, 58f);

    /// <summary>
    /// The Restart 1of2 keys sit exactly on the controller group's top-left corner, 40, 959. They
    /// therefore start 7 units above the Play and Back keys, which sit at y 965 or 966.
    /// </summary>
    public static float controller_keyRestart1of2PS_x = 40f;

    public static float controller_keyRestart1of2PS_y = 959f;

    public static float controller_keyRestart1of2PS_width = 66f;

    public static float controller_keyRestart1of2PS_height = 66f;

    public static string controller_keyRestart1of2PS_value = "";

    public static Rect controller_keyRestart1of2PS_rect = new Rect(40f, 959f, 66f, 66f);

    public static float controller_keyRestart1of2Xbox_x = 40f;

    public static float controller_keyRestart1of2Xbox_y = 959f;

    public static float controller_keyRestart1of2Xbox_width = 66f;

    public static float controller_keyRestart1of2Xbox_height = 66f;

    public static string controller_keyRestart1of2Xbox_value = "";

    public static Rect controller_keyRestart1of2Xbox_rect = new Rect(40f, 959f, 66f, 66f);

    /// <summary>
    /// The Restart 1of2 text box starts at 121, 15 units after the key's right edge at 106 (40 +
    /// 66). It is offset 3 units down from the key (962 against 959).
    /// </summary>
    public static float controller_textRestart1of2_area_x = 121f;

    public static float controller_textRestart1of2_area_y = 962f;

    public static float controller_textRestart1of2_area_width = 291f;

    public static float controller_textRestart1of2_area_height = 58f;

    public static string controller_textRestart1of2_area_value = "";

    public static Rect controller_textRestart1of2_area_rect = new Rect(121f, 962f, 291f, 58f);

    /// <summary>
    /// The Menu 2of2 keys start at 1813, so their right edge is 1879 (1813 + 66). That is the
    /// controller group's right edge (40 + 1839), making this the right-hand slot of a two-prompt
    /// row.
    /// </summary>
    public static float controller_keyMenu2of2PS_x = 1813f;

    public static float controller_keyMenu2of2PS_y = 959f;

    public static float controller_keyMenu2of2PS_width = 66f;

    public static float controller_keyMenu2of2PS_height = 66f;

    public static string controller_keyMenu2of2PS_value = "";

    public static Rect controller_keyMenu2of2PS_rect = new Rect(1813f, 959f, 66f, 66f);

    public static float controller_keyMenu2of2Xbox_x = 1813f;

    public static float controller_keyMenu2of2Xbox_y = 959f;

    public static float controller_keyMenu2of2Xbox_width = 66f;

    public static float controller_keyMenu2of2Xbox_height = 66f;

    public static string controller_keyMenu2of2Xbox_value = "";

    public static Rect controller_keyMenu2of2Xbox_rect = new Rect(1813f, 959f, 66f, 66f);

    /// <summary>
    /// The Menu 2of2 text box ends at 1802 (1511 + 291), 11 units short of the key at 1813.
    /// </summary>
    public static float controller_textMenu2of2_area_x = 1511f;

    public static float controller_textMenu2of2_area_y = 962f;

    public static float controller_textMenu2of2_area_width = 291f;

    public static float controller_textMenu2of2_area_height = 58f;

    public static string controller_textMenu2of2_area_value = "";

    public static Rect controller_textMenu2of2_area_rect = new Rect(1511f, 962f, 291f, 58f);

    /// <summary>
    /// Every Restart 1of3 value equals the matching Restart 1of2 value, and the same holds for the
    /// text box below. The two-prompt and three-prompt rows differ only in their middle and right
    /// slots.
    /// </summary>
    public static float controller_keyRestart1of3PS_x = 40f;

    public static float controller_keyRestart1of3PS_y = 959f;

    public static float controller_keyRestart1of3PS_width = 66f;

    public static float controller_keyRestart1of3PS_height = 66f;

    public static string controller_keyRestart1of3PS_value = "";

    public static Rect controller_keyRestart1of3PS_rect = new Rect(40f, 959f, 66f, 66f);

    public static float controller_keyRestart1of3Xbox_x = 40f;

    public static float controller_keyRestart1of3Xbox_y = 959f;

    public static float controller_keyRestart1of3Xbox_width = 66f;

    public static float controller_keyRestart1of3Xbox_height = 66f;

    public static string controller_keyRestart1of3Xbox_value = "";

    public static Rect controller_keyRestart1of3Xbox_rect = new Rect(40f, 959f, 66f, 66f);

    public static float controller_textRestart1of3_area_x = 121f;

    public static float controller_textRestart1of3_area_y = 962f;

    public static float controller_textRestart1of3_area_width = 291f;

    public static float controller_textRestart1of3_area_height = 58f;

    public static string controller_textRestart1of3_area_value = "";

    public static Rect controller_textRestart1of3_area_rect = new Rect(121f, 962f, 291f, 58f);

    /// <summary>
    /// The middle prompt of the three-prompt row. Its key spans 810 to 876, and its text box spans
    /// 893 to 1184 (893 + 291), 17 units after the key.
    /// </summary>
    public static float controller_keyMenu2of3PS_x = 810f;

    public static float controller_keyMenu2of3PS_y = 959f;

    public static float controller_keyMenu2of3PS_width = 66f;

    public static float controller_keyMenu2of3PS_height = 66f;

    public static string controller_keyMenu2of3PS_value = "";

    public static Rect controller_keyMenu2of3PS_rect = new Rect(810f, 959f, 66f, 66f);

    public static float controller_keyMenu2of3Xbox_x = 810f;

    public static float controller_keyMenu2of3Xbox_y = 959f;

    public static float controller_keyMenu2of3Xbox_width = 66f;

    public static float controller_keyMenu2of3Xbox_height = 66f;

    public static string controller_keyMenu2of3Xbox_value = "";

    public static Rect controller_keyMenu2of3Xbox_rect = new Rect(810f, 959f, 66f, 66f);

    /// <summary>
    /// A GUI.Box placeholder for the middle prompt's label; width and height match every other
    /// controller text box, 291 by 58.
    /// </summary>
    public static float controller_textMenu2of3_area_x = 893f;

    public static float controller_textMenu2of3_area_y = 962f;

    public static float controller_textMenu2of3_area_width = 291f;

    public static float controller_textMenu2of3_area_height = 58f;

    public static string controller_textMenu2of3_area_value = "";

    public static Rect controller_textMenu2of3_area_rect = new Rect(893f, 962f, 291f, 58f);

    /// <summary>
    /// The Next 3of3 keys use the same rect as the Menu 2of2 keys, 1813, 959, so the right slot is
    /// shared by both row layouts.
    /// </summary>
    public static float controller_keyNext3of3Xbox_x = 1813f;

    public static float controller_keyNext3of3Xbox_y = 959f;

    public static float controller_keyNext3of3Xbox_width = 66f;

    public static float controller_keyNext3of3Xbox_height = 66f;

    public static string controller_keyNext3of3Xbox_value = "";

    public static Rect controller_keyNext3of3Xbox_rect = new Rect(1813f, 959f, 66f, 66f);

    public static float controller_keyNext3of3PS_x = 1813f;

    public static float controller_keyNext3of3PS_y = 959f;

    public static float controller_keyNext3of3PS_width = 66f;

    public static float controller_keyNext3of3PS_height = 66f;

    public static string controller_keyNext3of3PS_value = "";

    public static Rect controller_keyNext3of3PS_rect = new Rect(1813f, 959f, 66f, 66f);

    /// <summary>
    /// The Next text box ends at 1797 (1506 + 291), 16 units before the key. The Menu 2of2 box ends
    /// 5 units further right, at 1802.
    /// </summary>
    public static float controller_textNext3of3_area_x = 1506f;

    public static float controller_textNext3of3_area_y = 962f;

    public static float controller_textNext3of3_area_width = 291f;

    public static float controller_textNext3of3_area_height = 58f;

    public static string controller_textNext3of3_area_value = "";

    public static Rect controller_textNext3of3_area_rect = new Rect(1506f, 962f, 291f, 58f);

    /// <summary>
    /// The timer background spans y 914 to 1089 (914 + 175), which runs 9 units past the 1080
    /// height of the full-screen layers. The part that lands outside the GUI area is not visible.
    /// </summary>
    public static float timerBackground_x = 0f;

    public static float timerBackground_y = 914f;

    public static float timerBackground_width = 308f;

    public static float timerBackground_height = 175f;

    public static string timerBackground_value = "";

    public static Rect timerBackground_rect = new Rect(0f, 914f, 308f, 175f);

    /// <summary>
    /// watchReplay has the same 284 by 141 size as the menu buttons but sits at the top edge, y 0.
    /// Its rect is the hit area for button_watchReplay.
    /// </summary>
    public static float watchReplay_x = 23f;

    public static float watchReplay_y = 0f;

    public static float watchReplay_width = 284f;

    public static float watchReplay_height = 141f;

    public static string watchReplay_value = "";

    public static Rect watchReplay_rect = new Rect(23f, 0f, 284f, 141f);

    /// <summary>
    /// The three-button row sits at x 491, 817 and 1143, each 284 wide. That leaves 42-unit gaps
    /// (775 to 817 and 1101 to 1143), and the row spans 491 to 1427, so its centre is at 959.
    /// </summary>
    public static float button1of3_x = 491f;

    public static float button1of3_y = 915f;

    public static float button1of3_width = 284f;

    public static float button1of3_height = 141f;

    public static string button1of3_value = "";

    public static Rect button1of3_rect = new Rect(491f, 915f, 284f, 141f);

    public static float button2of3_x = 817f;

    public static float button2of3_y = 915f;

    public static float button2of3_width = 284f;

    public static float button2of3_height = 141f;

    public static string button2of3_value = "";

    public static Rect button2of3_rect = new Rect(817f, 915f, 284f, 141f);

    public static float button3of3_x = 1143f;

    public static float button3of3_y = 915f;

    public static float button3of3_width = 284f;

    public static float button3of3_height = 141f;

    public static string button3of3_value = "";

    public static Rect button3of3_rect = new Rect(1143f, 915f, 284f, 141f);

    /// <summary>
    /// The two-button row sits at x 641 and 993. The gap between them is 68 units (925 to 993), and
    /// the row spans 641 to 1277, so it is centred on 959 like the three-button row. Both rows
    /// share y 915.
    /// </summary>
    public static float button1of2_x = 641f;

    public static float button1of2_y = 915f;

    public static float button1of2_width = 284f;

    public static float button1of2_height = 141f;

    public static string button1of2_value = "";

    public static Rect button1of2_rect = new Rect(641f, 915f, 284f, 141f);

    public static float button2of2_x = 993f;

    public static float button2of2_y = 915f;

    public static float button2of2_width = 284f;

    public static float button2of2_height = 141f;

    public static string button2of2_value = "";

    public static Rect button2of2_rect = new Rect(993f, 915f, 284f, 141f);

    /// <summary>
    /// infoUber and infoNormal have the same x and size, but infoUber spans y 15 to 102 and
    /// infoNormal y 73 to 160. Drawing both makes them overlap by 29 units.
    /// </summary>
    public static float infoUber_x = 56f;

    public static float infoUber_y = 15f;

    public static float infoUber_width = 189f;

    public static float infoUber_height = 87f;

    public static string infoUber_value = "";

    public static Rect infoUber_rect = new Rect(56f, 15f, 189f, 87f);

    public static float infoNormal_x = 56f;

    public static float infoNormal_y = 73f;

    public static float infoNormal_width = 189f;

    public static float infoNormal_height = 87f;

    public static string infoNormal_value = "";

    public static Rect infoNormal_rect = new Rect(56f, 73f, 189f, 87f);

    /// <summary>
    /// clittyOrigin_area spans x 1222 to 1406 and clitty spans 1394 to 1578. They have the same y
    /// and size, so they overlap in a 12-unit strip from 1394 to 1406. A click there goes to
    /// whichever button_ method runs first, because that method uses the event.
    /// </summary>
    public static float clittyOrigin_area_x = 1222f;

    public static float clittyOrigin_area_y = 128f;

    public static float clittyOrigin_area_width = 184f;

    public static float clittyOrigin_area_height = 207f;

    public static string clittyOrigin_area_value = "";

    public static Rect clittyOrigin_area_rect = new Rect(1222f, 128f, 184f, 207f);

    /// <summary>
    /// clitty sits 172 units to the right of clittyOrigin_area (1394 - 1222), at the same height.
    /// </summary>
    public static float clitty_x = 1394f;

    public static float clitty_y = 128f;

    public static float clitty_width = 184f;

    public static float clitty_height = 207f;

    public static string clitty_value = "";

    public static Rect clitty_rect = new Rect(1394f, 128f, 184f, 207f);

    /// <summary>
    /// The message strip spans x 400 to 1519 and y 201 to 271. The highlight variant below repeats
    /// these numbers exactly so that it can overlay or replace the base strip.
    /// </summary>
    public static float messageBackground_x = 400f;

    public static float messageBackground_y = 201f;

    public static float messageBackground_width = 1119f;

    public static float messageBackground_height = 70f;

    public static string messageBackground_value = "";

    public static Rect messageBackground_rect = new Rect(400f, 201f, 1119f, 70f);

    public static float messageBackgroundHighlight_x = 400f;

    public static float messageBackgroundHighlight_y = 201f;

    public static float messageBackgroundHighlight_width = 1119f;

    public static float messageBackgroundHighlight_height = 70f;

    public static string messageBackgroundHighlight_value = "";

    public static Rect messageBackgroundHighlight_rect = new Rect(400f, 201f, 1119f, 70f);

    /// <summary>
    /// run covers x 21 to 1874 and y 351 to 812, most of the middle band of the layout. That whole
    /// area is the click target for button_run.
    /// </summary>
    public static float run_x = 21f;

    public static float run_y = 351f;

    public static float run_width = 1853f;

    public static float run_height = 461f;

    public static string run_value = "";

    public static Rect run_rect = new Rect(21f, 351f, 1853f, 461f);

    /// <summary>
    /// The two proximity markers are mirrored about x 960. The left one ends at 936 (928 + 8) and
    /// the right one starts at 984, each 24 units from the centre. Both end at y 553 (527 + 26 and
    /// 526 + 27).
    /// </summary>
    public static float proximityLeft_x = 928f;

    public static float proximityLeft_y = 527f;

    public static float proximityLeft_width = 8f;

    public static float proximityLeft_height = 26f;

    public static string proximityLeft_value = "";

    public static Rect proximityLeft_rect = new Rect(928f, 527f, 8f, 26f);

    /// <summary>
    /// One unit taller and one unit higher than proximityLeft, so its bottom edge matches the left
    /// marker's.
    /// </summary>
    public static float proximityRight_x = 984f;

    public static float proximityRight_y = 526f;

    public static float proximityRight_width = 8f;

    public static float proximityRight_height = 27f;

    public static string proximityRight_value = "";

    public static Rect proximityRight_rect = new Rect(984f, 526f, 8f, 27f);

    /// <summary>
    /// Full-screen layers start at the origin. A non-zero offset passed to their draw_ methods
    /// shifts the whole layer and exposes a strip on the opposite side, because width and height
    /// never change.
    /// </summary>
    public static float tooSlowOverlay_x = 0f;

    public static float tooSlowOverlay_y = 0f;

    public static float tooSlowOverlay_width = 1920f;

    public static float tooSlowOverlay_height = 1080f;

    public static string tooSlowOverlay_value = "";

    public static Rect tooSlowOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);

    public static float portalOverlay_x = 0f;

    public static float portalOverlay_y = 0f;

    public static float portalOverlay_width = 1920f;

    public static float portalOverlay_height = 1080f;

    public static string portalOverlay_value = "";

    public static Rect portalOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);

    public static float tooSlowLayer_x = 0f;

    public static float tooSlowLayer_y = 0f;

    public static float tooSlowLayer_width = 1920f;

    public static float tooSlowLayer_height = 1080f;

    public static string tooSlowLayer_value = "";

    public static Rect tooSlowLayer_rect = new Rect(0f, 0f, 1920f, 1080f);

    public static float winLayer_x = 0f;

    public static float winLayer_y = 0f;

    public static float winLayer_width = 1920f;

    public static float winLayer_height = 1080f;

    public static string winLayer_value = "";

    public static Rect winLayer_rect = new Rect(0f, 0f, 1920f, 1080f);

    public static float deathSplatter_x = 0f;

    public static float deathSplatter_y = 0f;

    public static float deathSplatter_width = 1920f;

    public static float deathSplatter_height = 1080f;

    public static string deathSplatter_value = "";

    public static Rect deathSplatter_rect = new Rect(0f, 0f, 1920f, 1080f);

    /// <summary>
    /// The co-op arrow spans x 1748 to 1907 and y 344 to 529, near the right edge. button_coopArrow
    /// uses this rect for hits.
    /// </summary>
    public static float coopArrow_x = 1748f;

    public static float coopArrow_y = 344f;

    public static float coopArrow_width = 159f;

    public static float coopArrow_height = 185f;

    public static string coopArrow_value = "";

    public static Rect coopArrow_rect = new Rect(1748f, 344f, 159f, 185f);

    public static float deathOverlay_x = 0f;

    public static float deathOverlay_y = 0f;

    public static float deathOverlay_width = 1920f;

    public static float deathOverlay_height = 1080f;

    public static string deathOverlay_value = "";

    public static Rect deathOverlay_rect = new Rect(0f, 0f, 1920f, 1080f);

    /// <summary>
    /// DEBUGLevelName sits at the origin with a 318 by 50 box, under any full-screen layer drawn
    /// after it.
    /// </summary>
    public static float DEBUGLevelName_x = 0f;

    public static float DEBUGLevelName_y = 0f;

    public static float DEBUGLevelName_width = 318f;

    public static float DEBUGLevelName_height = 50f;

    public static string DEBUGLevelName_value = "";

    public static Rect DEBUGLevelName_rect = new Rect(0f, 0f, 318f, 50f);

    /// <summary>
    /// restartLevel spans x 78 to 275 and y 43 to 93, in the top-left region, like watchReplay and
    /// the info panels.
    /// </summary>
    public static float restartLevel_x = 78f;

    public static float restartLevel_y = 43f;

    public static float restartLevel_width = 197f;

    public static float restartLevel_height = 50f;

    public static string restartLevel_value = "";

    public static Rect restartLevel_rect = new Rect(78f, 43f, 197f, 50f);

    /// <summary>
    /// scores_area reaches the right edge exactly (1406 + 514 = 1920) and ends at y 978. The
    /// scoreBackground texture inside it is inset 22 units from the left and 25 from the top,
    /// ending at 1917 and 955.
    /// </summary>
    public static float scores_area_x = 1406f;

    public static float scores_area_y = 178f;

    public static float scores_area_width = 514f;

    public static float scores_area_height = 800f;

    public static string scores_area_value = "";

    public static Rect scores_area_rect = new Rect(1406f, 178f, 514f, 800f);

    public static float scoreBackground_x = 1428f;

    public static float scoreBackground_y = 203f;

    public static float scoreBackground_width = 489f;

    public static float scoreBackground_height = 752f;

    public static string scoreBackground_value = "";

    public static Rect scoreBackground_rect = new Rect(1428f, 203f, 489f, 752f);

    /// <summary>
    /// The timer text box, x 51 to 200 and y 966 to 1038, lies inside the timer background (0 to
    /// 308, 914 to 1089). Drawing the background first keeps this box visible on top.
    /// </summary>
    public static float timerText_area_x = 51f;

    public static float timerText_area_y = 966f;

    public static float timerText_area_width = 149f;

    public static float timerText_area_height = 72f;

    public static string timerText_area_value = "";

    public static Rect timerText_area_rect = new Rect(51f, 966f, 149f, 72f);

    /// <summary>
    /// aimTextSlot spans x 491 to 1425 and y 913 to 1011. It shares its left edge with button1of3,
    /// and the aim overlay below encloses it on every side (441 to 1478, 822 to 1153).
    /// </summary>
    public static float aimTextSlot_x = 491f;

    public static float aimTextSlot_y = 913f;

    public static float aimTextSlot_width = 934f;

    public static float aimTextSlot_height = 98f;

    public static string aimTextSlot_value = "";

    public static Rect aimTextSlot_rect = new Rect(491f, 913f, 934f, 98f);

    public static float aimOverlay_x = 441f;

    public static float aimOverlay_y = 822f;

    public static float aimOverlay_width = 1037f;

    public static float aimOverlay_height = 331f;

    public static string aimOverlay_value = "";

    public static Rect aimOverlay_rect = new Rect(441f, 822f, 1037f, 331f);

    /// <summary>
    /// The small title sits in the top-left corner. The full title spans x 549 to 1367, centred at
    /// 958, and y 193 to 323.
    /// </summary>
    public static float titleOverlaySmall_x = 14f;

    public static float titleOverlaySmall_y = 20f;

    public static float titleOverlaySmall_width = 436f;

    public static float titleOverlaySmall_height = 88f;

    public static string titleOverlaySmall_value = "";

    public static Rect titleOverlaySmall_rect = new Rect(14f, 20f, 436f, 88f);

    public static float titleOverlay_x = 549f;

    public static float titleOverlay_y = 193f;

    public static float titleOverlay_width = 818f;

    public static float titleOverlay_height = 130f;

    public static string titleOverlay_value = "";

    public static Rect titleOverlay_rect = new Rect(549f, 193f, 818f, 130f);

    /// <summary>
    /// levelInfoTop spans y 266 to 353 and levelInfoBot spans y 318 to 405, so the two overlap by
    /// 35 units. Both share x 749 to 1170, and their top region also overlaps the bottom of the
    /// full title (323).
    /// </summary>
    public static float levelInfoBot_x = 749f;

    public static float levelInfoBot_y = 318f;

    public static float levelInfoBot_width = 421f;

    public static float levelInfoBot_height = 87f;

    public static string levelInfoBot_value = "";

    public static Rect levelInfoBot_rect = new Rect(749f, 318f, 421f, 87f);

    public static float levelInfoTop_x = 749f;

    public static float levelInfoTop_y = 266f;

    public static float levelInfoTop_width = 421f;

    public static float levelInfoTop_height = 87f;

    public static string levelInfoTop_value = "";

    public static Rect levelInfoTop_rect = new Rect(749f, 266f, 421f, 87f);

    // functions

    public static void init()
    {
        // The early return makes init cheap to call repeatedly, for example every GUI pass. Only
        // the first call reaches Resources.
        if (inited)
            return;
        // The flag is set before the loads run. Resources.Load returns null rather than throwing
        // when no Texture exists at a path, so a missing asset leaves its field null, and later
        // init calls do not retry it.
        inited = true;
        
        // Paths are relative to a Resources folder and carry no file extension. The generic
        // overload returns the asset only if it is a Texture.
        controller_keyPlayPS = Resources.Load<Texture>("HudPsd/controller_keyPlayPS");
        controller_keyPlayXbox = Resources.Load<Texture>("HudPsd/controller_keyPlayXbox");
        controller_keyBackPS = Resources.Load<Texture>("HudPsd/controller_keyBackPS");
        controller_keyBackXbox = Resources.Load<Texture>("HudPsd/controller_keyBackXbox");
        controller_keyRestart1of2PS = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2PS");
        controller_keyRestart1of2Xbox = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2Xbox");
        controller_keyMenu2of2PS = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2PS");
        controller_keyMenu2of2Xbox = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2Xbox");
        // The four 1of3 Restart and Menu fields load the 1of2 paths, so the two-prompt and
        // three-prompt rows show the same key art.
        controller_keyRestart1of3PS = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2PS");
        controller_keyRestart1of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyRestart1of2Xbox");
        controller_keyMenu2of3PS = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2PS");
        controller_keyMenu2of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyMenu2of2Xbox");
        // Both Next fields load the Play key paths, giving the right slot of the three-prompt row
        // the Play icons.
        controller_keyNext3of3Xbox = Resources.Load<Texture>("HudPsd/controller_keyPlayXbox");
        controller_keyNext3of3PS = Resources.Load<Texture>("HudPsd/controller_keyPlayPS");
        timerBackground = Resources.Load<Texture>("HudPsd/timerBackground");
        watchReplay = Resources.Load<Texture>("HudPsd/watchReplay");
        button1of3 = Resources.Load<Texture>("HudPsd/button1of3");
        // button2of3, button3of3, button1of2 and button2of2 all load the button1of3 path. Changing
        // one button's look means giving it its own path here.
        button2of3 = Resources.Load<Texture>("HudPsd/button1of3");
        button3of3 = Resources.Load<Texture>("HudPsd/button1of3");
        button1of2 = Resources.Load<Texture>("HudPsd/button1of3");
        button2of2 = Resources.Load<Texture>("HudPsd/button1of3");
        infoUber = Resources.Load<Texture>("HudPsd/infoUber");
        infoNormal = Resources.Load<Texture>("HudPsd/infoNormal");
        clitty = Resources.Load<Texture>("HudPsd/clitty");
        messageBackground = Resources.Load<Texture>("HudPsd/messageBackground");
        messageBackgroundHighlight = Resources.Load<Texture>("HudPsd/messageBackgroundHighlight");
        run = Resources.Load<Texture>("HudPsd/run");
        proximityLeft = Resources.Load<Texture>("HudPsd/proximityLeft");
        proximityRight = Resources.Load<Texture>("HudPsd/proximityRight");
        tooSlowOverlay = Resources.Load<Texture>("HudPsd/tooSlowOverlay");
        portalOverlay = Resources.Load<Texture>("HudPsd/portalOverlay");
        tooSlowLayer = Resources.Load<Texture>("HudPsd/tooSlowLayer");
        winLayer = Resources.Load<Texture>("HudPsd/winLayer");
        deathSplatter = Resources.Load<Texture>("HudPsd/deathSplatter");
        coopArrow = Resources.Load<Texture>("HudPsd/coopArrow");
        deathOverlay = Resources.Load<Texture>("HudPsd/deathOverlay");
        // Each remaining element loads from a path that matches its field name under the HudPsd
        // folder.
        DEBUGLevelName = Resources.Load<Texture>("HudPsd/DEBUGLevelName");
        restartLevel = Resources.Load<Texture>("HudPsd/restartLevel");
        scoreBackground = Resources.Load<Texture>("HudPsd/scoreBackground");
        aimTextSlot = Resources.Load<Texture>("HudPsd/aimTextSlot");
        aimOverlay = Resources.Load<Texture>("HudPsd/aimOverlay");
        titleOverlaySmall = Resources.Load<Texture>("HudPsd/titleOverlaySmall");
        titleOverlay = Resources.Load<Texture>("HudPsd/titleOverlay");
        levelInfoBot = Resources.Load<Texture>("HudPsd/levelInfoBot");
        levelInfoTop = Resources.Load<Texture>("HudPsd/levelInfoTop");
    }

    /// <summary>
    /// Passes the same offset and tint to all 21 controller elements in a fixed order. Because many
    /// of them share rects (PS and Xbox pairs, Restart 1of2 and 1of3, Menu 2of2 and Next 3of3),
    /// calling this draws every prompt variant stacked on the same spots. The later draw ends up on
    /// top: in each pair Xbox is drawn after PS, except Next, where PS comes last. An offset of 0,
    /// -100 lifts the whole row by 100 units.
    /// </summary>
    public static void draw_controller(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        draw_controller_keyPlayPS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyPlayXbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textPlay_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyBackPS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyBackXbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textBack_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyRestart1of2PS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyRestart1of2Xbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textRestart1of2_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyMenu2of2PS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyMenu2of2Xbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textMenu2of2_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyRestart1of3PS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyRestart1of3Xbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textRestart1of3_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyMenu2of3PS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyMenu2of3Xbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textMenu2of3_area(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyNext3of3Xbox(offsetX, offsetY, alpha, r, g, b);
        draw_controller_keyNext3of3PS(offsetX, offsetY, alpha, r, g, b);
        draw_controller_textNext3of3_area(offsetX, offsetY, alpha, r, g, b);
    }

    /// <summary>
    /// The draw_ pattern: x and y get the offsets added, while width and height stay fixed. With
    /// offsets 10 and -20 the icon lands at 1806, 946, 66 by 66. r, g, b and alpha form the tint;
    /// the defaults of 1 leave the texture unchanged, and alpha 0.5 draws it half transparent.
    /// </summary>
    public static void draw_controller_keyPlayPS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // GUI.color is global state that every later GUI call in the pass uses. Saving it here and
        // restoring it after the draw keeps this element's tint from spreading to whatever the
        // caller draws next.
        Color temp = GUI.color;
        // GUI multiplies texture colours by this value, so the tint can only darken or recolour
        // the image, never brighten it beyond the source.
        GUI.color = new Color(r, g, b, alpha);
        // Reads the loose float fields, not controller_keyPlayPS_rect, so it follows runtime edits
        // to the floats.
        GUI.DrawTexture(new Rect(controller_keyPlayPS_x + offsetX, controller_keyPlayPS_y + offsetY, controller_keyPlayPS_width, controller_keyPlayPS_height), controller_keyPlayPS);
        GUI.color = temp;
    }

    public static void draw_controller_keyPlayXbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyPlayXbox_x + offsetX, controller_keyPlayXbox_y + offsetY, controller_keyPlayXbox_width, controller_keyPlayXbox_height), controller_keyPlayXbox);
        GUI.color = temp;
    }

    /// <summary>
    /// GUI.Box with an empty string paints only the active skin's box background, tinted by
    /// GUI.color, with no label. The _area elements therefore show as plain frames.
    /// </summary>
    public static void draw_controller_textPlay_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textPlay_area_x + offsetX, controller_textPlay_area_y + offsetY, controller_textPlay_area_width, controller_textPlay_area_height), "");
        GUI.color = temp;
    }

    /// <summary>
    /// The same pattern as the other key draws; with no offset the PS Back icon lands at 67, 965, 3
    /// units right of and 1 unit above the Xbox Back icon.
    /// </summary>
    public static void draw_controller_keyBackPS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height), controller_keyBackPS);
        GUI.color = temp;
    }

    public static void draw_controller_keyBackXbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height), controller_keyBackXbox);
        GUI.color = temp;
    }

    public static void draw_controller_textBack_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height), "");
        GUI.color = temp;
    }

    public static void draw_controller_keyRestart1of2PS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyRestart1of2PS_x + offsetX, controller_keyRestart1of2PS_y + offsetY, controller_keyRestart1of2PS_width, controller_keyRestart1of2PS_height), controller_keyRestart1of2PS);
        GUI.color = temp;
    }

    public static void draw_controller_keyRestart1of2Xbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyRestart1of2Xbox_x + offsetX, controller_keyRestart1of2Xbox_y + offsetY, controller_keyRestart1of2Xbox_width, controller_keyRestart1of2Xbox_height), controller_keyRestart1of2Xbox);
        GUI.color = temp;
    }

    /// <summary>
    /// Text frames in the controller row are all 291 by 58. Only their x and y change between
    /// prompts.
    /// </summary>
    public static void draw_controller_textRestart1of2_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textRestart1of2_area_x + offsetX, controller_textRestart1of2_area_y + offsetY, controller_textRestart1of2_area_width, controller_textRestart1of2_area_height), "");
        GUI.color = temp;
    }

    public static void draw_controller_keyMenu2of2PS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyMenu2of2PS_x + offsetX, controller_keyMenu2of2PS_y + offsetY, controller_keyMenu2of2PS_width, controller_keyMenu2of2PS_height), controller_keyMenu2of2PS);
        GUI.color = temp;
    }

    public static void draw_controller_keyMenu2of2Xbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyMenu2of2Xbox_x + offsetX, controller_keyMenu2of2Xbox_y + offsetY, controller_keyMenu2of2Xbox_width, controller_keyMenu2of2Xbox_height), controller_keyMenu2of2Xbox);
        GUI.color = temp;
    }

    public static void draw_controller_textMenu2of2_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textMenu2of2_area_x + offsetX, controller_textMenu2of2_area_y + offsetY, controller_textMenu2of2_area_width, controller_textMenu2of2_area_height), "");
        GUI.color = temp;
    }

    public static void draw_controller_keyRestart1of3PS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyRestart1of3PS_x + offsetX, controller_keyRestart1of3PS_y + offsetY, controller_keyRestart1of3PS_width, controller_keyRestart1of3PS_height), controller_keyRestart1of3PS);
        GUI.color = temp;
    }

    public static void draw_controller_keyRestart1of3Xbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyRestart1of3Xbox_x + offsetX, controller_keyRestart1of3Xbox_y + offsetY, controller_keyRestart1of3Xbox_width, controller_keyRestart1of3Xbox_height), controller_keyRestart1of3Xbox);
        GUI.color = temp;
    }

    public static void draw_controller_textRestart1of3_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textRestart1of3_area_x + offsetX, controller_textRestart1of3_area_y + offsetY, controller_textRestart1of3_area_width, controller_textRestart1of3_area_height), "");
        GUI.color = temp;
    }

    public static void draw_controller_keyMenu2of3PS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyMenu2of3PS_x + offsetX, controller_keyMenu2of3PS_y + offsetY, controller_keyMenu2of3PS_width, controller_keyMenu2of3PS_height), controller_keyMenu2of3PS);
        GUI.color = temp;
    }

    public static void draw_controller_keyMenu2of3Xbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyMenu2of3Xbox_x + offsetX, controller_keyMenu2of3Xbox_y + offsetY, controller_keyMenu2of3Xbox_width, controller_keyMenu2of3Xbox_height), controller_keyMenu2of3Xbox);
        GUI.color = temp;
    }

    public static void draw_controller_textMenu2of3_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textMenu2of3_area_x + offsetX, controller_textMenu2of3_area_y + offsetY, controller_textMenu2of3_area_width, controller_textMenu2of3_area_height), "");
        GUI.color = temp;
    }

    public static void draw_controller_keyNext3of3Xbox(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyNext3of3Xbox_x + offsetX, controller_keyNext3of3Xbox_y + offsetY, controller_keyNext3of3Xbox_width, controller_keyNext3of3Xbox_height), controller_keyNext3of3Xbox);
        GUI.color = temp;
    }

    public static void draw_controller_keyNext3of3PS(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(controller_keyNext3of3PS_x + offsetX, controller_keyNext3of3PS_y + offsetY, controller_keyNext3of3PS_width, controller_keyNext3of3PS_height), controller_keyNext3of3PS);
        GUI.color = temp;
    }

    public static void draw_controller_textNext3of3_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(controller_textNext3of3_area_x + offsetX, controller_textNext3of3_area_y + offsetY, controller_textNext3of3_area_width, controller_textNext3of3_area_height), "");
        GUI.color = temp;
    }

    /// <summary>
    /// Draws the timer panel at 0, 914. With offsetY -9 its bottom edge would land exactly at 1080.
    /// </summary>
    public static void draw_timerBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(timerBackground_x + offsetX, timerBackground_y + offsetY, timerBackground_width, timerBackground_height), timerBackground);
        GUI.color = temp;
    }

    public static void draw_watchReplay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(watchReplay_x + offsetX, watchReplay_y + offsetY, watchReplay_width, watchReplay_height), watchReplay);
        GUI.color = temp;
    }

    /// <summary>
    /// IMGUI runs GUI code once per event, several times a frame. This method paints on Repaint and
    /// tests a left press on MouseDown. It returns true only for the MouseDown event that lands
    /// inside the offset rect, so the click fires on press, not release, and the caller acts within
    /// that same event.
    /// </summary>
    public static bool button_watchReplay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // The control ID is requested on every call, whatever the event, so this control gets the
        // same place in the ID sequence in every pass. Requesting it only on some events would
        // shift the IDs of all controls after it.
        int id = GUIUtility.GetControlID(FocusType.Passive);
        // GetTypeForControl filters the current event for this ID. For example, mouse events
        // captured by another hot control can appear here as something other than MouseDown.
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        // Drawing only on Repaint leaves Layout and other events free of draw calls. The texture
        // draw uses the loose floats, while the hit test below uses the _rect copy.
        if (type == EventType.Repaint)
            draw_watchReplay(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            // Rect is a struct, so this copies the stored field and the additions below leave
            // watchReplay_rect untouched. With offsetX 100 the hit area becomes x 123 to 407.
            Rect rect = watchReplay_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            // Only mouse button 0 counts. The point tested comes from GameCursor.position rather
            // than Event.current.mousePosition, so it must be in the same coordinate space as
            // these layout rects.
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                // Raises the standard IMGUI changed flag, so code wrapped in GUI.BeginChangeCheck
                // and EndChangeCheck around this call sees the click.
                GUI.changed = true;
                // Using the event turns it into EventType.Used for every control processed after
                // this one in the same pass. Of two overlapping buttons, only the first one called
                // can return true for a click.
                Event.current.Use();
            }
        }

        // False on Repaint, Layout, other events and presses outside the rect or with another
        // button.
        return result;
    }

    public static void draw_button1of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(button1of3_x + offsetX, button1of3_y + offsetY, button1of3_width, button1of3_height), button1of3);
        GUI.color = temp;
    }

    /// <summary>
    /// Same click logic as button_watchReplay, over 491 to 775 by 915 to 1056 with no offset.
    /// </summary>
    public static bool button_button1of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_button1of3(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = button1of3_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_button2of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(button2of3_x + offsetX, button2of3_y + offsetY, button2of3_width, button2of3_height), button2of3);
        GUI.color = temp;
    }

    /// <summary>
    /// The middle button of three, hit-tested over x 817 to 1101 at zero offset.
    /// </summary>
    public static bool button_button2of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_button2of3(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = button2of3_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_button3of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(button3of3_x + offsetX, button3of3_y + offsetY, button3of3_width, button3of3_height), button3of3);
        GUI.color = temp;
    }

    /// <summary>
    /// The right button of three, hit-tested over x 1143 to 1427 at zero offset.
    /// </summary>
    public static bool button_button3of3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_button3of3(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = button3of3_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_button1of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(button1of2_x + offsetX, button1of2_y + offsetY, button1of2_width, button1of2_height), button1of2);
        GUI.color = temp;
    }

    /// <summary>
    /// The left button of two, hit-tested over x 641 to 925 at zero offset.
    /// </summary>
    public static bool button_button1of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_button1of2(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = button1of2_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_button2of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(button2of2_x + offsetX, button2of2_y + offsetY, button2of2_width, button2of2_height), button2of2);
        GUI.color = temp;
    }

    /// <summary>
    /// The right button of two, hit-tested over x 993 to 1277 at zero offset.
    /// </summary>
    public static bool button_button2of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_button2of2(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = button2of2_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// infoUber and infoNormal are drawn independently; the caller decides which one, or both, to
    /// paint.
    /// </summary>
    public static void draw_infoUber(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(infoUber_x + offsetX, infoUber_y + offsetY, infoUber_width, infoUber_height), infoUber);
        GUI.color = temp;
    }

    public static void draw_infoNormal(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(infoNormal_x + offsetX, infoNormal_y + offsetY, infoNormal_width, infoNormal_height), infoNormal);
        GUI.color = temp;
    }

    /// <summary>
    /// Paints the clittyOrigin rect as an empty skin box. The button method below does not call it.
    /// </summary>
    public static void draw_clittyOrigin_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(clittyOrigin_area_x + offsetX, clittyOrigin_area_y + offsetY, clittyOrigin_area_width, clittyOrigin_area_height), "");
        GUI.color = temp;
    }

    /// <summary>
    /// Unlike the other button_ methods, this one has no Repaint branch, so the hit area is
    /// invisible. To show a frame, draw_clittyOrigin_area must be called separately.
    /// </summary>
    public static bool button_clittyOrigin_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        // Only MouseDown is handled; every other event type returns false without drawing
        // anything.
        if (type == EventType.MouseDown)
        {
            Rect rect = clittyOrigin_area_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_clitty(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(clitty_x + offsetX, clitty_y + offsetY, clitty_width, clitty_height), clitty);
        GUI.color = temp;
    }

    /// <summary>
    /// Hit-tests over x 1394 to 1578. If button_clittyOrigin_area runs first in the same pass, a
    /// click in the shared strip from 1394 to 1406 is already used and this method returns false.
    /// </summary>
    public static bool button_clitty(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_clitty(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = clitty_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_messageBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(messageBackground_x + offsetX, messageBackground_y + offsetY, messageBackground_width, messageBackground_height), messageBackground);
        GUI.color = temp;
    }

    /// <summary>
    /// Meant to be drawn over draw_messageBackground: with alpha below 1 the base strip shows
    /// through, and at alpha 0 only the base is visible.
    /// </summary>
    public static void draw_messageBackgroundHighlight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(messageBackgroundHighlight_x + offsetX, messageBackgroundHighlight_y + offsetY, messageBackgroundHighlight_width, messageBackgroundHighlight_height), messageBackgroundHighlight);
        GUI.color = temp;
    }

    public static void draw_run(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(run_x + offsetX, run_y + offsetY, run_width, run_height), run);
        GUI.color = temp;
    }

    /// <summary>
    /// A click anywhere in the large 1853 by 461 run rect counts. Any button_ method called after
    /// this one in the same pass cannot fire for a click that lands in this area.
    /// </summary>
    public static bool button_run(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_run(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = run_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    /// <summary>
    /// The left marker's width of 8 is not scaled, so offsets move the marker without resizing it.
    /// </summary>
    public static void draw_proximityLeft(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(proximityLeft_x + offsetX, proximityLeft_y + offsetY, proximityLeft_width, proximityLeft_height), proximityLeft);
        GUI.color = temp;
    }

    public static void draw_proximityRight(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(proximityRight_x + offsetX, proximityRight_y + offsetY, proximityRight_width, proximityRight_height), proximityRight);
        GUI.color = temp;
    }

    /// <summary>
    /// Full-screen draws ignore nothing in the layout: with alpha 1 and an opaque texture, every
    /// element drawn earlier in the pass is hidden under it.
    /// </summary>
    public static void draw_tooSlowOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tooSlowOverlay_x + offsetX, tooSlowOverlay_y + offsetY, tooSlowOverlay_width, tooSlowOverlay_height), tooSlowOverlay);
        GUI.color = temp;
    }

    public static void draw_portalOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(portalOverlay_x + offsetX, portalOverlay_y + offsetY, portalOverlay_width, portalOverlay_height), portalOverlay);
        GUI.color = temp;
    }

    public static void draw_tooSlowLayer(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tooSlowLayer_x + offsetX, tooSlowLayer_y + offsetY, tooSlowLayer_width, tooSlowLayer_height), tooSlowLayer);
        GUI.color = temp;
    }

    public static void draw_winLayer(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(winLayer_x + offsetX, winLayer_y + offsetY, winLayer_width, winLayer_height), winLayer);
        GUI.color = temp;
    }

    public static void draw_deathSplatter(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(deathSplatter_x + offsetX, deathSplatter_y + offsetY, deathSplatter_width, deathSplatter_height), deathSplatter);
        GUI.color = temp;
    }

    public static void draw_coopArrow(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(coopArrow_x + offsetX, coopArrow_y + offsetY, coopArrow_width, coopArrow_height), coopArrow);
        GUI.color = temp;
    }

    /// <summary>
    /// Hit-tests over x 1748 to 1907 and y 344 to 529 at zero offset; the arrow's texture is drawn
    /// on Repaint with the given tint.
    /// </summary>
    public static bool button_coopArrow(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int id = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(id);
        bool result = false;

        if (type == EventType.Repaint)
            draw_coopArrow(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = coopArrow_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            if(Event.current.button == 0 && (rect.Contains(GameCursor.position)))
            {
                result = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return result;
    }

    public static void draw_deathOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(deathOverlay_x + offsetX, deathOverlay_y + offsetY, deathOverlay_width, deathOverlay_height), deathOverlay);
        GUI.color = temp;
    }

    public static void draw_DEBUGLevelName(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(DEBUGLevelName_x + offsetX, DEBUGLevelName_y + offsetY, DEBUGLevelName_width, DEBUGLevelName_height), DEBUGLevelName);
        GUI.color = temp;
    }

    public static void draw_restartLevel(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(restartLevel_x + offsetX, restartLevel_y + offsetY, restartLevel_width, restartLevel_height), restartLevel);
        GUI.color = temp;
    }

    /// <summary>
    /// Draws the scores frame out to the right edge, x 1920; painting scoreBackground after it
    /// places the texture 22 units inside the frame's left edge.
    /// </summary>
    public static void draw_scores_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(scores_area_x + offsetX, scores_area_y + offsetY, scores_area_width, scores_area_height), "");
        GUI.color = temp;
    }

    public static void draw_scoreBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreBackground_x + offsetX, scoreBackground_y + offsetY, scoreBackground_width, scoreBackground_height), scoreBackground);
        GUI.color = temp;
    }

    /// <summary>
    /// An empty box over the timer text region; draw it after draw_timerBackground, or the
    /// background covers it.
    /// </summary>
    public static void draw_timerText_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(timerText_area_x + offsetX, timerText_area_y + offsetY, timerText_area_width, timerText_area_height), "");
        GUI.color = temp;
    }

    /// <summary>
    /// The aim text slot is drawn on its own; draw_aimOverlay paints a larger rect that fully
    /// encloses it, so whichever of the two is drawn later covers the other.
    /// </summary>
    public static void draw_aimTextSlot(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(aimTextSlot_x + offsetX, aimTextSlot_y + offsetY, aimTextSlot_width, aimTextSlot_height), aimTextSlot);
        GUI.color = temp;
    }

    public static void draw_aimOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(aimOverlay_x + offsetX, aimOverlay_y + offsetY, aimOverlay_width, aimOverlay_height), aimOverlay);
        GUI.color = temp;
    }

    public static void draw_titleOverlaySmall(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(titleOverlaySmall_x + offsetX, titleOverlaySmall_y + offsetY, titleOverlaySmall_width, titleOverlaySmall_height), titleOverlaySmall);
        GUI.color = temp;
    }

    /// <summary>
    /// The full title starts at y 193 and ends at 323, overlapping the top 5 units of
    /// levelInfoBot's span and 57 units of levelInfoTop's.
    /// </summary>
    public static void draw_titleOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(titleOverlay_x + offsetX, titleOverlay_y + offsetY, titleOverlay_width, titleOverlay_height), titleOverlay);
        GUI.color = temp;
    }

    public static void draw_levelInfoBot(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(levelInfoBot_x + offsetX, levelInfoBot_y + offsetY, levelInfoBot_width, levelInfoBot_height), levelInfoBot);
        GUI.color = temp;
    }

    public static void draw_levelInfoTop(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color temp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(levelInfoTop_x + offsetX, levelInfoTop_y + offsetY, levelInfoTop_width, levelInfoTop_height), levelInfoTop);
        GUI.color = temp;
    }

    /// <summary>
    /// Paints every element's draw_ method once, at zero offset, full opacity and white tint, in
    /// the same order as the fields are declared: 55 calls. It runs no hit tests and does not call
    /// init, so the textures must already be loaded.
    /// </summary>
    public static void draw_document()
    {
        // The explicit arguments equal the defaults, so each element appears exactly at its stored
        // coordinates.
        draw_controller_keyPlayPS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyPlayXbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textPlay_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyBackPS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyBackXbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textBack_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyRestart1of2PS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyRestart1of2Xbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textRestart1of2_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyMenu2of2PS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyMenu2of2Xbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textMenu2of2_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyRestart1of3PS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyRestart1of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textRestart1of3_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyMenu2of3PS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyMenu2of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textMenu2of3_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyNext3of3Xbox(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_keyNext3of3PS(0f, 0f, 1f, 1f, 1f, 1f);
        draw_controller_textNext3of3_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
        draw_watchReplay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button1of3(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button2of3(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button3of3(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button1of2(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button2of2(0f, 0f, 1f, 1f, 1f, 1f);
        draw_infoUber(0f, 0f, 1f, 1f, 1f, 1f);
        draw_infoNormal(0f, 0f, 1f, 1f, 1f, 1f);
        draw_clittyOrigin_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_clitty(0f, 0f, 1f, 1f, 1f, 1f);
        draw_messageBackground(0f, 0f, 1f, 1f, 1f, 1f);
        draw_messageBackgroundHighlight(0f, 0f, 1f, 1f, 1f, 1f);
        draw_run(0f, 0f, 1f, 1f, 1f, 1f);
        draw_proximityLeft(0f, 0f, 1f, 1f, 1f, 1f);
        draw_proximityRight(0f, 0f, 1f, 1f, 1f, 1f);
        // From here on, four full-screen layers at 1920 by 1080 are drawn, followed by
        // deathSplatter and deathOverlay. Where their textures are opaque, they cover everything
        // painted above; coopArrow and the elements after it draw on top of them.
        draw_tooSlowOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_portalOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_tooSlowLayer(0f, 0f, 1f, 1f, 1f, 1f);
        draw_winLayer(0f, 0f, 1f, 1f, 1f, 1f);
        draw_deathSplatter(0f, 0f, 1f, 1f, 1f, 1f);
        draw_coopArrow(0f, 0f, 1f, 1f, 1f, 1f);
        draw_deathOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_DEBUGLevelName(0f, 0f, 1f, 1f, 1f, 1f);
        draw_restartLevel(0f, 0f, 1f, 1f, 1f, 1f);
        // The scores frame and scoreBackground are drawn in that order, so the texture sits on top
        // of the box.
        draw_scores_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_scoreBackground(0f, 0f, 1f, 1f, 1f, 1f);
        draw_timerText_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_aimTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
        draw_aimOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_titleOverlaySmall(0f, 0f, 1f, 1f, 1f, 1f);
        draw_titleOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_levelInfoBot(0f, 0f, 1f, 1f, 1f, 1f);
        // levelInfoTop is drawn last, so it covers the 35-unit overlap with levelInfoBot and the
        // end of the full title.
        draw_levelInfoTop(0f, 0f, 1f, 1f, 1f, 1f);
    }
}
