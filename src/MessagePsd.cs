/*
 * Loads a fixed set of message and score textures from Unity's Resources and draws them with the
 * immediate-mode GUI at hard-coded screen positions. Call init once before any draw method; until
 * then every texture field holds null. Each draw method reads the element's float x, y, width and
 * height fields when it is called, adds the caller's offset to the position only, tints the GUI
 * for that one draw and then puts the caller's GUI.color back. draw_scoreDistance and
 * draw_document only call the single-element draw methods in a set order, so later calls paint
 * over earlier ones where they overlap.
 */
using UnityEngine;

/// <summary>
/// Only static members: all textures, positions and the init flag are shared by every caller, and
/// changing a position field changes it for every later draw.
/// </summary>
public class MessagePsd
{
    /// <summary>
    /// Set by init so that later calls to init return at once without loading anything.
    /// </summary>
    private static bool inited = false;

	// TEXTURES
    public static Texture killedBy;
    /// <summary>
    /// This field, killedBy above and the other texture fields below stay null until init assigns
    /// them from Resources, so draw methods called earlier pass null textures to GUI.DrawTexture.
    /// </summary>
    public static Texture youDied;
    public static Texture scoreMyBig3;
    public static Texture scoreMySmall3;
    public static Texture scoreMyBig2;
    public static Texture scoreMySmall2;
    public static Texture scoreMyBig1;
    public static Texture scoreMySmall1;
    public static Texture scoreMiddle;
    public static Texture scoreDistance_uber;
    public static Texture scoreDistance_normal;
    public static Texture scoreDistance_firstPlace;
    public static Texture scoreDistance_background;
    public static Texture bossLevel;
    public static Texture tooSlow;
    public static Texture dominatedPlace1;
    public static Texture dominatedPlace2;
    public static Texture dominatedPlace3;
    public static Texture dominatedTop100;
    public static Texture dominatedTopTen;
    public static Texture dominatedNormal;
    public static Texture dominatedUber;
    public static Texture dominatedWorse1;
    public static Texture dominatedWorse2;
    public static Texture endless;
    public static Texture dominated;    

