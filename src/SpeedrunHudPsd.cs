/*
 * Draws a fixed heads-up layout of textured panels, buttons and empty text boxes with Unity's
 * immediate-mode GUI, from hard-coded positions and sizes. All state is static: init loads the
 * textures once, and the draw and button methods then read them together with the coordinate
 * fields on every GUI pass. Each draw method applies an optional offset and tint, paints one
 * element, and puts GUI.color back as it was. The two button methods paint their texture on
 * Repaint events and report a left click on MouseDown, so they must run during the GUI event loop.
 * draw_document paints every element at its default spot in a fixed order.
 */
using UnityEngine;
public class SpeedrunHudPsd {
    /// <summary>
    /// Guard that makes init run its loads only once per process, because the flag is static and
    /// nothing resets it.
    /// </summary>
    private static bool inited = false;
    /// <summary>
    /// Loaded by init and still unset before it runs; the draw methods pass these straight to
    /// GUI.DrawTexture.
    /// </summary>
    public static Texture button2of2;
    public static Texture button1of2;
    public static Texture timerBackground;
    public static Texture levelBackground;
    public static Texture scoreSelection;
    public static Texture collectBeerOverlay;
    public static Texture collectBeerTextSlot;
    public static Texture collectBeerCompleted;
    public static Texture reachPortalOverlay;
    public static Texture reachPortalTextSlot;
    public static Texture reachPortalCompleted;

