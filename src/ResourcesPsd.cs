/*
 * Lays out a fixed set of textures at hard-coded screen positions and draws them with Unity's
 * immediate-mode GUI. Each element has its own static x, y, width and height fields, a texture
 * field and a draw_ method. init loads every texture once from the Resources folder, and it must
 * run before any drawing, because the texture fields stay null until then. Each draw_ method
 * builds its rectangle from the element's four float fields plus caller offsets, tints the texture
 * through GUI.color and then restores the previous color. draw_document calls every draw_ method
 * in declaration order, so later elements are painted over earlier ones.
 */
using UnityEngine;

public class ResourcesPsd
{
    /// <summary>
    /// Guard that makes init a one-shot loader; it starts false, init sets it to true, and no
    /// method here sets it back.
    /// </summary>
    static bool inited = false;

    /// <summary>
    /// Coordinates are GUI pixels with the origin at the top-left and y growing downward. For
    /// example, presentAnimation covers x 595 to 1325 (595 + 730) and y 174 to 966 (174 + 792).
    /// </summary>
    public static float presentAnimation_x = 595;
    public static float presentAnimation_y = 174;
    public static float presentAnimation_width = 730;
    public static float presentAnimation_height = 792;
    public static string presentAnimation_value = "";
    /// <summary>
    /// Rect is a value type filled from the same literals when the class is initialised. Assigning
    /// presentAnimation_x later does not change this copy, and the draw method reads only the four
    /// float fields, so editing just the _rect field does not move the drawn texture.
    /// </summary>
    public static Rect presentAnimation_rect = new Rect(595, 174, 730, 792);

    public static float baconAnimation_x = 709;
    public static float baconAnimation_y = 73;
    public static float baconAnimation_width = 528;
    public static float baconAnimation_height = 914;
    public static string baconAnimation_value = "";
    public static Rect baconAnimation_rect = new Rect(709, 73, 528, 914);

    public static float skullAnimationNormal_x = 647;
    public static float skullAnimationNormal_y = 204;
    public static float skullAnimationNormal_width = 623;
    public static float skullAnimationNormal_height = 727;
    public static string skullAnimationNormal_value = "";
    public static Rect skullAnimationNormal_rect = new Rect(647, 204, 623, 727);

    /// <summary>
    /// Starts at y 0 and is 970 tall, so it reaches y 970, the lowest bottom edge of any element
    /// here.
    /// </summary>
    public static float skullAnimationUber_x = 490;
    public static float skullAnimationUber_y = 0;
    public static float skullAnimationUber_width = 914;
    public static float skullAnimationUber_height = 970;
    public static string skullAnimationUber_value = "";
    public static Rect skullAnimationUber_rect = new Rect(490, 0, 914, 970);

    public static float tauntBig_x = 800;
    public static float tauntBig_y = 292;
    public static float tauntBig_width = 319;
    public static float tauntBig_height = 496;
    public static string tauntBig_value = "";
    public static Rect tauntBig_rect = new Rect(800, 292, 319, 496);

    /// <summary>
    /// The present, taunt and bacon count slots all share the rectangle 1534, 8, 117, 111, so they
    /// draw over one another if more than one is drawn in the same frame.
    /// </summary>
    public static float presentCountSlot_x = 1534;
    public static float presentCountSlot_y = 8;
    public static float presentCountSlot_width = 117;
    public static float presentCountSlot_height = 111;
    public static string presentCountSlot_value = "";
    public static Rect presentCountSlot_rect = new Rect(1534, 8, 117, 111);

    /// <summary>
    /// Sits inside the present slot: it spans x 1569 to 1623 and y 27 to 85, which lies within the
    /// slot's x 1534 to 1651 and y 8 to 119.
    /// </summary>
    public static float presentSmall_x = 1569;
    public static float presentSmall_y = 27;
    public static float presentSmall_width = 54;
    public static float presentSmall_height = 58;
    public static string presentSmall_value = "";
    public static Rect presentSmall_rect = new Rect(1569, 27, 54, 58);

