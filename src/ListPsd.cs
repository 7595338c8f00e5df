/*
 * Draws a fixed horizontal list widget with Unity's immediate-mode GUI: a frame and background,
 * "prev" and "next" arrow buttons in several visual states, and two plain box areas. The geometry
 * is held in public static fields, and the textures are loaded once by init() from the Resources
 * folder "ListPsd". Call init() before drawing, because until then every Texture field is null.
 * Each draw_* method tints GUI.color, draws its element at its stored position plus an optional
 * offset, and restores the colour. The button_* methods draw on Repaint and report a left click on
 * MouseDown, so they must be called on every OnGUI event pass.
 */
using UnityEngine;

public class ListPsd

{
    /// <summary>
    /// Set by the first init() call so that later calls return at once and the textures are loaded
    /// only once for the whole process.
    /// </summary>
    static bool inited = false;
    /// <summary>
    /// Each element has a group of x, y, width and height fields, which its draw method reads, and
    /// a separate _rect holding the same numbers, which only its button method reads for
    /// hit-testing. The two are independent, so moving an element means editing both or the click
    /// area drifts away from the drawn image.
    /// </summary>
    public static float description_area_x = 0.0f;
    public static float description_area_y = 19.0f;
    public static float description_area_width = 187.0f;
    public static float description_area_height = 70.0f;
    public static string description_area_value = "";
    public static Rect description_area_rect = new Rect(0.0f, 19.0f, 187.0f, 70.0f);
    /// <summary>
    /// The focused frame is the largest element, spanning x 272 to 691 and y 0 to 106. The
    /// background, both arrows and the display area all fit inside it.
    /// </summary>
    public static float focused_x = 272.0f;
    public static float focused_y = 0.0f;
    public static float focused_width = 419.0f;
    public static float focused_height = 106.0f;
    public static string focused_value = "";
    public static Rect focused_rect = new Rect(272.0f, 0.0f, 419.0f, 106.0f);
    /// <summary>
    /// Spans x 311 to 653 and y 8 to 98, inset within the focused frame.
    /// </summary>
    public static float background_x = 311.0f;
    public static float background_y = 8.0f;
    public static float background_width = 342.0f;
    public static float background_height = 90.0f;
    public static string background_value = "";
    public static Rect background_rect = new Rect(311.0f, 8.0f, 342.0f, 90.0f);
    /// <summary>
    /// All six "next" states share one rect, x 637 to 683 and y 18 to 92. Switching between state
    /// textures therefore keeps the arrow in the same place.
    /// </summary>
    public static float nextNormal_x = 637.0f;
    public static float nextNormal_y = 18.0f;
    public static float nextNormal_width = 46.0f;
    public static float nextNormal_height = 74.0f;
    public static string nextNormal_value = "";
    public static Rect nextNormal_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    public static float nextHover_x = 637.0f;
    public static float nextHover_y = 18.0f;
    public static float nextHover_width = 46.0f;
    public static float nextHover_height = 74.0f;
    public static string nextHover_value = "";
    public static Rect nextHover_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    public static float nextDown_x = 637.0f;
    public static float nextDown_y = 18.0f;
    public static float nextDown_width = 46.0f;
    public static float nextDown_height = 74.0f;
    public static string nextDown_value = "";
    public static Rect nextDown_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    public static float nextNormalDisabled_x = 637.0f;
    public static float nextNormalDisabled_y = 18.0f;
    public static float nextNormalDisabled_width = 46.0f;
    public static float nextNormalDisabled_height = 74.0f;
    public static string nextNormalDisabled_value = "";
    public static Rect nextNormalDisabled_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    public static float nextHoverDisabled_x = 637.0f;
    public static float nextHoverDisabled_y = 18.0f;
    public static float nextHoverDisabled_width = 46.0f;
    public static float nextHoverDisabled_height = 74.0f;
    public static string nextHoverDisabled_value = "";
    public static Rect nextHoverDisabled_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    public static float nextDownDisabled_x = 637.0f;
    public static float nextDownDisabled_y = 18.0f;
    public static float nextDownDisabled_width = 46.0f;
    public static float nextDownDisabled_height = 74.0f;
    public static string nextDownDisabled_value = "";
    public static Rect nextDownDisabled_rect = new Rect(637.0f, 18.0f, 46.0f, 74.0f);
    /// <summary>
    /// All six "prev" states share x 280 to 326 at the same y and size as "next", mirroring it at
    /// the left end.
    /// </summary>
    public static float prevNormal_x = 280.0f;
    public static float prevNormal_y = 18.0f;
    public static float prevNormal_width = 46.0f;
    public static float prevNormal_height = 74.0f;
    public static string prevNormal_value = "";
    public static Rect prevNormal_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    public static float prevHover_x = 280.0f;
    public static float prevHover_y = 18.0f;
    public static float prevHover_width = 46.0f;
    public static float prevHover_height = 74.0f;
    public static string prevHover_value = "";
    public static Rect prevHover_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    public static float prevDown_x = 280.0f;
    public static float prevDown_y = 18.0f;
    public static float prevDown_width = 46.0f;
    public static float prevDown_height = 74.0f;
    public static string prevDown_value = "";
    public static Rect prevDown_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    public static float prevNormalDisabled_x = 280.0f;
    public static float prevNormalDisabled_y = 18.0f;
    public static float prevNormalDisabled_width = 46.0f;
    public static float prevNormalDisabled_height = 74.0f;
    public static string prevNormalDisabled_value = "";
    public static Rect prevNormalDisabled_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    public static float prevHoverDisabled_x = 280.0f;
    public static float prevHoverDisabled_y = 18.0f;
    public static float prevHoverDisabled_width = 46.0f;
    public static float prevHoverDisabled_height = 74.0f;
    public static string prevHoverDisabled_value = "";
    public static Rect prevHoverDisabled_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    public static float prevDownDisabled_x = 280.0f;
    public static float prevDownDisabled_y = 18.0f;
    public static float prevDownDisabled_width = 46.0f;
    public static float prevDownDisabled_height = 74.0f;
    public static string prevDownDisabled_value = "";
    public static Rect prevDownDisabled_rect = new Rect(280.0f, 18.0f, 46.0f, 74.0f);
    /// <summary>
    /// Sits between the arrows, from x 325 to 638, so it overlaps each arrow by one pixel.
    /// </summary>
    public static float display_area_x = 325.0f;
    public static float display_area_y = 35.0f;
    public static float display_area_width = 313.0f;
    public static float display_area_height = 37.0f;
    public static string display_area_value = "";
    public static Rect display_area_rect = new Rect(325.0f, 35.0f, 313.0f, 37.0f);
    /// <summary>
    /// Null until init() runs, and also null afterwards if the matching asset is absent, since
    /// Resources.Load returns null for a missing path.
    /// </summary>
    public static Texture focused;
    public static Texture background;
    public static Texture nextNormal;
    public static Texture nextHover;
    public static Texture nextDown;
    public static Texture nextNormalDisabled;
    public static Texture nextHoverDisabled;
    public static Texture nextDownDisabled;
    public static Texture prevNormal;
    public static Texture prevHover;
    public static Texture prevDown;
    public static Texture prevNormalDisabled;
    public static Texture prevHoverDisabled;
    public static Texture prevDownDisabled;

