/*
 * Loads the end-screen textures once and draws them at fixed pixel positions on a 1920 by 1080
 * canvas using Unity's immediate-mode GUI. The draw_ methods tint through GUI.color, draw one
 * layer with the caller's offset and restore the colour. The two button_ methods add click
 * handling on top of the matching draw call. init must run before drawing, and the GUI calls run
 * inside OnGUI, where every event passes through the same sequence of calls.
 */
using System;
using UnityEngine;
using Rewired;

/// <summary>
/// speedrunEnd.psd GUI layout/rendering code.
/// </summary>
public class SpeedrunEndPsd
{
    /// <summary>
    /// One-shot guard shared by all callers; once it is true, init returns immediately.
    /// </summary>
    private static bool inited = false;

    #region variables
    // public variables
    public static Texture portalBackground;
    public static Texture titleOverlay;
    public static Texture button2of2;
    public static Texture button1of2;
    public static Texture timerBackground;

    // psd metadata
    public static float portalBackground_x = 0.0f;
    public static float portalBackground_y = 0.0f;
    public static float portalBackground_width = 1920.0f;
    public static float portalBackground_height = 1080.0f;
    public static string portalBackground_value = "";
    public static Rect portalBackground_rect = new Rect(0.0f, 0.0f, 1920.0f, 1080.0f);

    public static float titleOverlay_x = 549.0f;
    public static float titleOverlay_y = 113.0f;
    public static float titleOverlay_width = 818.0f;
    public static float titleOverlay_height = 130.0f;
    public static string titleOverlay_value = "";
    public static Rect titleOverlay_rect = new Rect(549.0f, 113.0f, 818.0f, 130.0f);

    /// <summary>
    /// The two buttons share y 915 and a size of 284 by 141. button1of2 spans x 641 to 925 and
    /// button2of2 spans 993 to 1277, leaving a 68 px gap. The button_ methods hit-test the _rect
    /// fields, while drawing uses the _x and _y fields, so both must change together to keep the
    /// click area under the image.
    /// </summary>
    public static float button2of2_x = 993.0f;
    public static float button2of2_y = 915.0f;
    public static float button2of2_width = 284.0f;
    public static float button2of2_height = 141.0f;
    public static string button2of2_value = "";
    public static Rect button2of2_rect = new Rect(993.0f, 915.0f, 284.0f, 141.0f);

    public static float button1of2_x = 641.0f;
    public static float button1of2_y = 915.0f;
    public static float button1of2_width = 284.0f;
    public static float button1of2_height = 141.0f;
    public static string button1of2_value = "";
    public static Rect button1of2_rect = new Rect(641.0f, 915.0f, 284.0f, 141.0f);

    /// <summary>
    /// timerText_area (871 to 1020, 54 to 126) lies inside timerBackground (804 to 1112, 2 to 177).
    /// </summary>
    public static float timerBackground_x = 804.0f;
    public static float timerBackground_y = 2.0f;
    public static float timerBackground_width = 308.0f;
    public static float timerBackground_height = 175.0f;
    public static string timerBackground_value = "";
    public static Rect timerBackground_rect = new Rect(804.0f, 2.0f, 308.0f, 175.0f);

    public static float timerText_area_x = 871.0f;
    public static float timerText_area_y = 54.0f;
    public static float timerText_area_width = 149.0f;
    public static float timerText_area_height = 72.0f;
    public static string timerText_area_value = "";
    public static Rect timerText_area_rect = new Rect(871.0f, 54.0f, 149.0f, 72.0f);
    #endregion

    /// <summary>
    /// Loads the five textures from the SpeedrunEndPsd resources folder, once per run.
    /// </summary>
    public static void init()
    {
        if (inited == true)
        {
            return;
        }
        inited = true;

        #region loads
        portalBackground = Resources.Load<Texture>("SpeedrunEndPsd/portalBackground");
        titleOverlay = Resources.Load<Texture>("SpeedrunEndPsd/titleOverlay");
        button2of2 = Resources.Load<Texture>("SpeedrunEndPsd/button2of2");
        button1of2 = Resources.Load<Texture>("SpeedrunEndPsd/button1of2");
        timerBackground = Resources.Load<Texture>("SpeedrunEndPsd/timerBackground");
        #endregion
    }

