/*
 * Loads a fixed set of slider textures from Resources and draws each layer at hard-coded pixel
 * positions with Unity's immediate-mode GUI. init must run before any draw call, because the
 * Texture fields stay null until it has loaded them, and it loads them only once. Each draw_
 * method adds the caller's offset to that layer's _x and _y fields, tints through GUI.color,
 * draws, and then restores the colour. draw_document calls every layer in a fixed order with no
 * offset or tint, so later layers paint over earlier ones.
 */
using UnityEngine;
using Rewired;

/// <summary>
/// Slider.psd GUI layout/rendering code.
/// </summary>
public class SliderPsd
{
    /// <summary>
    /// Static state shared by every caller. It is set on the first init call and never cleared, so
    /// textures load at most once per run.
    /// </summary>
    private static bool inited = false;

    #region variables
    // public variables
    public static Texture background;
    public static Texture display;
    public static Texture focused;
    public static Texture markerHover;
    public static Texture markerGrabbed;
    public static Texture marker;
    public static Texture markerHoverDisabled;
    public static Texture markerDisabled;

    // psd metadata
    public static float background_x = 274.0f;
    public static float background_y = 43.0f;
    public static float background_width = 331.0f;
    public static float background_height = 14.0f;
    public static string background_value = "";
    public static Rect background_rect = new Rect(274.0f, 43.0f, 331.0f, 14.0f);

    public static float display_x = 203.0f;
    public static float display_y = 32.0f;
    public static float display_width = 55.0f;
    public static float display_height = 36.0f;
    public static string display_value = "";
    public static Rect display_rect = new Rect(203.0f, 32.0f, 55.0f, 36.0f);

    /// <summary>
    /// The drag area sits one pixel inside the background's left and top edges (275 vs 274, 44 vs
    /// 43). It ends at x 580, which is 25 px short of the background's right edge at 605 (274 +
    /// 331).
    /// </summary>
    public static float drag_area_x = 275.0f;
    public static float drag_area_y = 44.0f;
    public static float drag_area_width = 305.0f;
    public static float drag_area_height = 12.0f;
    public static string drag_area_value = "";
    public static Rect drag_area_rect = new Rect(275.0f, 44.0f, 305.0f, 12.0f);

    /// <summary>
    /// The focused frame surrounds the background rect. It extends 4 px to the left, above and
    /// below (270 to 608, 39 to 61 against 274 to 605, 43 to 57) and 3 px to the right.
    /// </summary>
    public static float focused_x = 270.0f;
    public static float focused_y = 39.0f;
    public static float focused_width = 338.0f;
    public static float focused_height = 22.0f;
    public static string focused_value = "";
    public static Rect focused_rect = new Rect(270.0f, 39.0f, 338.0f, 22.0f);

    /// <summary>
    /// This area has no texture. draw_text_area renders it as an empty GUI.Box, as draw_drag_area
    /// does for the drag area.
    /// </summary>
    public static float text_area_x = 0.0f;
    public static float text_area_y = 15.0f;
    public static float text_area_width = 187.0f;
    public static float text_area_height = 70.0f;
    public static string text_area_value = "";
    public static Rect text_area_rect = new Rect(0.0f, 15.0f, 187.0f, 70.0f);

    /// <summary>
    /// All five marker states share one rect, so they overlap exactly. Its vertical centre, 7 +
    /// 86/2 = 50, matches the background's, 43 + 14/2 = 50. Which state is visible depends on which
    /// draw method the caller invokes, or on draw order when several are drawn.
    /// </summary>
    public static float markerHover_x = 327.0f;
    public static float markerHover_y = 7.0f;
    public static float markerHover_width = 25.0f;
    public static float markerHover_height = 86.0f;
    public static string markerHover_value = "";
    public static Rect markerHover_rect = new Rect(327.0f, 7.0f, 25.0f, 86.0f);

    public static float markerGrabbed_x = 327.0f;
    public static float markerGrabbed_y = 7.0f;
    public static float markerGrabbed_width = 25.0f;
    public static float markerGrabbed_height = 86.0f;
    public static string markerGrabbed_value = "";
    public static Rect markerGrabbed_rect = new Rect(327.0f, 7.0f, 25.0f, 86.0f);

    public static float marker_x = 327.0f;
    public static float marker_y = 7.0f;
    public static float marker_width = 25.0f;
    public static float marker_height = 86.0f;
    public static string marker_value = "";
    public static Rect marker_rect = new Rect(327.0f, 7.0f, 25.0f, 86.0f);

