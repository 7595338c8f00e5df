/*
 * Loads five dialog textures once from Resources and draws each at a fixed position in GUI
 * coordinates, with an optional offset and tint. init must run before any draw call, since the
 * textures stay null until it loads them. Each draw method reads its element's float fields, sets
 * GUI.color for one DrawTexture call and then restores it. draw_document paints the box first and
 * the four buttons over it.
 */
using UnityEngine;

public class LevelEditorQuitDialogPsd
{
    /// <summary>
    /// Guards init so the textures are loaded only on the first call; every later call returns at
    /// once.
    /// </summary>
    private static bool inited = false;
    /// <summary>
    /// Draw methods read these four floats rather than box_rect, so moving or resizing an element
    /// means changing its floats; the matching _rect field keeps its starting values and is not
    /// updated when the floats change.
    /// </summary>
    public static float     box_x            = 761;
    public static float     box_y            = 224;
    public static float     box_width        = 393;
    public static float     box_height       = 632;
    public static Rect      box_rect         = new Rect(761, 224, 393, 632);
    public static Texture   box;
    public static string    box_value        = "";
    public static float     buttonClose_x            = 816;
    public static float     buttonClose_y            = 640;
    public static float     buttonClose_width        = 284;
    public static float     buttonClose_height       = 141;
    public static Rect      buttonClose_rect         = new Rect(816, 640, 284, 141);
    public static Texture   buttonClose;
    public static string    buttonClose_value        = "";
    public static float     buttonSaveAndExit_x      = 818;
    public static float     buttonSaveAndExit_y      = 491;
    public static float     buttonSaveAndExit_width  = 284;
    public static float     buttonSaveAndExit_height = 141;
    public static Rect      buttonSaveAndExit_rect   = new Rect(818, 491, 284, 141);
    public static Texture   buttonSaveAndExit;
    public static string    buttonSaveAndExit_value  = "";
    public static float     buttonSave_x            = 816;
    public static float     buttonSave_y            = 387;
    public static float     buttonSave_width        = 284;
    public static float     buttonSave_height       = 141;
    public static Rect      buttonSave_rect         = new Rect(816, 387, 284, 141);
    public static Texture   buttonSave;
    public static string    buttonSave_value        = "";
    public static float     buttonDiscard_x            = 816;
    public static float     buttonDiscard_y            = 284;
    public static float     buttonDiscard_width        = 284;
    public static float     buttonDiscard_height       = 141;
    public static Rect      buttonDiscard_rect         = new Rect(816, 284, 284, 141);
    public static Texture   buttonDiscard;
    public static string    buttonDiscard_value       = "";

    public static void init()
    {
        if(inited) { return; }
        inited = true;
        // Resources.Load takes a path under a Resources folder without the file extension and
        // returns null if no Texture is found there, which leaves that field null.
        box = Resources.Load<Texture>("LevelEditorQuitDialogPsd/box");
        buttonClose = Resources.Load<Texture>("LevelEditorQuitDialogPsd/buttonClose");
        buttonSaveAndExit = Resources.Load<Texture>("LevelEditorQuitDialogPsd/buttonSaveAndExit");
        buttonSave = Resources.Load<Texture>("LevelEditorQuitDialogPsd/buttonSave");
        buttonDiscard = Resources.Load<Texture>("LevelEditorQuitDialogPsd/buttonDiscard");
        }
    /// <summary>
    /// The offsets move only the position, not the size: offsetX 10 and offsetY -24 put the box at
    /// (771, 200), still 393 by 632. r, g, b and alpha tint the texture through GUI.color, so alpha
    /// 0.5 draws it half transparent.
    /// </summary>
    public static void draw_box(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        // Saving and restoring GUI.color keeps this tint from spreading to any GUI call made after
        // this one.
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(box_x+offsetX, box_y+offsetY, box_width, box_height), box);
        GUI.color = oldCol;
    }
    public static void draw_buttonClose(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(buttonClose_x+offsetX, buttonClose_y+offsetY, buttonClose_width, buttonClose_height), buttonClose);
        GUI.color = oldCol;
    }
    public static void draw_buttonSaveAndExit(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(buttonSaveAndExit_x+offsetX, buttonSaveAndExit_y+offsetY, buttonSaveAndExit_width, buttonSaveAndExit_height), buttonSaveAndExit);
        GUI.color = oldCol;
    }
    public static void draw_buttonSave(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(buttonSave_x+offsetX, buttonSave_y+offsetY, buttonSave_width, buttonSave_height), buttonSave);
        GUI.color = oldCol;
    }
    public static void draw_buttonDiscard(float offsetX=0,float offsetY=0,float alpha=1,float r=1,float g=1,float b=1) {
        Color oldCol = GUI.color;
        GUI.color = new Color(r,g,b,alpha);
        GUI.DrawTexture(new Rect(buttonDiscard_x+offsetX, buttonDiscard_y+offsetY, buttonDiscard_width, buttonDiscard_height), buttonDiscard);
        GUI.color = oldCol;
    }
    /// <summary>
    /// Uses the default arguments, so everything is drawn untinted at its stored position. Later
    /// draws cover earlier ones. buttonDiscard (y 284 to 425) and buttonSave (y 387 to 528) overlap
    /// by 38 pixels, and buttonDiscard, drawn last, covers that strip.
    /// </summary>
    public static void draw_document() {
        draw_box();
        draw_buttonClose();
        draw_buttonSaveAndExit();
        draw_buttonSave();
        draw_buttonDiscard();
    }
}
