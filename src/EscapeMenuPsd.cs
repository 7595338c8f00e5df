using UnityEngine;

/// <summary>
/// Holds the escape menu's layout as static fields, with a position and size for each of ten
/// elements on a 1920 by 1080 pixel canvas, plus the textures and one draw helper per element;
/// every member is static, so the layout is shared by all callers.
/// </summary>
public class EscapeMenuPsd
{

    /// <summary>
    /// Loads the textures through Resources.Load, so the assets must sit under a Resources folder
    /// at the EscapeMenuPsd path; call it before draw_document or the texture fields are still null
    /// when drawn.
    /// </summary>
    public static void init()
    {
        if (inited) return;
        // The flag is set before any load runs, so repeated calls return at once, and a load that
        // finds nothing is not retried.
        inited = true;
        background = Resources.Load<Texture>("EscapeMenuPsd/background");
        box = Resources.Load<Texture>("EscapeMenuPsd/box");
        menu = Resources.Load<Texture>("EscapeMenuPsd/menu");
        options = Resources.Load<Texture>("EscapeMenuPsd/menu");
        map = Resources.Load<Texture>("EscapeMenuPsd/menu");
        nextLevel = Resources.Load<Texture>("EscapeMenuPsd/menu");
        previousLevel = Resources.Load<Texture>("EscapeMenuPsd/menu");
        restart = Resources.Load<Texture>("EscapeMenuPsd/menu");
        resume = Resources.Load<Texture>("EscapeMenuPsd/menu");
    }

    private static bool inited = false;

    /// <summary>
    /// Positions are in GUI pixels with the origin at the top-left and y growing downward; nothing
    /// here scales them to the real screen size.
    /// </summary>
    public static float background_x = 0.0f;
    public static float background_y = 0.0f;
    public static float background_width = 1920.0f;
    public static float background_height = 1080.0f;
    public static string background_value = "";
    /// <summary>
    /// The draw methods read the separate x, y, width and height fields, not this Rect, so changing
    /// only a _rect field does not move what is drawn.
    /// </summary>
    public static Rect background_rect = new Rect(0.0f, 0.0f, 1920.0f, 1080.0f);

    /// <summary>
    /// The box spans x 578 to 1342 and y 173 to 887, and the button rects below fall inside that
    /// span.
    /// </summary>
    public static float box_x = 578.0f;
    public static float box_y = 173.0f;
    public static float box_width = 764.0f;
    public static float box_height = 714.0f;
    public static string box_value = "";
    public static Rect box_rect = new Rect(578.0f, 173.0f, 764.0f, 714.0f);

    public static float menu_x = 969.0f;
    public static float menu_y = 682.0f;
    public static float menu_width = 284.0f;
    public static float menu_height = 141.0f;
    public static string menu_value = "";
    public static Rect menu_rect = new Rect(969.0f, 682.0f, 284.0f, 141.0f);

    public static float options_x = 661.0f;
    public static float options_y = 683.0f;
    public static float options_width = 284.0f;
    public static float options_height = 141.0f;
    public static string options_value = "";
    public static Rect options_rect = new Rect(661.0f, 683.0f, 284.0f, 141.0f);

    /// <summary>
    /// This area has no texture field; its draw method paints an empty GUI.Box instead. It spans y
    /// 614 to 700, so it overlaps the top of options at y 683 and menu at y 682. Because
    /// draw_document draws it after those two, it appears over them.
    /// </summary>
    public static float mouseSensitivity_area_x = 654.0f;
    public static float mouseSensitivity_area_y = 614.0f;
    public static float mouseSensitivity_area_width = 605.0f;
    public static float mouseSensitivity_area_height = 86.0f;
    public static string mouseSensitivity_area_value = "";
    public static Rect mouseSensitivity_area_rect = new Rect(654.0f, 614.0f, 605.0f, 86.0f);

    public static float map_x = 815.0f;
    public static float map_y = 450.0f;
    public static float map_width = 284.0f;
    public static float map_height = 141.0f;
    public static string map_value = "";
    public static Rect map_rect = new Rect(815.0f, 450.0f, 284.0f, 141.0f);

    /// <summary>
    /// Buttons are laid out in two columns near x 661 and x 968, with rows at y 201, 342 and about
    /// 682, and map sits between them at x 815.
    /// </summary>
    public static float nextLevel_x = 968.0f;
    public static float nextLevel_y = 342.0f;
    public static float nextLevel_width = 284.0f;
    public static float nextLevel_height = 141.0f;
    public static string nextLevel_value = "";
    public static Rect nextLevel_rect = new Rect(968.0f, 342.0f, 284.0f, 141.0f);