    /// <summary>
    /// Loads every texture by name from the "ListPsd" folder under a Resources directory. Only the
    /// first call does any work.
    /// </summary>
    public static void init()

    {
        if (inited) return;
        // The flag is set before loading, so a repeat call does not retry even if some textures
        // came back null.
        inited = true;
        // The path is the folder plus the field's own name, so renaming an asset file breaks only
        // that one texture.
        focused = Resources.Load<Texture>("ListPsd/"+"focused");
        background = Resources.Load<Texture>("ListPsd/"+"background");
        nextNormal = Resources.Load<Texture>("ListPsd/"+"nextNormal");
        nextHover = Resources.Load<Texture>("ListPsd/"+"nextHover");
        nextDown = Resources.Load<Texture>("ListPsd/"+"nextDown");
        nextNormalDisabled = Resources.Load<Texture>("ListPsd/"+"nextNormalDisabled");
        nextHoverDisabled = Resources.Load<Texture>("ListPsd/"+"nextHoverDisabled");
        nextDownDisabled = Resources.Load<Texture>("ListPsd/"+"nextDownDisabled");
        prevNormal = Resources.Load<Texture>("ListPsd/"+"prevNormal");
        prevHover = Resources.Load<Texture>("ListPsd/"+"prevHover");
        prevDown = Resources.Load<Texture>("ListPsd/"+"prevDown");
        prevNormalDisabled = Resources.Load<Texture>("ListPsd/"+"prevNormalDisabled");
        prevHoverDisabled = Resources.Load<Texture>("ListPsd/"+"prevHoverDisabled");
        prevDownDisabled = Resources.Load<Texture>("ListPsd/"+"prevDownDisabled");
    }