    /// <summary>
    /// Uses exactly the same rectangle as presentSmall, so drawing the highlight after the plain
    /// icon covers it pixel for pixel. The same pairing holds for the taunt, bacon and skull icons
    /// below.
    /// </summary>
    public static float presentSmallHighlight_x = 1569;
    public static float presentSmallHighlight_y = 27;
    public static float presentSmallHighlight_width = 54;
    public static float presentSmallHighlight_height = 58;
    public static string presentSmallHighlight_value = "";
    public static Rect presentSmallHighlight_rect = new Rect(1569, 27, 54, 58);

    public static float tauntCountSlot_x = 1534;
    public static float tauntCountSlot_y = 8;
    public static float tauntCountSlot_width = 117;
    public static float tauntCountSlot_height = 111;
    public static string tauntCountSlot_value = "";
    public static Rect tauntCountSlot_rect = new Rect(1534, 8, 117, 111);

    public static float tauntSmall_x = 1564;
    public static float tauntSmall_y = 23;
    public static float tauntSmall_width = 58;
    public static float tauntSmall_height = 66;
    public static string tauntSmall_value = "";
    public static Rect tauntSmall_rect = new Rect(1564, 23, 58, 66);

    public static float tauntSmallHighlight_x = 1564;
    public static float tauntSmallHighlight_y = 23;
    public static float tauntSmallHighlight_width = 58;
    public static float tauntSmallHighlight_height = 66;
    public static string tauntSmallHighlight_value = "";
    public static Rect tauntSmallHighlight_rect = new Rect(1564, 23, 58, 66);

    public static float baconCountSlot_x = 1534;
    public static float baconCountSlot_y = 8;
    public static float baconCountSlot_width = 117;
    public static float baconCountSlot_height = 111;
    public static string baconCountSlot_value = "";
    public static Rect baconCountSlot_rect = new Rect(1534, 8, 117, 111);

    /// <summary>
    /// Starts 3 pixels higher than tauntSmall (y 20 against 23) and is 3 pixels taller (69 against
    /// 66), so both end at y 89.
    /// </summary>
    public static float baconSmall_x = 1564;
    public static float baconSmall_y = 20;
    public static float baconSmall_width = 58;
    public static float baconSmall_height = 69;
    public static string baconSmall_value = "";
    public static Rect baconSmall_rect = new Rect(1564, 20, 58, 69);

    public static float baconSmallHighlight_x = 1564;
    public static float baconSmallHighlight_y = 20;
    public static float baconSmallHighlight_width = 58;
    public static float baconSmallHighlight_height = 69;
    public static string baconSmallHighlight_value = "";
    public static Rect baconSmallHighlight_rect = new Rect(1564, 20, 58, 69);

    /// <summary>
    /// The skull slots are placed one after another to the right of the shared slot at 1534. Each
    /// is 117 wide with a 14-pixel gap, giving x positions 1534, 1665 (1534 + 131) and 1797 (1665 +
    /// 132).
    /// </summary>
    public static float skullCountSlot_x = 1665;
    public static float skullCountSlot_y = 8;
    public static float skullCountSlot_width = 117;
    public static float skullCountSlot_height = 111;
    public static string skullCountSlot_value = "";
    public static Rect skullCountSlot_rect = new Rect(1665, 8, 117, 111);

    public static float skullUberCountSlot_x = 1797;
    public static float skullUberCountSlot_y = 8;
    public static float skullUberCountSlot_width = 117;
    public static float skullUberCountSlot_height = 111;
    public static string skullUberCountSlot_value = "";
    public static Rect skullUberCountSlot_rect = new Rect(1797, 8, 117, 111);

    public static float skullCountNormal_x = 1696;
    public static float skullCountNormal_y = 26;
    public static float skullCountNormal_width = 58;
    public static float skullCountNormal_height = 63;
    public static string skullCountNormal_value = "";
    public static Rect skullCountNormal_rect = new Rect(1696, 26, 58, 63);

    public static float skullCountNormalHighlight_x = 1696;
    public static float skullCountNormalHighlight_y = 26;
    public static float skullCountNormalHighlight_width = 58;
    public static float skullCountNormalHighlight_height = 63;
    public static string skullCountNormalHighlight_value = "";
    public static Rect skullCountNormalHighlight_rect = new Rect(1696, 26, 58, 63);