	// POSITIONAL VARIABLES
    public static float killedBylbl_area_x = 1166f;
    /// <summary>
    /// Each element has x, y, width and height floats, a _value string and a _rect built from the
    /// same four numbers. The draw methods build a new Rect from the four floats on every call, so
    /// editing a float moves or resizes the drawn element on the next frame.
    /// </summary>
    public static float killedBylbl_area_y = 592f;
    public static float killedBylbl_area_width = 215f;
    /// <summary>
    /// The label area has no texture; draw_killedBylbl_area paints it as an empty GUI.Box.
    /// </summary>
    public static float killedBylbl_area_height = 108f;
    public static string killedBylbl_area_value = "";
    public static Rect killedBylbl_area_rect = new Rect(1166f, 592f, 215f, 108f);
    public static float killedBy_x = 1115f;
    public static float killedBy_y = 543f;
    public static float killedBy_width = 314f;
    public static float killedBy_height = 193f;
    public static string killedBy_value = "";
    /// <summary>
    /// The killedBy image spans x 1115 to 1429 and y 543 to 736, so the label area (x 1166 to 1381,
    /// y 592 to 700) lies wholly inside it and is covered by it if drawn first.
    /// </summary>
    public static Rect killedBy_rect = new Rect(1115f, 543f, 314f, 193f);
    public static float youDied_x = 319f;
    public static float youDied_y = 104f;
    public static float youDied_width = 1450f;
    public static float youDied_height = 811f;
    public static string youDied_value = "";
    /// <summary>
    /// Spans x 319 to 1769 and y 104 to 915, the same rectangle as dominated further down.
    /// </summary>
    public static Rect youDied_rect = new Rect(319f, 104f, 1450f, 811f);
    public static float scoreMyBig3_x = 1079f;
    /// <summary>
    /// The three big score images share y 738 and size 306 by 128; their x values 535, 807 and 1079
    /// step by 272, leaving a 34-pixel gap between neighbours (535 + 306 = 841, next starts at 807
    /// + 34... see the small set below).
    /// </summary>
    public static float scoreMyBig3_y = 738f;
    public static float scoreMyBig3_width = 306f;
    public static float scoreMyBig3_height = 128f;
    public static string scoreMyBig3_value = "";
    public static Rect scoreMyBig3_rect = new Rect(1079f, 738f, 306f, 128f);
    public static float scoreMySmall3_x = 1143f;
    /// <summary>
    /// Each small image is 64 to the right of and 19 above its big partner. With width 178 against
    /// 306 they share a horizontal centre: 1143 + 89 = 1232 and 1079 + 153 = 1232. The vertical
    /// centres differ (756 against 802).
    /// </summary>
    public static float scoreMySmall3_y = 719f;
    public static float scoreMySmall3_width = 178f;
    public static float scoreMySmall3_height = 74f;
    public static string scoreMySmall3_value = "";
    public static Rect scoreMySmall3_rect = new Rect(1143f, 719f, 178f, 74f);
    public static float scoreMyBig2_x = 807f;
    public static float scoreMyBig2_y = 738f;
    public static float scoreMyBig2_width = 306f;
    public static float scoreMyBig2_height = 128f;
    public static string scoreMyBig2_value = "";
    public static Rect scoreMyBig2_rect = new Rect(807f, 738f, 306f, 128f);
    public static float scoreMySmall2_x = 871f;
    public static float scoreMySmall2_y = 719f;
    public static float scoreMySmall2_width = 178f;
    public static float scoreMySmall2_height = 74f;
    public static string scoreMySmall2_value = "";
    public static Rect scoreMySmall2_rect = new Rect(871f, 719f, 178f, 74f);
    public static float scoreMyBig1_x = 535f;
    public static float scoreMyBig1_y = 738f;
    public static float scoreMyBig1_width = 306f;
    public static float scoreMyBig1_height = 128f;
    public static string scoreMyBig1_value = "";
    public static Rect scoreMyBig1_rect = new Rect(535f, 738f, 306f, 128f);
    public static float scoreMySmall1_x = 599f;
    public static float scoreMySmall1_y = 719f;
    public static float scoreMySmall1_width = 178f;
    public static float scoreMySmall1_height = 74f;
    public static string scoreMySmall1_value = "";
    public static Rect scoreMySmall1_rect = new Rect(599f, 719f, 178f, 74f);
    public static float scoreMiddle_x = 806f;
    /// <summary>
    /// Has the big-score size, 306 by 128, but sits at y 576, 162 above the big row, and one pixel
    /// left of scoreMyBig2 at x 807.
    /// </summary>
    public static float scoreMiddle_y = 576f;
    public static float scoreMiddle_width = 306f;
    public static float scoreMiddle_height = 128f;
    public static string scoreMiddle_value = "";
    public static Rect scoreMiddle_rect = new Rect(806f, 576f, 306f, 128f);
    /// <summary>
    /// No texture and no single draw call use this group; its rectangle matches
    /// scoreDistance_background exactly, so it can serve as the bounds of the composite that
    /// draw_scoreDistance paints.
    /// </summary>
    public static float scoreDistance_x = 1048f;
    public static float scoreDistance_y = 601f;
    public static float scoreDistance_width = 189f;
    public static float scoreDistance_height = 87f;
    public static string scoreDistance_value = "";
    public static Rect scoreDistance_rect = new Rect(1048f, 601f, 189f, 87f);
    public static float scoreDistance_uber_x = 1166f;
    /// <summary>
    /// The uber, normal and firstPlace markers overlap in one spot right of the text area: uber
    /// spans x 1166 to 1219, normal 1174 to 1211 and firstPlace 1168 to 1210. Drawing more than one
    /// of them stacks them.
    /// </summary>
    public static float scoreDistance_uber_y = 612f;
    public static float scoreDistance_uber_width = 53f;
    public static float scoreDistance_uber_height = 57f;
    public static string scoreDistance_uber_value = "";
    public static Rect scoreDistance_uber_rect = new Rect(1166f, 612f, 53f, 57f);
    public static float scoreDistance_normal_x = 1174f;
    public static float scoreDistance_normal_y = 624f;
    public static float scoreDistance_normal_width = 37f;
    public static float scoreDistance_normal_height = 41f;
    public static string scoreDistance_normal_value = "";
    public static Rect scoreDistance_normal_rect = new Rect(1174f, 624f, 37f, 41f);
    public static float scoreDistance_firstPlace_x = 1168f;
    public static float scoreDistance_firstPlace_y = 621f;
    public static float scoreDistance_firstPlace_width = 42f;
    public static float scoreDistance_firstPlace_height = 48f;
    public static string scoreDistance_firstPlace_value = "";
    public static Rect scoreDistance_firstPlace_rect = new Rect(1168f, 621f, 42f, 48f);
    public static float scoreDistance_text_area_x = 1072f;
    /// <summary>
    /// The text area runs x 1072 to 1168 and y 621 to 668, inside the background (x 1048 to 1237, y
    /// 601 to 688), and it ends where the firstPlace marker begins at x 1168.
    /// </summary>
    public static float scoreDistance_text_area_y = 621f;
    public static float scoreDistance_text_area_width = 96f;
    public static float scoreDistance_text_area_height = 47f;
    public static string scoreDistance_text_area_value = "";
    public static Rect scoreDistance_text_area_rect = new Rect(1072f, 621f, 96f, 47f);
    public static float scoreDistance_background_x = 1048f;
    public static float scoreDistance_background_y = 601f;
    public static float scoreDistance_background_width = 189f;
    public static float scoreDistance_background_height = 87f;
    public static string scoreDistance_background_value = "";
    public static Rect scoreDistance_background_rect = new Rect(1048f, 601f, 189f, 87f);
    public static float bossLevel_x = 583f;
    /// <summary>
    /// Spans x 583 to 1341 and y 406 to 683.
    /// </summary>
    public static float bossLevel_y = 406f;
    public static float bossLevel_width = 758f;
    public static float bossLevel_height = 277f;
    public static string bossLevel_value = "";
    public static Rect bossLevel_rect = new Rect(583f, 406f, 758f, 277f);
    public static float tooSlow_x = 0f;
    /// <summary>
    /// The only element starting at x 0; with width 1953 it is wider than youDied and shares its y
    /// range, 104 to 915.
    /// </summary>
    public static float tooSlow_y = 104f;
    public static float tooSlow_width = 1953f;
    public static float tooSlow_height = 811f;
    public static string tooSlow_value = "";
    public static Rect tooSlow_rect = new Rect(0f, 104f, 1953f, 811f);
    public static float dominatedPlace1_x = 733f;
    /// <summary>
    /// The dominated banners sit near the same place, y 476 to 487, and their horizontal centres
    /// all fall between 951 and 961.5. For example, Place1 is 733 + 456 / 2 = 961 and TopTen is 786
    /// + 330 / 2 = 951, so swapping one for another keeps the banner roughly in the same column.
    /// </summary>
    public static float dominatedPlace1_y = 479f;
    public static float dominatedPlace1_width = 456f;
    public static float dominatedPlace1_height = 135f;
    public static string dominatedPlace1_value = "";
    public static Rect dominatedPlace1_rect = new Rect(733f, 479f, 456f, 135f);
    public static float dominatedPlace2_x = 740f;
    public static float dominatedPlace2_y = 479f;
    public static float dominatedPlace2_width = 443f;
    public static float dominatedPlace2_height = 135f;
    public static string dominatedPlace2_value = "";
    public static Rect dominatedPlace2_rect = new Rect(740f, 479f, 443f, 135f);
    public static float dominatedPlace3_x = 739f;
    public static float dominatedPlace3_y = 479f;
    public static float dominatedPlace3_width = 443f;
    public static float dominatedPlace3_height = 135f;
    public static string dominatedPlace3_value = "";
    public static Rect dominatedPlace3_rect = new Rect(739f, 479f, 443f, 135f);
    public static float dominatedTop100_x = 766f;
    public static float dominatedTop100_y = 483f;
    public static float dominatedTop100_width = 380f;
    public static float dominatedTop100_height = 131f;
    public static string dominatedTop100_value = "";
    public static Rect dominatedTop100_rect = new Rect(766f, 483f, 380f, 131f);
    public static float dominatedTopTen_x = 786f;
    public static float dominatedTopTen_y = 483f;
    public static float dominatedTopTen_width = 330f;
    public static float dominatedTopTen_height = 131f;
    public static string dominatedTopTen_value = "";
    public static Rect dominatedTopTen_rect = new Rect(786f, 483f, 330f, 131f);
    public static float dominatedNormal_x = 743f;
    public static float dominatedNormal_y = 476f;
    public static float dominatedNormal_width = 432f;
    public static float dominatedNormal_height = 138f;
    public static string dominatedNormal_value = "";
    public static Rect dominatedNormal_rect = new Rect(743f, 476f, 432f, 138f);
    public static float dominatedUber_x = 685f;
    public static float dominatedUber_y = 479f;
    public static float dominatedUber_width = 548f;
    public static float dominatedUber_height = 135f;
    public static string dominatedUber_value = "";
    public static Rect dominatedUber_rect = new Rect(685f, 479f, 548f, 135f);
    public static float dominatedWorse1_x = 628f;
    public static float dominatedWorse1_y = 487f;
    public static float dominatedWorse1_width = 662f;
    public static float dominatedWorse1_height = 126f;
    public static string dominatedWorse1_value = "";
    public static Rect dominatedWorse1_rect = new Rect(628f, 487f, 662f, 126f);
    public static float dominatedWorse2_x = 727f;
    public static float dominatedWorse2_y = 479f;
    public static float dominatedWorse2_width = 459f;
    public static float dominatedWorse2_height = 118f;
    public static string dominatedWorse2_value = "";
    public static Rect dominatedWorse2_rect = new Rect(727f, 479f, 459f, 118f);
    public static float endless_x = 727f;
    /// <summary>
    /// Same rectangle as dominatedWorse2: 727, 479, 459 by 118.
    /// </summary>
    public static float endless_y = 479f;
    public static float endless_width = 459f;
    public static float endless_height = 118f;
    public static string endless_value = "";
    public static Rect endless_rect = new Rect(727f, 479f, 459f, 118f);
    public static float dominated_x = 319f;
    /// <summary>
    /// Same rectangle as youDied, so drawing both covers one with the other.
    /// </summary>
    public static float dominated_y = 104f;
    public static float dominated_width = 1450f;
    public static float dominated_height = 811f;
    public static string dominated_value = "";
    public static Rect dominated_rect = new Rect(319f, 104f, 1450f, 811f);