    public static float markerHoverDisabled_x = 327.0f;
    public static float markerHoverDisabled_y = 7.0f;
    public static float markerHoverDisabled_width = 25.0f;
    public static float markerHoverDisabled_height = 86.0f;
    public static string markerHoverDisabled_value = "";
    public static Rect markerHoverDisabled_rect = new Rect(327.0f, 7.0f, 25.0f, 86.0f);

    public static float markerDisabled_x = 327.0f;
    public static float markerDisabled_y = 7.0f;
    public static float markerDisabled_width = 25.0f;
    public static float markerDisabled_height = 86.0f;
    public static string markerDisabled_value = "";
    public static Rect markerDisabled_rect = new Rect(327.0f, 7.0f, 25.0f, 86.0f);
    #endregion

    /// <summary>
    /// Loads every texture under the SliderPsd resources folder. Call it before the first draw;
    /// repeat calls return at once because of the inited guard.
    /// </summary>
    public static void init()
    {
        if (inited == true)
        {
            return;
        }
        // The flag is set before any load, so if a load throws, inited is already true and init
        // will not retry.
        inited = true;

        #region loads
        background = Resources.Load<Texture>("SliderPsd/background");
        display = Resources.Load<Texture>("SliderPsd/display");
        focused = Resources.Load<Texture>("SliderPsd/focused");
        markerHover = Resources.Load<Texture>("SliderPsd/markerHover");
        markerGrabbed = Resources.Load<Texture>("SliderPsd/markerGrabbed");
        marker = Resources.Load<Texture>("SliderPsd/marker");
        markerHoverDisabled = Resources.Load<Texture>("SliderPsd/markerHoverDisabled");
        markerDisabled = Resources.Load<Texture>("SliderPsd/markerDisabled");

        #endregion
    }

    #region draw functions

    /// <summary>
    /// Every draw_ method follows this pattern. r, g, b and alpha build a tint that defaults to
    /// opaque white, which leaves the texture unchanged. The offsets shift the layer without
    /// resizing it: offsetX 10 puts the background at x 284, y 43, still 331 by 14.
    /// </summary>
    public static void draw_background(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        // GUI.color is global IMGUI state multiplied into everything drawn. Saving and restoring
        // it keeps this tint from leaking into controls drawn after the call.
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);

        GUI.color = originalColor;
    }

    public static void draw_display(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(display_x + offsetX, display_y + offsetY, display_width, display_height), display);

        GUI.color = originalColor;
    }

    public static void draw_drag_area(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        // This is drawn as an empty box in the current GUI skin rather than a texture, so its look
        // depends on GUI.skin.
        GUI.Box(new Rect(drag_area_x + offsetX, drag_area_y + offsetY, drag_area_width, drag_area_height), "");

        GUI.color = originalColor;
    }

    public static void draw_focused(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(focused_x + offsetX, focused_y + offsetY, focused_width, focused_height), focused);

        GUI.color = originalColor;
    }

    public static void draw_text_area(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.Box(new Rect(text_area_x + offsetX, text_area_y + offsetY, text_area_width, text_area_height), "");

        GUI.color = originalColor;
    }

    public static void draw_markerHover(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(markerHover_x + offsetX, markerHover_y + offsetY, markerHover_width, markerHover_height), markerHover);

        GUI.color = originalColor;
    }

    public static void draw_markerGrabbed(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(markerGrabbed_x + offsetX, markerGrabbed_y + offsetY, markerGrabbed_width, markerGrabbed_height), markerGrabbed);

        GUI.color = originalColor;
    }

    public static void draw_marker(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(marker_x + offsetX, marker_y + offsetY, marker_width, marker_height), marker);

        GUI.color = originalColor;
    }

    public static void draw_markerHoverDisabled(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(markerHoverDisabled_x + offsetX, markerHoverDisabled_y + offsetY, markerHoverDisabled_width, markerHoverDisabled_height), markerHoverDisabled);

        GUI.color = originalColor;
    }

    public static void draw_markerDisabled(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(markerDisabled_x + offsetX, markerDisabled_y + offsetY, markerDisabled_width, markerDisabled_height), markerDisabled);

        GUI.color = originalColor;
    }
    #endregion

    #region static slider_group function
    /// <summary>
    /// Draws all ten layers in declaration order with no offset or tint. Later calls paint over
    /// earlier ones, so the two boxes cover the background, and of the five overlapping marker
    /// states markerDisabled ends up on top. GUI drawing calls only work from OnGUI, after init has
    /// loaded the textures.
    /// </summary>
    public static void draw_document()
    {
        draw_background(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_display(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_drag_area(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_focused(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_text_area(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_markerHover(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_markerGrabbed(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_marker(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_markerHoverDisabled(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_markerDisabled(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
    }
    #endregion
}