    public static float previousLevel_x = 661.0f;
    public static float previousLevel_y = 342.0f;
    public static float previousLevel_width = 284.0f;
    public static float previousLevel_height = 141.0f;
    public static string previousLevel_value = "";
    public static Rect previousLevel_rect = new Rect(661.0f, 342.0f, 284.0f, 141.0f);

    public static float restart_x = 968.0f;
    public static float restart_y = 201.0f;
    public static float restart_width = 284.0f;
    public static float restart_height = 141.0f;
    public static string restart_value = "";
    public static Rect restart_rect = new Rect(968.0f, 201.0f, 284.0f, 141.0f);

    public static float resume_x = 662.0f;
    public static float resume_y = 201.0f;
    public static float resume_width = 284.0f;
    public static float resume_height = 141.0f;
    public static string resume_value = "";
    public static Rect resume_rect = new Rect(662.0f, 201.0f, 284.0f, 141.0f);

    /// <summary>
    /// These textures stay null until init runs.
    /// </summary>
    public static Texture background;
    public static Texture box;
    public static Texture menu;
    public static Texture options;
    public static Texture map;
    public static Texture nextLevel;
    public static Texture previousLevel;
    public static Texture restart;
    public static Texture resume;

    /// <summary>
    /// Each draw helper adds the offsets to the stored position but keeps the stored size. For
    /// example, draw_background(10, 5) draws at (10, 5, 1920, 1080). GUI calls like this one are
    /// only valid while Unity is running OnGUI.
    /// </summary>
    public static void draw_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // GUI.color tints every GUI call that follows, so it is saved here and restored afterward
        // to keep this tint from reaching other drawing.
        var color = GUI.color;
        // The r, g and b values multiply the texture's colours and alpha scales its opacity, so
        // the defaults of 1 draw the texture unchanged.
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(background_x + offsetX, background_y + offsetY, background_width, background_height), background);
        GUI.color = color;
    }

    public static void draw_box(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(box_x + offsetX, box_y + offsetY, box_width, box_height), box);
        GUI.color = color;
    }

    /// <summary>
    /// With offsetX 10, the menu is drawn at Rect(979, 682, 284, 141).
    /// </summary>
    public static void draw_menu(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(menu_x + offsetX, menu_y + offsetY, menu_width, menu_height), menu);
        GUI.color = color;
    }

    public static void draw_options(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(options_x + offsetX, options_y + offsetY, options_width, options_height), options);
        GUI.color = color;
    }

    public static void draw_mouseSensitivity_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The empty string gives the box no label; its look comes from the current GUI skin's box
        // style, tinted by GUI.color.
        GUI.Box(new Rect(mouseSensitivity_area_x + offsetX, mouseSensitivity_area_y + offsetY, mouseSensitivity_area_width, mouseSensitivity_area_height), "");
        GUI.color = color;
    }

    public static void draw_map(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(map_x + offsetX, map_y + offsetY, map_width, map_height), map);
        GUI.color = color;
    }

    public static void draw_nextLevel(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(nextLevel_x + offsetX, nextLevel_y + offsetY, nextLevel_width, nextLevel_height), nextLevel);
        GUI.color = color;
    }

    public static void draw_previousLevel(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(previousLevel_x + offsetX, previousLevel_y + offsetY, previousLevel_width, previousLevel_height), previousLevel);
        GUI.color = color;
    }

    public static void draw_restart(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(restart_x + offsetX, restart_y + offsetY, restart_width, restart_height), restart);
        GUI.color = color;
    }

    public static void draw_resume(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        var color = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(resume_x + offsetX, resume_y + offsetY, resume_width, resume_height), resume);
        GUI.color = color;
    }

    /// <summary>
    /// Draws every element with no offset and no tint, in painter's order, so later calls cover
    /// earlier ones where they overlap.
    /// </summary>
    public static void draw_document()
    {
        // The background goes first so it sits behind everything else, and the box comes next as
        // the panel the buttons rest on.
        draw_background();
        draw_box();
        draw_menu();
        draw_options();
        // The sensitivity area is drawn after options and menu, so where they overlap it covers
        // them.
        draw_mouseSensitivity_area();
        draw_map();
        draw_nextLevel();
        draw_previousLevel();
        // Restart and resume are drawn last, but their rects do not overlap any other button, so
        // their order among the buttons does not change the result.
        draw_restart();
        draw_resume();
    }
}