    /// <summary>
    /// Loads every texture once; call it before drawing, for example from startup code, since the
    /// draw methods never call it themselves.
    /// </summary>
    public static void init()
    {
        // The flag is set before any load, so a second call does nothing even if some loads
        // returned null; those fields stay null until the process restarts.
        if (inited) return;
        inited = true;
        // Resources.Load takes a path relative to a Resources folder, without file extension, and
        // returns null when no asset of the requested type is found there.
        killedBy = Resources.Load<Texture>("MessagePsd/killedBy");
        youDied = Resources.Load<Texture>("MessagePsd/youDied");
        scoreMyBig3 = Resources.Load<Texture>("MessagePsd/scoreMyBig3");
        scoreMySmall3 = Resources.Load<Texture>("MessagePsd/scoreMySmall3");
        scoreMyBig2 = Resources.Load<Texture>("MessagePsd/scoreMyBig2");
        scoreMySmall2 = Resources.Load<Texture>("MessagePsd/scoreMySmall2");
        scoreMyBig1 = Resources.Load<Texture>("MessagePsd/scoreMyBig1");
        scoreMySmall1 = Resources.Load<Texture>("MessagePsd/scoreMySmall1");
        scoreMiddle = Resources.Load<Texture>("MessagePsd/scoreMiddle");
        scoreDistance_uber = Resources.Load<Texture>("MessagePsd/scoreDistance_uber");
        scoreDistance_normal = Resources.Load<Texture>("MessagePsd/scoreDistance_normal");
        scoreDistance_firstPlace = Resources.Load<Texture>("MessagePsd/scoreDistance_firstPlace");
        scoreDistance_background = Resources.Load<Texture>("MessagePsd/scoreDistance_background");
        bossLevel = Resources.Load<Texture>("MessagePsd/bossLevel");
        tooSlow = Resources.Load<Texture>("MessagePsd/tooSlow");
        dominatedPlace1 = Resources.Load<Texture>("MessagePsd/dominatedPlace1");
        dominatedPlace2 = Resources.Load<Texture>("MessagePsd/dominatedPlace2");
        dominatedPlace3 = Resources.Load<Texture>("MessagePsd/dominatedPlace3");
        dominatedTop100 = Resources.Load<Texture>("MessagePsd/dominatedTop100");
        dominatedTopTen = Resources.Load<Texture>("MessagePsd/dominatedTopTen");
        dominatedNormal = Resources.Load<Texture>("MessagePsd/dominatedNormal");
        dominatedUber = Resources.Load<Texture>("MessagePsd/dominatedUber");
        dominatedWorse1 = Resources.Load<Texture>("MessagePsd/dominatedWorse1");
        dominatedWorse2 = Resources.Load<Texture>("MessagePsd/dominatedWorse2");
        endless = Resources.Load<Texture>("MessagePsd/endless");
        dominated = Resources.Load<Texture>("MessagePsd/dominated");
    }

