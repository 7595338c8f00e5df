/*
 * Loads four transition textures once from Resources and draws them as full-width bands at stored
 * positions, each with an optional offset and tint. init has to run first, because the textures
 * are null until then. Each draw method sets GUI.color for a single DrawTexture call and puts the
 * old color back. draw_document paints the two thin overlays and then the two screen halves over
 * them.
 */
using UnityEngine;

public class LevelTransitionPsd
{
    /// <summary>
    /// Makes init load the textures only on its first call; repeated calls return immediately.
    /// </summary>
    private static bool inited = false;
    public static float     bottomOverlay_x            = 0;
    /// <summary>
    /// bottomOverlay spans y 1070 to 1090. The draw methods read these floats, not
    /// bottomOverlay_rect, so that field keeps its initial values if the floats are changed.
    /// </summary>
    public static float     bottomOverlay_y            = 1070;
    public static float     bottomOverlay_width        = 1920;
    public static float     bottomOverlay_height       = 20;
    public static Rect      bottomOverlay_rect         = new Rect(0, 1070, 1920, 20);
    public static Texture   bottomOverlay;
    public static string    bottomOverlay_value        = "";
    public static float     topOverlay_x            = 0;
    public static float     topOverlay_y            = 0;
    public static float     topOverlay_width        = 1920;
    public static float     topOverlay_height       = 20;
    public static Rect      topOverlay_rect         = new Rect(0, 0, 1920, 20);
    public static Texture   topOverlay;
    public static string    topOverlay_value        = "";
    public static float     screenTop_x            = 0;
    public static float     screenTop_y            = 0;
    public static float     screenTop_width        = 1920;
    public static float     screenTop_height       = 730;
    public static Rect      screenTop_rect         = new Rect(0, 0, 1920, 730);
    public static Texture   screenTop;
    public static string    screenTop_value        = "";
    public static float     screenBottom_x            = 0;
    /// <summary>
    /// screenTop covers y 0 to 730 and screenBottom covers y 555 to 1125, so the two overlap by 175
    /// pixels. In draw_document's order, screenBottom is drawn over screenTop in that band.
    /// </summary>
    public static float     screenBottom_y            = 555;
    public static float     screenBottom_width        = 1920;
    public static float     screenBottom_height       = 570;
    public static Rect      screenBottom_rect         = new Rect(0, 555, 1920, 570);
    public static Texture   screenBottom;
    public static string    screenBottom_value       = "";

    public static void init()
    {
        if(inited) { return; }
        inited = true;
        // Resources.Load returns null when nothing is found at the path, which leaves that texture
        // field null.
        bottomOverlay = Resources.Load<Texture>("LevelTransitionPsd/bottomOverlay");
        topOverlay = Resources.Load<Texture>("LevelTransitionPsd/topOverlay");
        screenTop = Resources.Load<Texture>("LevelTransitionPsd/screenTop");
        screenBottom = Resources.Load<Texture>("LevelTransitionPsd/screenBottom");
        }
    public static void draw_bottomOverlay(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        // Unity's GUI drawing calls take effect during OnGUI, so these methods are meant to be
        // called from there.
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(bottomOverlay_x+offsetX, bottomOverlay_y+offsetY, bottomOverlay_width, bottomOverlay_height), bottomOverlay);
        GUI.color = oldCol;
    }
    public static void draw_topOverlay(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(topOverlay_x+offsetX, topOverlay_y+offsetY, topOverlay_width, topOverlay_height), topOverlay);
        GUI.color = oldCol;
    }
    /// <summary>
    /// Only the position moves with the offsets: offsetY -730 lifts screenTop to y -730, which puts
    /// its bottom edge at 0 and slides it fully above the top edge.
    /// </summary>
    public static void draw_screenTop(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(screenTop_x+offsetX, screenTop_y+offsetY, screenTop_width, screenTop_height), screenTop);
        GUI.color = oldCol;
    }
    public static void draw_screenBottom(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(screenBottom_x+offsetX, screenBottom_y+offsetY, screenBottom_width, screenBottom_height), screenBottom);
        GUI.color = oldCol;
    }
    /// <summary>
    /// topOverlay (y 0 to 20) lies inside screenTop, and bottomOverlay (y 1070 to 1090) lies inside
    /// screenBottom. Because the overlays are drawn first, the screens paint over both of them at
    /// the default offsets.
    /// </summary>
    public static void draw_document() {
        draw_bottomOverlay();
        draw_topOverlay();
        draw_screenTop();
        draw_screenBottom();
    }
}