    #region draw functions

    public static void draw_portalBackground(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(portalBackground_x + offsetX, portalBackground_y + offsetY, portalBackground_width, portalBackground_height), portalBackground);

        GUI.color = originalColor;
    }

    public static void draw_titleOverlay(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(titleOverlay_x + offsetX, titleOverlay_y + offsetY, titleOverlay_width, titleOverlay_height), titleOverlay);

        GUI.color = originalColor;
    }

    public static void draw_button2of2(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(button2of2_x + offsetX, button2of2_y + offsetY, button2of2_width, button2of2_height), button2of2);

        GUI.color = originalColor;
    }

    /// <summary>
    /// Call this once per OnGUI pass, in the same order every pass. GetControlID hands out ids by
    /// call order, so a changing order would give this control a different id between events. It
    /// returns true only during the MouseDown event whose left press lands inside the offset rect,
    /// so it fires on press, not on release.
    /// </summary>
    public static bool button_button2of2(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlId = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlId);

        bool clicked = false;

        // Drawing happens only on Repaint; layout and other events fall through and return false.
        if (eventType == EventType.Repaint)
        {
            draw_button2of2(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown)
        {
            // The hit test shifts the stored rect by the same offset as the drawing. For example,
            // offsetX 10 and offsetY -20 give x 1003 to 1287 and y 895 to 1036.
            Rect rect = button2of2_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            // Button 0 is the left mouse button. The point tested comes from GameCursor.position,
            // not from Event.current.mousePosition.
            if (Event.current.button == 0 && rect.Contains(GameCursor.position))
            {
                clicked = true;
                GUI.changed = true;
                // Use marks the event consumed, so GUI code later in the pass sees it as used and
                // a second control under the same point does not also react. GUI.changed lets
                // enclosing code that checks for changes notice the press.
                Event.current.Use();
            }
        }

        return clicked;
    }

    public static void draw_button1of2(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(button1of2_x + offsetX, button1of2_y + offsetY, button1of2_width, button1of2_height), button1of2);

        GUI.color = originalColor;
    }

    /// <summary>
    /// Same logic as button_button2of2, hit-testing button1of2_rect instead.
    /// </summary>
    public static bool button_button1of2(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        int controlId = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlId);

        bool clicked = false;

        if (eventType == EventType.Repaint)
        {
            draw_button1of2(offsetX, offsetY, alpha, r, g, b);
        }
        else if (eventType == EventType.MouseDown)
        {
            Rect rect = button1of2_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            if (Event.current.button == 0 && rect.Contains(GameCursor.position))
            {
                clicked = true;
                GUI.changed = true;
                Event.current.Use();
            }
        }

        return clicked;
    }

    public static void draw_timerBackground(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(timerBackground_x + offsetX, timerBackground_y + offsetY, timerBackground_width, timerBackground_height), timerBackground);

        GUI.color = originalColor;
    }

    public static void draw_timerText_area(float offsetX = 0f, float offsetY = 0f,
        float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        // Draws an empty skin box; no text is passed.
        GUI.Box(new Rect(timerText_area_x + offsetX, timerText_area_y + offsetY, timerText_area_width, timerText_area_height), "");

        GUI.color = originalColor;
    }
    #endregion

    #region static speedrunEnd_group function
    /// <summary>
    /// Draws the six layers in order with no offset or tint. It calls the draw_ methods directly
    /// rather than the button_ methods, so no click is detected or reported through it.
    /// </summary>
    public static void draw_document()
    {
        draw_portalBackground(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_titleOverlay(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_button2of2(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_button1of2(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_timerBackground(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
        draw_timerText_area(offsetX: 0.0f, offsetY: 0.0f,
            alpha: 1.0f, r: 1.0f, g: 1.0f, b: 1.0f);
    }
    #endregion
}