    /// <summary>
    /// Each element has x, y, width and height fields in layout units. The draw methods add the
    /// caller's offset to x and y and use width and height as they are.
    /// </summary>
    public static float button2of2_x = 993f;
    public static float button2of2_y = 915f;
    public static float button2of2_width = 284f;
    public static float button2of2_height = 141f;
    public static string button2of2_value = "";
    /// <summary>
    /// Static field initializers run in textual order, so this rect reads the four values above
    /// only because it is declared after them. It is built once when the class initializes, so
    /// later changes to the x, y, width or height fields do not reach it. button_button2of2
    /// hit-tests against this rect, while draw_button2of2 reads the separate fields.
    /// </summary>
    public static Rect button2of2_rect = new Rect(button2of2_x, button2of2_y, button2of2_width, button2of2_height);
    /// <summary>
    /// Sits left of button2of2 with the same size and row. 641 + 284 = 925, which leaves a 68-unit
    /// gap before 993.
    /// </summary>
    public static float button1of2_x = 641f;
    public static float button1of2_y = 915f;
    public static float button1of2_width = 284f;
    public static float button1of2_height = 141f;
    public static string button1of2_value = "";
    /// <summary>
    /// Snapshot used only by button_button1of2's hit test. The same ordering rule applies as for
    /// button2of2_rect.
    /// </summary>
    public static Rect button1of2_rect = new Rect(button1of2_x, button1of2_y, button1of2_width, button1of2_height);
    public static float timerBackground_x = 804f;
    public static float timerBackground_y = 2f;
    public static float timerBackground_width = 308f;
    public static float timerBackground_height = 175f;
    public static string timerBackground_value = "";
    public static Rect timerBackground_rect = new Rect(timerBackground_x, timerBackground_y, timerBackground_width, timerBackground_height);
    /// <summary>
    /// The text box lies inside the timer background. It starts 67 units right of it (871 - 804)
    /// and ends at 1020, which is short of the background's right edge at 804 + 308 = 1112.
    /// </summary>
    public static float timerText_area_x = 871f;
    public static float timerText_area_y = 54f;
    public static float timerText_area_width = 149f;
    public static float timerText_area_height = 72f;
    public static string timerText_area_value = "";
    public static Rect timerText_area_rect = new Rect(timerText_area_x, timerText_area_y, timerText_area_width, timerText_area_height);
    public static float levelBackground_x = 1668f;
    public static float levelBackground_y = 0f;
    public static float levelBackground_width = 308f;
    public static float levelBackground_height = 175f;
    public static string levelBackground_value = "";
    public static Rect levelBackground_rect = new Rect(levelBackground_x, levelBackground_y, levelBackground_width, levelBackground_height);
    /// <summary>
    /// The level text box starts 63 units in from the level background (1731 - 1668) and 35 units
    /// down from its top.
    /// </summary>
    public static float levelText_area_x = 1731f;
    public static float levelText_area_y = 35f;
    public static float levelText_area_width = 149f;
    public static float levelText_area_height = 72f;
    public static string levelText_area_value = "";
    public static Rect levelText_area_rect = new Rect(levelText_area_x, levelText_area_y, levelText_area_width, levelText_area_height);
    /// <summary>
    /// Its right edge, 1816 + 98 = 1914, matches the right edge of scoreSelection, 1586 + 328 =
    /// 1914.
    /// </summary>
    public static float scoreTime_area_x = 1816f;
    public static float scoreTime_area_y = 141f;
    public static float scoreTime_area_width = 98f;
    public static float scoreTime_area_height = 38f;
    public static string scoreTime_area_value = "";
    public static Rect scoreTime_area_rect = new Rect(scoreTime_area_x, scoreTime_area_y, scoreTime_area_width, scoreTime_area_height);
    /// <summary>
    /// The score row places name, diff and time boxes left to right at y = 141. The diff box runs
    /// from 1731 to 1812 and the time box starts at 1816.
    /// </summary>
    public static float scoreTimeDiff_area_x = 1731f;
    public static float scoreTimeDiff_area_y = 141f;
    public static float scoreTimeDiff_area_width = 81f;
    public static float scoreTimeDiff_area_height = 38f;
    public static string scoreTimeDiff_area_value = "";
    public static Rect scoreTimeDiff_area_rect = new Rect(scoreTimeDiff_area_x, scoreTimeDiff_area_y, scoreTimeDiff_area_width, scoreTimeDiff_area_height);
    /// <summary>
    /// The name box spans 1560 to 1729, so it begins 26 units left of scoreSelection's left edge at
    /// 1586.
    /// </summary>
    public static float scoreName_area_x = 1560f;
    public static float scoreName_area_y = 141f;
    public static float scoreName_area_width = 169f;
    public static float scoreName_area_height = 38f;
    public static string scoreName_area_value = "";
    public static Rect scoreName_area_rect = new Rect(scoreName_area_x, scoreName_area_y, scoreName_area_width, scoreName_area_height);
    /// <summary>
    /// The highlight strip is 2 units higher and 3 taller than the 38-unit score boxes, so it
    /// covers y 139 to 180 around their row of 141 to 179.
    /// </summary>
    public static float scoreSelection_x = 1586f;
    public static float scoreSelection_y = 139f;
    public static float scoreSelection_width = 328f;
    public static float scoreSelection_height = 41f;
    public static string scoreSelection_value = "";
    public static Rect scoreSelection_rect = new Rect(scoreSelection_x, scoreSelection_y, scoreSelection_width, scoreSelection_height);
    /// <summary>
    /// The collect panel sits 60 units below the reach panel, which starts at y = 0. Its text slot
    /// and completed mark are shifted by the same 60 (102 vs 42, 114 vs 54).
    /// </summary>
    public static float collectBeerOverlay_x = 0f;
    public static float collectBeerOverlay_y = 60f;
    public static float collectBeerOverlay_width = 424f;
    public static float collectBeerOverlay_height = 151f;
    public static string collectBeerOverlay_value = "";
    public static Rect collectBeerOverlay_rect = new Rect(collectBeerOverlay_x, collectBeerOverlay_y, collectBeerOverlay_width, collectBeerOverlay_height);
    /// <summary>
    /// The text slot is 2 units wider than the 424-wide overlay, and it starts 42 units below the
    /// overlay's top.
    /// </summary>
    public static float collectBeerTextSlot_x = 0f;
    public static float collectBeerTextSlot_y = 102f;
    public static float collectBeerTextSlot_width = 426f;
    public static float collectBeerTextSlot_height = 45f;
    public static string collectBeerTextSlot_value = "";
    public static Rect collectBeerTextSlot_rect = new Rect(collectBeerTextSlot_x, collectBeerTextSlot_y, collectBeerTextSlot_width, collectBeerTextSlot_height);
    /// <summary>
    /// The completed mark is inset 63 units from the left. With width 306 it ends at 369, inside
    /// the slot's 426.
    /// </summary>
    public static float collectBeerCompleted_x = 63f;
    public static float collectBeerCompleted_y = 114f;
    public static float collectBeerCompleted_width = 306f;
    public static float collectBeerCompleted_height = 28f;
    public static string collectBeerCompleted_value = "";
    public static Rect collectBeerCompleted_rect = new Rect(collectBeerCompleted_x, collectBeerCompleted_y, collectBeerCompleted_width, collectBeerCompleted_height);
    /// <summary>
    /// Same size as the collect overlay, one row higher. Its child elements are offset from it
    /// exactly as the collect children are offset from theirs.
    /// </summary>
    public static float reachPortalOverlay_x = 0f;
    public static float reachPortalOverlay_y = 0f;
    public static float reachPortalOverlay_width = 424f;
    public static float reachPortalOverlay_height = 151f;
    public static string reachPortalOverlay_value = "";
    public static Rect reachPortalOverlay_rect = new Rect(reachPortalOverlay_x, reachPortalOverlay_y, reachPortalOverlay_width, reachPortalOverlay_height);
    public static float reachPortalTextSlot_x = 0f;
    public static float reachPortalTextSlot_y = 42f;
    public static float reachPortalTextSlot_width = 426f;
    public static float reachPortalTextSlot_height = 45f;
    public static string reachPortalTextSlot_value = "";
    public static Rect reachPortalTextSlot_rect = new Rect(reachPortalTextSlot_x, reachPortalTextSlot_y, reachPortalTextSlot_width, reachPortalTextSlot_height);
    public static float reachPortalCompleted_x = 63f;
    public static float reachPortalCompleted_y = 54f;
    public static float reachPortalCompleted_width = 306f;
    public static float reachPortalCompleted_height = 28f;
    public static string reachPortalCompleted_value = "";
    public static Rect reachPortalCompleted_rect = new Rect(reachPortalCompleted_x, reachPortalCompleted_y, reachPortalCompleted_width, reachPortalCompleted_height);