    /// <summary>
    /// Unlike the textured elements, this area is an empty GUI.Box drawn with the current skin. The
    /// colour arguments tint it in the same way.
    /// </summary>
    public static void draw_description_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        // GUI.color is global state for later GUI calls, so it is saved here and restored after
        // drawing. Without that step, the tint would leak into every control drawn next.
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(description_area_x + offsetX, description_area_y + offsetY, description_area_width, description_area_height), "");
        GUI.color = prevcolor;
    }

    /// <summary>
    /// The offset moves the element but never resizes it. For example, with offsetX 10 and offsetY
    /// 5, the frame is drawn at (282, 5) with size 419 by 106.
    /// </summary>
    public static void draw_focused(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(focused_x + offsetX, focused_y + offsetY, focused_width, focused_height), focused);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Drawn after the frame in draw_document, so it paints over the frame's centre.
    /// </summary>
    public static void draw_background(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = prevcolor;
    }

    public static void draw_nextNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextNormal_x + offsetX, nextNormal_y + offsetY, nextNormal_width, nextNormal_height), nextNormal);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Acts as a clickable image. It returns true only on the MouseDown pass in which the left
    /// button is pressed inside the offset rect, which means it fires on press, not on release.
    /// </summary>
    public static bool button_nextNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        // The ID is requested on every pass, whatever the event, so that the sequence of control
        // IDs stays the same across Layout, Repaint and input passes.
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(controlID);
        bool clicked = false;
        // Drawing happens only on Repaint. On other passes, such as Layout, nothing is drawn and
        // the method returns false.
        if (type == EventType.Repaint)
            draw_nextNormal(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            // Rect is a struct, so this local copy can be shifted by the offset without changing
            // the stored nextNormal_rect. With offsetX 10, the hit area starts at x 647.
            Rect rect = nextNormal_rect;
            rect.x += offsetX;
            rect.y += offsetY;
            // Only button 0, the left mouse button, counts. The position tested is
            // GameCursor.position, not Event.current.mousePosition.
            if (Event.current.button == 0 && rect.Contains(GameCursor.position))
            {
                clicked = true;
                // Setting GUI.changed lets enclosing code that checks for change see the click.
                // Use() marks the event as consumed, so controls handled later in the same pass
                // see it as used.
                GUI.changed = true;
                Event.current.Use();
            }
        }

        // Returns false on every pass except a left press inside the rect.
        return clicked;
    }

    /// <summary>
    /// The hover and down textures have draw methods only. Choosing which state to show is left to
    /// the caller.
    /// </summary>
    public static void draw_nextHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextHover_x + offsetX, nextHover_y + offsetY, nextHover_width, nextHover_height), nextHover);
        GUI.color = prevcolor;
    }

    public static void draw_nextDown(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextDown_x + offsetX, nextDown_y + offsetY, nextDown_width, nextDown_height), nextDown);
        GUI.color = prevcolor;
    }

    public static void draw_nextNormalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextNormalDisabled_x + offsetX, nextNormalDisabled_y + offsetY, nextNormalDisabled_width, nextNormalDisabled_height), nextNormalDisabled);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Works like button_nextNormal but draws the disabled texture. It still reports clicks, so the
    /// caller must ignore the result if the disabled state should block input.
    /// </summary>
    public static bool button_nextNormalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(controlID);
        bool clicked = false;
        if (type == EventType.Repaint)
            draw_nextNormalDisabled(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = nextNormalDisabled_rect;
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

    public static void draw_nextHoverDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextHoverDisabled_x + offsetX, nextHoverDisabled_y + offsetY, nextHoverDisabled_width, nextHoverDisabled_height), nextHoverDisabled);
        GUI.color = prevcolor;
    }

    public static void draw_nextDownDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextDownDisabled_x + offsetX, nextDownDisabled_y + offsetY, nextDownDisabled_width, nextDownDisabled_height), nextDownDisabled);
        GUI.color = prevcolor;
    }

    public static void draw_prevNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevNormal_x + offsetX, prevNormal_y + offsetY, prevNormal_width, prevNormal_height), prevNormal);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Works like button_nextNormal using the prev rect, where a click counts when x is from 280 to
    /// 326 plus offsetX.
    /// </summary>
    public static bool button_prevNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(controlID);
        bool clicked = false;
        if (type == EventType.Repaint)
            draw_prevNormal(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = prevNormal_rect;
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

    public static void draw_prevHover(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevHover_x + offsetX, prevHover_y + offsetY, prevHover_width, prevHover_height), prevHover);
        GUI.color = prevcolor;
    }

    public static void draw_prevDown(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevDown_x + offsetX, prevDown_y + offsetY, prevDown_width, prevDown_height), prevDown);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Draws the pressed "prev" texture but hit-tests the same rect as the other "prev" states.
    /// </summary>
    public static bool button_prevDown(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(controlID);
        bool clicked = false;
        if (type == EventType.Repaint)
            draw_prevDown(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = prevDown_rect;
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

    public static void draw_prevNormalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevNormalDisabled_x + offsetX, prevNormalDisabled_y + offsetY, prevNormalDisabled_width, prevNormalDisabled_height), prevNormalDisabled);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Like the other disabled button, it reports a left click inside the rect despite its disabled
    /// look.
    /// </summary>
    public static bool button_prevNormalDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType type = Event.current.GetTypeForControl(controlID);
        bool clicked = false;
        if (type == EventType.Repaint)
            draw_prevNormalDisabled(offsetX, offsetY, alpha, r, g, b);
        else if (type == EventType.MouseDown)
        {
            Rect rect = prevNormalDisabled_rect;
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

    /// <summary>
    /// Uses the same position and size as every other "prev" state.
    /// </summary>
    public static void draw_prevHoverDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevHoverDisabled_x + offsetX, prevHoverDisabled_y + offsetY, prevHoverDisabled_width, prevHoverDisabled_height), prevHoverDisabled);
        GUI.color = prevcolor;
    }

    public static void draw_prevDownDisabled(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(prevDownDisabled_x + offsetX, prevDownDisabled_y + offsetY, prevDownDisabled_width, prevDownDisabled_height), prevDownDisabled);
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Another empty GUI.Box, placed between the two arrows. It carries no text and no texture.
    /// </summary>
    public static void draw_display_area(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)

    {
        Color prevcolor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.Box(new Rect(display_area_x + offsetX, display_area_y + offsetY, display_area_width, display_area_height), "");
        GUI.color = prevcolor;
    }

    /// <summary>
    /// Draws every element once at its default position, with no offset and no tint. Later calls
    /// paint over earlier ones.
    /// </summary>
    public static void draw_document()

    {
        // The description area, at x 0 to 187, lies outside the frame, so nothing drawn later
        // covers it.
        draw_description_area();
        draw_focused();
        draw_background();
        // All six "next" textures share one rect, so they stack, and the last one drawn
        // (nextDownDisabled) is the one left visible. The "prev" states stack in the same way.
        draw_nextNormal();
        draw_nextHover();
        draw_nextDown();
        draw_nextNormalDisabled();
        draw_nextHoverDisabled();
        draw_nextDownDisabled();
        draw_prevNormal();
        draw_prevHover();
        draw_prevDown();
        draw_prevNormalDisabled();
        draw_prevHoverDisabled();
        draw_prevDownDisabled();
        // Drawn last, so its box sits on top of the background and overlaps the edges of both
        // arrows.
        draw_display_area();
    }
}