    /// <summary>
    /// Starts at y 5, which is 3 pixels above the top of its slot at y 8. It spans x 1815 to 1897,
    /// inside the slot's x 1797 to 1914.
    /// </summary>
    public static float skullCountUber_x = 1815;
    public static float skullCountUber_y = 5;
    public static float skullCountUber_width = 82;
    public static float skullCountUber_height = 88;
    public static string skullCountUber_value = "";
    public static Rect skullCountUber_rect = new Rect(1815, 5, 82, 88);

    public static float skullCountUberHighlight_x = 1815;
    public static float skullCountUberHighlight_y = 5;
    public static float skullCountUberHighlight_width = 82;
    public static float skullCountUberHighlight_height = 88;
    public static string skullCountUberHighlight_value = "";
    public static Rect skullCountUberHighlight_rect = new Rect(1815, 5, 82, 88);

    /// <summary>
    /// The widest element: it spans x 159 to 1772 (159 + 1613) and y 10 to 369 (10 + 359).
    /// </summary>
    public static float fuckYeah_x = 159;
    public static float fuckYeah_y = 10;
    public static float fuckYeah_width = 1613;
    public static float fuckYeah_height = 359;
    public static string fuckYeah_value = "";
    public static Rect fuckYeah_rect = new Rect(159, 10, 1613, 359);

    /// <summary>
    /// The texture fields are assigned only by init. They are drawn with the rectangle given by the
    /// matching float fields.
    /// </summary>
    public static Texture presentAnimation;
    public static Texture baconAnimation;
    public static Texture skullAnimationNormal;
    public static Texture skullAnimationUber;
    public static Texture tauntBig;
    public static Texture presentCountSlot;
    public static Texture presentSmall;
    public static Texture presentSmallHighlight;
    public static Texture tauntCountSlot;
    public static Texture tauntSmall;
    public static Texture tauntSmallHighlight;
    public static Texture baconCountSlot;
    public static Texture baconSmall;
    public static Texture baconSmallHighlight;
    public static Texture skullCountSlot;
    public static Texture skullUberCountSlot;
    public static Texture skullCountNormal;
    public static Texture skullCountNormalHighlight;
    public static Texture skullCountUber;
    public static Texture skullCountUberHighlight;
    public static Texture fuckYeah;

    /// <summary>
    /// Loads each texture by its asset path. The flag is set before any loading, so every call
    /// after the first returns at once. To see replaced assets in the same session, the flag would
    /// have to be cleared first, and nothing here does that.
    /// </summary>
    public static void init()
    {
        if (inited) return;
        inited = true;

        // Resources.Load takes a path relative to a Resources folder with no file extension. It
        // returns null when no asset of that type exists at the path, and in that case the field
        // stays null without any error being thrown here.
        presentAnimation = Resources.Load<Texture>("ResourcesPsd/presentAnimation");
        baconAnimation = Resources.Load<Texture>("ResourcesPsd/baconAnimation");
        skullAnimationNormal = Resources.Load<Texture>("ResourcesPsd/skullAnimationNormal");
        skullAnimationUber = Resources.Load<Texture>("ResourcesPsd/skullAnimationUber");
        tauntBig = Resources.Load<Texture>("ResourcesPsd/tauntBig");
        presentCountSlot = Resources.Load<Texture>("ResourcesPsd/presentCountSlot");
        presentSmall = Resources.Load<Texture>("ResourcesPsd/presentSmall");
        presentSmallHighlight = Resources.Load<Texture>("ResourcesPsd/presentSmallHighlight");
        tauntCountSlot = Resources.Load<Texture>("ResourcesPsd/tauntCountSlot");
        tauntSmall = Resources.Load<Texture>("ResourcesPsd/tauntSmall");
        tauntSmallHighlight = Resources.Load<Texture>("ResourcesPsd/tauntSmallHighlight");
        baconCountSlot = Resources.Load<Texture>("ResourcesPsd/baconCountSlot");
        baconSmall = Resources.Load<Texture>("ResourcesPsd/baconSmall");
        baconSmallHighlight = Resources.Load<Texture>("ResourcesPsd/baconSmallHighlight");
        skullCountSlot = Resources.Load<Texture>("ResourcesPsd/skullCountSlot");
        skullUberCountSlot = Resources.Load<Texture>("ResourcesPsd/skullUberCountSlot");
        skullCountNormal = Resources.Load<Texture>("ResourcesPsd/skullCountNormal");
        skullCountNormalHighlight = Resources.Load<Texture>("ResourcesPsd/skullCountNormalHighlight");
        skullCountUber = Resources.Load<Texture>("ResourcesPsd/skullCountUber");
        skullCountUberHighlight = Resources.Load<Texture>("ResourcesPsd/skullCountUberHighlight");
        fuckYeah = Resources.Load<Texture>("ResourcesPsd/fuckYeah");
    }