    /// <summary>
    /// Must run before any draw or button call, or the texture fields are still unset when
    /// GUI.DrawTexture receives them. Repeated calls return at once.
    /// </summary>
    public static void init() {

        if (inited)
            return;

        // The flag is set before the loads, so a second call skips them even if some loads
        // returned nothing.
        inited = true;
        // Resources.Load looks up the path inside the project's Resources folders and returns null
        // when no asset matches, so a missing file shows up as an unset field rather than an
        // exception here.
        button2of2 = Resources.Load<Texture>("SpeedrunHudPsd/button2of2");
        button1of2 = Resources.Load<Texture>("SpeedrunHudPsd/button1of2");
        timerBackground = Resources.Load<Texture>("SpeedrunHudPsd/timerBackground");
        levelBackground = Resources.Load<Texture>("SpeedrunHudPsd/levelBackground");
        scoreSelection = Resources.Load<Texture>("SpeedrunHudPsd/scoreSelection");
        collectBeerOverlay = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerOverlay");
        collectBeerTextSlot = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerTextSlot");
        collectBeerCompleted = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerCompleted");
        reachPortalOverlay = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerOverlay");
        reachPortalTextSlot = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerTextSlot");
        reachPortalCompleted = Resources.Load<Texture>("SpeedrunHudPsd/collectBeerCompleted");
    }