    /// <summary>
    /// Draws an empty GUI.Box in the current skin's box style instead of a texture. Offsets move
    /// the box but never resize it.
    /// </summary>
    public static void draw_killedBylbl_area(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        // GUI.color is global immediate-mode state that tints everything drawn after it, so it is
        // saved here and restored after the draw.
        Color runtimeColor = GUI.color;
        // The caller's r, g, b and alpha replace the current tint rather than multiply it; the
        // defaults of 1 give an untinted, opaque draw, and alpha 0 makes the element invisible.
        GUI.color = new Color(r, g, b, alpha);
        // With offsetX 10 and offsetY -20 the box lands at (1176, 572), still 215 by 108.
        GUI.Box(new Rect(killedBylbl_area_x + offsetX, killedBylbl_area_y + offsetY, killedBylbl_area_width, killedBylbl_area_height), "");
        // Without this restore, every GUI element drawn later in the same OnGUI pass would keep
        // this tint and alpha.
        GUI.color = runtimeColor;
    }

    public static void draw_killedBy(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // DrawTexture's default scale mode stretches the texture to fill the rectangle. For
        // example, draw_killedBy(10, -20, 0.5f) draws at (1125, 523), size 314 by 193, at half
        // opacity.
        GUI.DrawTexture(new Rect(killedBy_x + offsetX, killedBy_y + offsetY, killedBy_width, killedBy_height), killedBy);
        GUI.color = runtimeColor;
    }