    /// <summary>
    /// Offsets move the texture but never resize it. For example, offsetX -595 with offsetY -174
    /// draws the 730 by 792 image with its corner at 0, 0. Unity GUI calls like this one are meant
    /// to run inside OnGUI.
    /// </summary>
    public static void draw_presentAnimation(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        // Saves the caller's tint so that the color set on the next line affects only this one
        // texture and not any GUI drawn later in the same pass.
        Color oldCol = GUI.color;
        // The Vector4 is converted implicitly to a Color. The texture's pixels are multiplied by
        // it, so the defaults of 1 leave the image unchanged, while alpha 0.5 with r 1, g 0, b 0
        // gives a half-transparent red-only version.
        GUI.color = new Vector4(r, g, b, alpha);
        // A new Rect is built from the float fields on every call, so changes to
        // presentAnimation_x and the other fields take effect on the next draw.
        GUI.DrawTexture(new Rect(presentAnimation_x + offsetX, presentAnimation_y + offsetY, presentAnimation_width, presentAnimation_height), presentAnimation);
        // Restores the saved tint.
        GUI.color = oldCol;
    }

    public static void draw_baconAnimation(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(baconAnimation_x + offsetX, baconAnimation_y + offsetY, baconAnimation_width, baconAnimation_height), baconAnimation);
        GUI.color = oldCol;
    }

    public static void draw_skullAnimationNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullAnimationNormal_x + offsetX, skullAnimationNormal_y + offsetY, skullAnimationNormal_width, skullAnimationNormal_height), skullAnimationNormal);
        GUI.color = oldCol;
    }

    public static void draw_skullAnimationUber(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullAnimationUber_x + offsetX, skullAnimationUber_y + offsetY, skullAnimationUber_width, skullAnimationUber_height), skullAnimationUber);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Uses the same save, tint, draw and restore sequence as the methods above, with the tauntBig_
    /// fields providing the rectangle at 800, 292.
    /// </summary>
    public static void draw_tauntBig(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tauntBig_x + offsetX, tauntBig_y + offsetY, tauntBig_width, tauntBig_height), tauntBig);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Draws the shared slot rectangle. The taunt and bacon slot methods below draw to the same
    /// spot, so callers normally draw one of them per frame.
    /// </summary>
    public static void draw_presentCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(presentCountSlot_x + offsetX, presentCountSlot_y + offsetY, presentCountSlot_width, presentCountSlot_height), presentCountSlot);
        GUI.color = oldCol;
    }

    public static void draw_presentSmall(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(presentSmall_x + offsetX, presentSmall_y + offsetY, presentSmall_width, presentSmall_height), presentSmall);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Because a highlight uses the same rectangle as its plain icon, calling this after
    /// draw_presentSmall with a smaller alpha blends the highlight over the icon. Calling it alone
    /// draws the highlight by itself.
    /// </summary>
    public static void draw_presentSmallHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(presentSmallHighlight_x + offsetX, presentSmallHighlight_y + offsetY, presentSmallHighlight_width, presentSmallHighlight_height), presentSmallHighlight);
        GUI.color = oldCol;
    }

    public static void draw_tauntCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tauntCountSlot_x + offsetX, tauntCountSlot_y + offsetY, tauntCountSlot_width, tauntCountSlot_height), tauntCountSlot);
        GUI.color = oldCol;
    }

    public static void draw_tauntSmall(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tauntSmall_x + offsetX, tauntSmall_y + offsetY, tauntSmall_width, tauntSmall_height), tauntSmall);
        GUI.color = oldCol;
    }

    public static void draw_tauntSmallHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(tauntSmallHighlight_x + offsetX, tauntSmallHighlight_y + offsetY, tauntSmallHighlight_width, tauntSmallHighlight_height), tauntSmallHighlight);
        GUI.color = oldCol;
    }

    public static void draw_baconCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(baconCountSlot_x + offsetX, baconCountSlot_y + offsetY, baconCountSlot_width, baconCountSlot_height), baconCountSlot);
        GUI.color = oldCol;
    }

    public static void draw_baconSmall(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(baconSmall_x + offsetX, baconSmall_y + offsetY, baconSmall_width, baconSmall_height), baconSmall);
        GUI.color = oldCol;
    }

    public static void draw_baconSmallHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(baconSmallHighlight_x + offsetX, baconSmallHighlight_y + offsetY, baconSmallHighlight_width, baconSmallHighlight_height), baconSmallHighlight);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Uses the same sequence with the skull slot at x 1665, the middle position of the three slot
    /// columns.
    /// </summary>
    public static void draw_skullCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullCountSlot_x + offsetX, skullCountSlot_y + offsetY, skullCountSlot_width, skullCountSlot_height), skullCountSlot);
        GUI.color = oldCol;
    }

    public static void draw_skullUberCountSlot(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullUberCountSlot_x + offsetX, skullUberCountSlot_y + offsetY, skullUberCountSlot_width, skullUberCountSlot_height), skullUberCountSlot);
        GUI.color = oldCol;
    }

    public static void draw_skullCountNormal(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullCountNormal_x + offsetX, skullCountNormal_y + offsetY, skullCountNormal_width, skullCountNormal_height), skullCountNormal);
        GUI.color = oldCol;
    }

    public static void draw_skullCountNormalHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullCountNormalHighlight_x + offsetX, skullCountNormalHighlight_y + offsetY, skullCountNormalHighlight_width, skullCountNormalHighlight_height), skullCountNormalHighlight);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Uses the same sequence. Its rectangle starts at y 5, so with zero offsets the top 3 pixels
    /// fall above the slot drawn by draw_skullUberCountSlot.
    /// </summary>
    public static void draw_skullCountUber(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullCountUber_x + offsetX, skullCountUber_y + offsetY, skullCountUber_width, skullCountUber_height), skullCountUber);
        GUI.color = oldCol;
    }

    public static void draw_skullCountUberHighlight(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(skullCountUberHighlight_x + offsetX, skullCountUberHighlight_y + offsetY, skullCountUberHighlight_width, skullCountUberHighlight_height), skullCountUberHighlight);
        GUI.color = oldCol;
    }

    /// <summary>
    /// Uses the same sequence for the widest element. Drawn last in draw_document, it covers
    /// anything beneath x 159 to 1772 and y 10 to 369.
    /// </summary>
    public static void draw_fuckYeah(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1)
    {
        Color oldCol = GUI.color;
        GUI.color = new Vector4(r, g, b, alpha);
        GUI.DrawTexture(new Rect(fuckYeah_x + offsetX, fuckYeah_y + offsetY, fuckYeah_width, fuckYeah_height), fuckYeah);
        GUI.color = oldCol;
    }
    /// <summary>
    /// Draws every element with the default arguments, meaning no offset, full opacity and no tint.
    /// The result is the whole layout at once, with plain icons and their highlights stacked and
    /// the three shared slots overlapping.
    /// </summary>
    public static void draw_document()
    {
        // The large animation textures go first, so the slots and icons drawn afterward appear on
        // top of them wherever they overlap.
        draw_presentAnimation();
        draw_baconAnimation();
        draw_skullAnimationNormal();
        draw_skullAnimationUber();
        draw_tauntBig();
        draw_presentCountSlot();
        // Each plain icon is drawn right after its slot and before its highlight, so in this full
        // pass every highlight ends up over its icon.
        draw_presentSmall();
        draw_presentSmallHighlight();
        draw_tauntCountSlot();
        draw_tauntSmall();
        draw_tauntSmallHighlight();
        draw_baconCountSlot();
        draw_baconSmall();
        draw_baconSmallHighlight();
        draw_skullCountSlot();
        draw_skullUberCountSlot();
        draw_skullCountNormal();
        draw_skullCountNormalHighlight();
        draw_skullCountUber();
        draw_skullCountUberHighlight();
        // Drawn last, so it sits above every other element.
        draw_fuckYeah();
    }
}