    /// <summary>
    /// The offset moves only the drawn position. With offsetX = 10 the texture is drawn at x =
    /// 1003, and the fields are not changed.
    /// </summary>
    public static void draw_button2of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        // GUI.color tints every later GUI call, so the caller's color is saved here and restored
        // after drawing. Without the restore, this tint and alpha would carry over to whatever the
        // caller draws next.
        Color color0 = GUI.color;
        // The r, g and b values multiply the texture's colors and alpha sets its opacity. The
        // defaults of 1 draw the texture unchanged.
        GUI.color = new Color(r, g, b, alpha);
        float x0 = button2of2_x + offsetX;
        float y0 = button2of2_y + offsetY;
        GUI.DrawTexture(new Rect(x0, y0, button2of2_width, button2of2_height), button2of2);
        GUI.color = color0;
    }

    /// <summary>
    /// Returns true only on the MouseDown event in which a left click lands inside the offset rect.
    /// On Repaint and every other event it returns false, so callers must act on the return value
    /// in the same OnGUI pass.
    /// </summary>
    public static bool button_button2of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        // A control ID is requested on every event so that IMGUI hands out IDs in the same
        // sequence on each pass. GetTypeForControl then reports the current event as seen by this
        // control.
        int controlId1 = GUIUtility.GetControlID(FocusType.Passive);
        EventType type1 = Event.current.GetTypeForControl(controlId1);
        bool value1 = false;

        // Painting happens only during the Repaint pass. Layout and input passes draw nothing.
        if (type1 == EventType.Repaint) {
            draw_button2of2(offsetX, offsetY, alpha, r, g, b);
        } else if (type1 == EventType.MouseDown) {
            // Rect is a struct, so this is a copy, and adding the offset does not change the
            // stored button2of2_rect.
            Rect rect1 = button2of2_rect;
            rect1.x += offsetX;
            rect1.y += offsetY;
            // Button 0 is the left mouse button. Unity's Rect.Contains includes the left and top
            // edges and excludes the right and bottom. With offset 0 a hit needs x in 993 to below
            // 1277 and y in 915 to below 1056.
            if (Event.current.button == 0 && rect1.Contains((Vector2)GameCursor.position)) {
                value1 = true;
                // Setting GUI.changed lets a caller that wraps this in BeginChangeCheck and
                // EndChangeCheck see the click.
                GUI.changed = true;
                // Use marks the event as consumed, so later GUI code in this pass sees it as Used
                // and does not react to the same click.
                Event.current.Use();
            }
        }

        return value1;
    }

    /// <summary>
    /// Same as draw_button2of2 but with button1of2's texture and position. With no offset it covers
    /// x 641 to 925.
    /// </summary>
    public static void draw_button1of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color1 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x1 = button1of2_x + offsetX;
        float y1 = button1of2_y + offsetY;
        GUI.DrawTexture(new Rect(x1, y1, button1of2_width, button1of2_height), button1of2);
        GUI.color = color1;
    }

    /// <summary>
    /// Same flow as button_button2of2, using the button1of2_rect snapshot. Each call takes its own
    /// control ID, so call the two buttons in the same order on every pass to keep the ID sequence
    /// stable.
    /// </summary>
    public static bool button_button1of2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        int controlId2 = GUIUtility.GetControlID(FocusType.Passive);
        EventType type2 = Event.current.GetTypeForControl(controlId2);
        bool value2 = false;

        if (type2 == EventType.Repaint) {
            draw_button1of2(offsetX, offsetY, alpha, r, g, b);
        } else if (type2 == EventType.MouseDown) {
            Rect rect2 = button1of2_rect;
            rect2.x += offsetX;
            rect2.y += offsetY;
            // With no offset, a left click counts when x is in 641 to below 925 and y is in 915 to
            // below 1056.
            if (Event.current.button == 0 && rect2.Contains((Vector2)GameCursor.position)) {
                value2 = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return value2;
    }

    /// <summary>
    /// The timer background is centered on x = 958 (804 + 154).
    /// </summary>
    public static void draw_timerBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color2 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x2 = timerBackground_x + offsetX;
        float y2 = timerBackground_y + offsetY;
        GUI.DrawTexture(new Rect(x2, y2, timerBackground_width, timerBackground_height), timerBackground);
        GUI.color = color2;
    }

    /// <summary>
    /// The text areas draw no texture. An empty GUI.Box paints the current skin's box background at
    /// the area's rect, tinted by the color set above.
    /// </summary>
    public static void draw_timerText_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color3 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x3 = timerText_area_x + offsetX;
        float y3 = timerText_area_y + offsetY;
        GUI.Box(new Rect(x3, y3, timerText_area_width, timerText_area_height), string.Empty);
        GUI.color = color3;
    }

    /// <summary>
    /// Drawn at the top-right region. Its right edge is 1668 + 308 = 1976.
    /// </summary>
    public static void draw_levelBackground(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color4 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x4 = levelBackground_x + offsetX;
        float y4 = levelBackground_y + offsetY;
        GUI.DrawTexture(new Rect(x4, y4, levelBackground_width, levelBackground_height), levelBackground);
        GUI.color = color4;
    }

    /// <summary>
    /// Paints the skin's box at the level text position, plus any offset. It shows no text, since
    /// the label is empty.
    /// </summary>
    public static void draw_levelText_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color5 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x5 = levelText_area_x + offsetX;
        float y5 = levelText_area_y + offsetY;
        GUI.Box(new Rect(x5, y5, levelText_area_width, levelText_area_height), string.Empty);
        GUI.color = color5;
    }

    /// <summary>
    /// Paints an empty box at the score time position, plus any offset.
    /// </summary>
    public static void draw_scoreTime_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color6 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x6 = scoreTime_area_x + offsetX;
        float y6 = scoreTime_area_y + offsetY;
        GUI.Box(new Rect(x6, y6, scoreTime_area_width, scoreTime_area_height), string.Empty);
        GUI.color = color6;
    }

    /// <summary>
    /// Paints an empty box at the score difference position, plus any offset.
    /// </summary>
    public static void draw_scoreTimeDiff_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color7 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x7 = scoreTimeDiff_area_x + offsetX;
        float y7 = scoreTimeDiff_area_y + offsetY;
        GUI.Box(new Rect(x7, y7, scoreTimeDiff_area_width, scoreTimeDiff_area_height), string.Empty);
        GUI.color = color7;
    }

    /// <summary>
    /// Paints an empty box at the score name position, plus any offset.
    /// </summary>
    public static void draw_scoreName_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color8 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x8 = scoreName_area_x + offsetX;
        float y8 = scoreName_area_y + offsetY;
        GUI.Box(new Rect(x8, y8, scoreName_area_width, scoreName_area_height), string.Empty);
        GUI.color = color8;
    }

    /// <summary>
    /// Draws the selection texture across the score row. Passing an offsetY of n * 41 would step it
    /// n row-heights down.
    /// </summary>
    public static void draw_scoreSelection(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color9 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x9 = scoreSelection_x + offsetX;
        float y9 = scoreSelection_y + offsetY;
        GUI.DrawTexture(new Rect(x9, y9, scoreSelection_width, scoreSelection_height), scoreSelection);
        GUI.color = color9;
    }

    /// <summary>
    /// Draws the collect panel background. Its slot and completed mark are drawn by separate calls,
    /// so each needs the same offset to stay aligned with it.
    /// </summary>
    public static void draw_collectBeerOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color10 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x10 = collectBeerOverlay_x + offsetX;
        float y10 = collectBeerOverlay_y + offsetY;
        GUI.DrawTexture(new Rect(x10, y10, collectBeerOverlay_width, collectBeerOverlay_height), collectBeerOverlay);
        GUI.color = color10;
    }

    /// <summary>
    /// Draws the text slot 42 units below the collect overlay's top.
    /// </summary>
    public static void draw_collectBeerTextSlot(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color11 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x11 = collectBeerTextSlot_x + offsetX;
        float y11 = collectBeerTextSlot_y + offsetY;
        GUI.DrawTexture(new Rect(x11, y11, collectBeerTextSlot_width, collectBeerTextSlot_height), collectBeerTextSlot);
        GUI.color = color11;
    }

    /// <summary>
    /// Draws the completed mark inside the collect text slot, with no offset at 63, 114.
    /// </summary>
    public static void draw_collectBeerCompleted(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color12 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x12 = collectBeerCompleted_x + offsetX;
        float y12 = collectBeerCompleted_y + offsetY;
        GUI.DrawTexture(new Rect(x12, y12, collectBeerCompleted_width, collectBeerCompleted_height), collectBeerCompleted);
        GUI.color = color12;
    }

    /// <summary>
    /// Draws the reach panel background at the screen origin, plus any offset.
    /// </summary>
    public static void draw_reachPortalOverlay(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color13 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x13 = reachPortalOverlay_x + offsetX;
        float y13 = reachPortalOverlay_y + offsetY;
        GUI.DrawTexture(new Rect(x13, y13, reachPortalOverlay_width, reachPortalOverlay_height), reachPortalOverlay);
        GUI.color = color13;
    }

    /// <summary>
    /// Draws the reach text slot 42 units below its overlay's top.
    /// </summary>
    public static void draw_reachPortalTextSlot(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color14 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x14 = reachPortalTextSlot_x + offsetX;
        float y14 = reachPortalTextSlot_y + offsetY;
        GUI.DrawTexture(new Rect(x14, y14, reachPortalTextSlot_width, reachPortalTextSlot_height), reachPortalTextSlot);
        GUI.color = color14;
    }

    /// <summary>
    /// Draws the reach completed mark, which with no offset sits at 63, 54.
    /// </summary>
    public static void draw_reachPortalCompleted(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f) {
        Color color15 = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        float x15 = reachPortalCompleted_x + offsetX;
        float y15 = reachPortalCompleted_y + offsetY;
        GUI.DrawTexture(new Rect(x15, y15, reachPortalCompleted_width, reachPortalCompleted_height), reachPortalCompleted);
        GUI.color = color15;
    }

    /// <summary>
    /// Paints every element untinted at its stored position and does no input handling. IMGUI
    /// paints in call order, so each later call draws on top of earlier ones. It reads the texture
    /// fields, so init must already have run, and like all GUI calls it belongs inside OnGUI.
    /// </summary>
    public static void draw_document() {
        // The two buttons are drawn first, so any element painted later that overlaps them covers
        // them.
        draw_button2of2(0f, 0f, 1f, 1f, 1f, 1f);
        draw_button1of2(0f, 0f, 1f, 1f, 1f, 1f);
        draw_timerBackground(0f, 0f, 1f, 1f, 1f, 1f);
        draw_timerText_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_levelBackground(0f, 0f, 1f, 1f, 1f, 1f);
        draw_levelText_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_scoreTime_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_scoreTimeDiff_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_scoreName_area(0f, 0f, 1f, 1f, 1f, 1f);
        draw_scoreSelection(0f, 0f, 1f, 1f, 1f, 1f);
        // The reach panel is drawn after the collect panel, and where the two overlap, the reach
        // graphics appear on top.
        draw_collectBeerOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_collectBeerTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
        draw_collectBeerCompleted(0f, 0f, 1f, 1f, 1f, 1f);
        draw_reachPortalOverlay(0f, 0f, 1f, 1f, 1f, 1f);
        draw_reachPortalTextSlot(0f, 0f, 1f, 1f, 1f, 1f);
        draw_reachPortalCompleted(0f, 0f, 1f, 1f, 1f, 1f);
    }
}