    public static void draw_youDied(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Offsets shift the full-screen image too; an offsetX of -319 moves its left edge to 0.
        GUI.DrawTexture(new Rect(youDied_x + offsetX, youDied_y + offsetY, youDied_width, youDied_height), youDied);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMyBig3(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The score images have no digit or text logic here; which of the six a caller draws, and
        // when, is up to the caller.
        GUI.DrawTexture(new Rect(scoreMyBig3_x + offsetX, scoreMyBig3_y + offsetY, scoreMyBig3_width, scoreMyBig3_height), scoreMyBig3);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMySmall3(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Call after draw_scoreMyBig3 if both are wanted, since the small image lies partly over
        // the big one (y 719 to 793 against 738 to 866) and the later draw is on top.
        GUI.DrawTexture(new Rect(scoreMySmall3_x + offsetX, scoreMySmall3_y + offsetY, scoreMySmall3_width, scoreMySmall3_height), scoreMySmall3);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMyBig2(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreMyBig2_x + offsetX, scoreMyBig2_y + offsetY, scoreMyBig2_width, scoreMyBig2_height), scoreMyBig2);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMySmall2(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreMySmall2_x + offsetX, scoreMySmall2_y + offsetY, scoreMySmall2_width, scoreMySmall2_height), scoreMySmall2);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMyBig1(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreMyBig1_x + offsetX, scoreMyBig1_y + offsetY, scoreMyBig1_width, scoreMyBig1_height), scoreMyBig1);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMySmall1(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreMySmall1_x + offsetX, scoreMySmall1_y + offsetY, scoreMySmall1_width, scoreMySmall1_height), scoreMySmall1);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreMiddle(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Uses the same tint and offset handling as the other draw methods; only the rectangle and
        // texture differ.
        GUI.DrawTexture(new Rect(scoreMiddle_x + offsetX, scoreMiddle_y + offsetY, scoreMiddle_width, scoreMiddle_height), scoreMiddle);
        GUI.color = runtimeColor;
    }

    /// <summary>
    /// Paints the distance composite by calling its parts in order: background first, then the
    /// three overlapping markers, then the empty text box last on top. The same offset and tint go
    /// to every part, so they move and fade together.
    /// </summary>
    public static void draw_scoreDistance(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        // Drawn first so the parts inside its rectangle appear over it.
        draw_scoreDistance_background(offsetX, offsetY, alpha, r, g, b);
        draw_scoreDistance_uber(offsetX, offsetY, alpha, r, g, b);
        // The three markers always all get drawn here and overlap, so normal covers uber and
        // firstPlace covers both wherever their pixels are not transparent.
        draw_scoreDistance_normal(offsetX, offsetY, alpha, r, g, b);
        draw_scoreDistance_firstPlace(offsetX, offsetY, alpha, r, g, b);
        // The box comes last, so its skin background covers whatever lies under x 1072 to 1168.
        draw_scoreDistance_text_area(offsetX, offsetY, alpha, r, g, b);
    }

    public static void draw_scoreDistance_uber(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreDistance_uber_x + offsetX, scoreDistance_uber_y + offsetY, scoreDistance_uber_width, scoreDistance_uber_height), scoreDistance_uber);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreDistance_normal(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreDistance_normal_x + offsetX, scoreDistance_normal_y + offsetY, scoreDistance_normal_width, scoreDistance_normal_height), scoreDistance_normal);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreDistance_firstPlace(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreDistance_firstPlace_x + offsetX, scoreDistance_firstPlace_y + offsetY, scoreDistance_firstPlace_width, scoreDistance_firstPlace_height), scoreDistance_firstPlace);
        GUI.color = runtimeColor;
    }

    public static void draw_scoreDistance_text_area(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The content string is empty, so only the box style's background and border appear.
        GUI.Box(new Rect(scoreDistance_text_area_x + offsetX, scoreDistance_text_area_y + offsetY, scoreDistance_text_area_width, scoreDistance_text_area_height), "");
        GUI.color = runtimeColor;
    }

    public static void draw_scoreDistance_background(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(scoreDistance_background_x + offsetX, scoreDistance_background_y + offsetY, scoreDistance_background_width, scoreDistance_background_height), scoreDistance_background);
        GUI.color = runtimeColor;
    }

    public static void draw_bossLevel(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Shift it with offsets for motion; the size stays 758 by 277.
        GUI.DrawTexture(new Rect(bossLevel_x + offsetX, bossLevel_y + offsetY, bossLevel_width, bossLevel_height), bossLevel);
        GUI.color = runtimeColor;
    }

    public static void draw_tooSlow(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Its 1953-pixel width is not fitted to the screen, so on a narrower window part of it is
        // clipped off the right edge.
        GUI.DrawTexture(new Rect(tooSlow_x + offsetX, tooSlow_y + offsetY, tooSlow_width, tooSlow_height), tooSlow);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedPlace1(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // The nine dominated banners each draw one fixed texture; choosing which one to show is
        // left to the caller.
        GUI.DrawTexture(new Rect(dominatedPlace1_x + offsetX, dominatedPlace1_y + offsetY, dominatedPlace1_width, dominatedPlace1_height), dominatedPlace1);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedPlace2(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedPlace2_x + offsetX, dominatedPlace2_y + offsetY, dominatedPlace2_width, dominatedPlace2_height), dominatedPlace2);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedPlace3(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedPlace3_x + offsetX, dominatedPlace3_y + offsetY, dominatedPlace3_width, dominatedPlace3_height), dominatedPlace3);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedTop100(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedTop100_x + offsetX, dominatedTop100_y + offsetY, dominatedTop100_width, dominatedTop100_height), dominatedTop100);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedTopTen(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedTopTen_x + offsetX, dominatedTopTen_y + offsetY, dominatedTopTen_width, dominatedTopTen_height), dominatedTopTen);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedNormal(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedNormal_x + offsetX, dominatedNormal_y + offsetY, dominatedNormal_width, dominatedNormal_height), dominatedNormal);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedUber(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedUber_x + offsetX, dominatedUber_y + offsetY, dominatedUber_width, dominatedUber_height), dominatedUber);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedWorse1(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedWorse1_x + offsetX, dominatedWorse1_y + offsetY, dominatedWorse1_width, dominatedWorse1_height), dominatedWorse1);
        GUI.color = runtimeColor;
    }

    public static void draw_dominatedWorse2(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(dominatedWorse2_x + offsetX, dominatedWorse2_y + offsetY, dominatedWorse2_width, dominatedWorse2_height), dominatedWorse2);
        GUI.color = runtimeColor;
    }

    public static void draw_endless(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Draws to the same rectangle as draw_dominatedWorse2, so calling both in one frame stacks
        // the two images exactly.
        GUI.DrawTexture(new Rect(endless_x + offsetX, endless_y + offsetY, endless_width, endless_height), endless);
        GUI.color = runtimeColor;
    }

    public static void draw_dominated(float offsetX=0, float offsetY=0, float alpha=1.0f, float r=1.0f, float g=1.0f, float b=1.0f)
    {
        Color runtimeColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        // Draws to the same rectangle as draw_youDied.
        GUI.DrawTexture(new Rect(dominated_x + offsetX, dominated_y + offsetY, dominated_width, dominated_height), dominated);
        GUI.color = runtimeColor;
    }

    /// <summary>
    /// Draws every element at its base position with no offset and full opacity, in declaration
    /// order (the distance background before the parts it holds), so later entries cover earlier
    /// ones where they overlap. The full-size elements
    /// (youDied, tooSlow, dominated) cover most of the layout. Expect stacked images, not a single
    /// readable message.
    /// </summary>
    public static void draw_document()
    {
        // Every call below uses the defaults: no offset, full opacity and white tint.
        draw_killedBylbl_area();
        // The killedBy image, drawn second, covers the label box drawn just before it.
        draw_killedBy();
        // Drawn third, this 1450 by 811 image covers killedBy and the label box wherever it is
        // opaque.
        draw_youDied();
        draw_scoreMyBig3();
        draw_scoreMySmall3();
        draw_scoreMyBig2();
        draw_scoreMySmall2();
        draw_scoreMyBig1();
        draw_scoreMySmall1();
        draw_scoreMiddle();
        // These five calls repeat the order of draw_scoreDistance but call each part directly.
        draw_scoreDistance_background();
        draw_scoreDistance_uber();
        draw_scoreDistance_normal();
        draw_scoreDistance_firstPlace();
        draw_scoreDistance_text_area();
        draw_bossLevel();
        // tooSlow spans the full y range of youDied and more width, so it covers nearly all
        // elements drawn before it.
        draw_tooSlow();
        // The banners from here to draw_endless all sit near y 479, so each one drawn covers the
        // one before.
        draw_dominatedPlace1();
        draw_dominatedPlace2();
        draw_dominatedPlace3();
        draw_dominatedTop100();
        draw_dominatedTopTen();
        draw_dominatedNormal();
        draw_dominatedUber();
        draw_dominatedWorse1();
        draw_dominatedWorse2();
        draw_endless();
        // Drawn last, so it is on top of everything else inside x 319 to 1769 and y 104 to 915.
        draw_dominated();
    }
}
