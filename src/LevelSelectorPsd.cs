/*
 * Describes a level-selection screen as static layout data and draws it with Unity's
 * immediate-mode GUI. init loads two atlas textures into atlases once. Each textured element then
 * draws the atlas picked by its _uv_id, cropped to the normalized region in its _uv, at its _rect
 * shifted by the caller's offset, with GUI.color tinted for the call and restored afterwards. The
 * button_ methods reuse the same rectangles as click targets: they paint on Repaint where a
 * texture exists, and on a left MouseDown inside the rectangle they return true and consume the
 * event. Group methods and draw_document call the element methods in a fixed order, and that order
 * decides what paints over what.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the class works as one shared table of layout values plus drawing
/// helpers. Callers never create an instance; they call init once and then the draw_ and button_
/// methods, usually from inside an OnGUI pass.
/// </summary>
public class LevelSelectorPsd {
  /// <summary>
  /// Fills the two atlas slots that the textured draw methods read through atlases[..._uv_id]. It
  /// must run before any of them, because the draw methods do not check whether a slot is filled.
  /// Repeated calls do nothing.
  /// </summary>
  public static void init() {
    // The early return makes init idempotent. Only the first call reaches Resources.Load, so
    // calling init at the start of every OnGUI costs just this flag check.
    if (inited) return;
    // The flag is set before either load runs. If a load comes back null because the asset is
    // missing, later calls to init will not try again, and the slot stays null.
    inited = true;
    // Slot 0 is the atlas for every element whose _uv_id is 0, which is all of them except
    // rightExtendedGlow and playLevelHighlight.
    atlases[0] = Resources.Load<Texture>("UI/LevelSelectorPsdAtlas0");
    // Slot 1 is referenced only by rightExtendedGlow_uv_id and playLevelHighlight_uv_id. Their UV
    // rectangles are positions inside this second texture, not inside slot 0.
    atlases[1] = Resources.Load<Texture>("UI/LevelSelectorPsdAtlas1");
  }

  /// <summary>
  /// Indexed directly by the _uv_id fields, whose values here are only 0 and 1. Setting an id to 2
  /// or more would make that draw call throw IndexOutOfRangeException. The array is public, so code
  /// outside can swap a texture, and every later draw of an element with that id will use the new
  /// one.
  /// </summary>
  public static Texture[] atlases = new Texture[2];
  /// <summary>
  /// Private, so init is the only place that sets it. It is never reset in this class, so init
  /// cannot be made to load again.
  /// </summary>
  static bool inited = false;

  /// <summary>
  /// Outer bounds of the elevator group, x 1251–1628 and y 0–830. That is the union of its parts:
  /// the left and right edges come from the masks and foreground (1251 + 377 = 1628), the top from
  /// chains (y 0), and the bottom from background (738 + 92 = 830).
  /// </summary>
  public static Rect  elevator_rect = new Rect(1251f, 0f, 377f, 830f);
  /// <summary>
  /// Each element has up to three fields. _rect is its place on screen in GUI pixels, with y
  /// growing downward. _uv is the normalized 0–1 sub-rectangle of the atlas to sample. _uv_id is
  /// the index into atlases. Entries with only a _rect are the _area kind, which draw as an empty
  /// GUI.Box.
  /// </summary>
  public static Rect  elevator_SecondDlcLevelSelectMask_rect = new Rect(1311f, 371f, 249f, 166f);
  /// <summary>
  /// The UV values are fractions of the atlas size, not pixels, so they stay correct only while the
  /// atlas keeps the same layout. Moving a sprite inside the atlas means recomputing this
  /// rectangle; changing the on-screen size means editing the _rect instead.
  /// </summary>
  public static Rect  elevator_SecondDlcLevelSelectMask_uv = new Rect(0.00048828125f, 0.91845703f, 0.12158203f, 0.08105469f);
  public static int   elevator_SecondDlcLevelSelectMask_uv_id = 0;
  /// <summary>
  /// Uses exactly the same screen rectangle as elevator_foreground_rect but samples a different
  /// atlas region, so the two are alternative images for one frame.
  /// </summary>
  public static Rect  elevator_DSotMLevelSelectMask_rect = new Rect(1251f, 294f, 377f, 491f);
  public static Rect  elevator_DSotMLevelSelectMask_uv = new Rect(0.123046875f, 0.7597656f, 0.18408203f, 0.2397461f);
  public static int   elevator_DSotMLevelSelectMask_uv_id = 0;
  /// <summary>
  /// Has the same rectangle as elevator_locked_rect. Drawing one after the other puts the second
  /// exactly on top of the first, and their button_ methods test the same hit area.
  /// </summary>
  public static Rect  elevator_lockedHover_rect = new Rect(1358f, 390f, 66f, 54f);
  public static Rect  elevator_lockedHover_uv = new Rect(0.00048828125f, 0.8911133f, 0.032226562f, 0.026367188f);
  public static int   elevator_lockedHover_uv_id = 0;
  public static Rect  elevator_locked_rect = new Rect(1358f, 390f, 66f, 54f);
  public static Rect  elevator_locked_uv = new Rect(0.033691406f, 0.8911133f, 0.032226562f, 0.026367188f);
  public static int   elevator_locked_uv_id = 0;
  /// <summary>
  /// Sits inside the background glow's rectangle: the glow spans x 1351–1432 and y 385–453, and
  /// this spans x 1384–1399 and y 402–434. Offsets keep the two aligned because both get the same
  /// shift.
  /// </summary>
  public static Rect  elevator_exclamation_rect = new Rect(1384f, 402f, 15f, 32f);
  public static Rect  elevator_exclamation_uv = new Rect(0.06689453f, 0.90185547f, 0.0073242188f, 0.015625f);
  public static int   elevator_exclamation_uv_id = 0;
  /// <summary>
  /// Slightly larger than the exclamation itself: 23×33 at (1380, 403) against 15×32 at (1384,
  /// 402).
  /// </summary>
  public static Rect  elevator_exclamationGlow_rect = new Rect(1380f, 403f, 23f, 33f);
  public static Rect  elevator_exclamationGlow_uv = new Rect(0.07519531f, 0.9013672f, 0.011230469f, 0.016113281f);
  public static int   elevator_exclamationGlow_uv_id = 0;
  /// <summary>
  /// The widest piece of the exclamation set at 81×68. It is also the largest hit area among the
  /// marker buttons around (1358–1432, 385–453).
  /// </summary>
  public static Rect  elevator_exclamationBackgroundGlow_rect = new Rect(1351f, 385f, 81f, 68f);
  public static Rect  elevator_exclamationBackgroundGlow_uv = new Rect(0.06689453f, 0.8671875f, 0.03955078f, 0.033203125f);
  public static int   elevator_exclamationBackgroundGlow_uv_id = 0;
  /// <summary>
  /// The hover frame reaches past elevator_unlocked_rect by 5 px on the left and right (1366 to
  /// 1416 against 1371 to 1411) and by 4 px above and below (389 to 445 against 393 to 441). So its
  /// button hit area is a little larger than the plain icon's.
  /// </summary>
  public static Rect  elevator_unlockedHover_rect = new Rect(1366f, 389f, 50f, 56f);
  public static Rect  elevator_unlockedHover_uv = new Rect(0.00048828125f, 0.86279297f, 0.024414062f, 0.02734375f);
  public static int   elevator_unlockedHover_uv_id = 0;
  /// <summary>
  /// Same rectangle as elevator_current_rect. The two differ only in the atlas row they sample (UV
  /// y 0.8666992 against 0.84228516).
  /// </summary>
  public static Rect  elevator_unlocked_rect = new Rect(1371f, 393f, 40f, 48f);
  public static Rect  elevator_unlocked_uv = new Rect(0.025878906f, 0.8666992f, 0.01953125f, 0.0234375f);
  public static int   elevator_unlocked_uv_id = 0;
  /// <summary>
  /// Two pixels taller than the unlocked hover (58 against 56) and starts one pixel higher, so
  /// hover frames for the two states do not fully match.
  /// </summary>
  public static Rect  elevator_currentHover_rect = new Rect(1366f, 388f, 50f, 58f);
  public static Rect  elevator_currentHover_uv = new Rect(0.04638672f, 0.8378906f, 0.024414062f, 0.028320312f);
  public static int   elevator_currentHover_uv_id = 0;
  public static Rect  elevator_current_rect = new Rect(1371f, 393f, 40f, 48f);
  public static Rect  elevator_current_uv = new Rect(0.025878906f, 0.84228516f, 0.01953125f, 0.0234375f);
  public static int   elevator_current_uv_id = 0;
  /// <summary>
  /// Shares its rectangle with elevator_DSotMLevelSelectMask_rect and has no button_ method, so it
  /// is purely visual.
  /// </summary>
  public static Rect  elevator_foreground_rect = new Rect(1251f, 294f, 377f, 491f);
  public static Rect  elevator_foreground_uv = new Rect(0.30810547f, 0.7597656f, 0.18408203f, 0.2397461f);
  public static int   elevator_foreground_uv_id = 0;
  /// <summary>
  /// saw4 and saw3 sample the same atlas region and differ only in x (1510 against 1295). One
  /// sprite is reused at two places on the same row, y 308.
  /// </summary>
  public static Rect  elevator_saw4_rect = new Rect(1510f, 308f, 71f, 70f);
  public static Rect  elevator_saw4_uv = new Rect(0.00048828125f, 0.8071289f, 0.03466797f, 0.034179688f);
  public static int   elevator_saw4_uv_id = 0;
  public static Rect  elevator_saw3_rect = new Rect(1295f, 308f, 71f, 70f);
  public static Rect  elevator_saw3_uv = new Rect(0.00048828125f, 0.8071289f, 0.03466797f, 0.034179688f);
  public static int   elevator_saw3_uv_id = 0;
  /// <summary>
  /// saw2 and saw1 also share one region, drawn at 82×82 on the row y 724. Changing this UV also
  /// changes saw1's look only if saw1_uv is edited too, because the values are separate fields.
  /// </summary>
  public static Rect  elevator_saw2_rect = new Rect(1521f, 724f, 82f, 82f);
  public static Rect  elevator_saw2_uv = new Rect(0.071777344f, 0.8261719f, 0.040039062f, 0.040039062f);
  public static int   elevator_saw2_uv_id = 0;
  public static Rect  elevator_saw1_rect = new Rect(1275f, 724f, 82f, 82f);
  public static Rect  elevator_saw1_uv = new Rect(0.071777344f, 0.8261719f, 0.040039062f, 0.040039062f);
  public static int   elevator_saw1_uv_id = 0;
  /// <summary>
  /// Its bottom edge, 738 + 92 = 830, sets the bottom of elevator_rect.
  /// </summary>
  public static Rect  elevator_background_rect = new Rect(1271f, 738f, 327f, 92f);
  public static Rect  elevator_background_uv = new Rect(0.49316406f, 0.95458984f, 0.15966797f, 0.044921875f);
  public static int   elevator_background_uv_id = 0;
  /// <summary>
  /// Runs from the top of the screen (y 0) down to 577, and is the only elevator part that starts
  /// at y 0.
  /// </summary>
  public static Rect  elevator_chains_rect = new Rect(1354f, 0f, 171f, 577f);
  public static Rect  elevator_chains_uv = new Rect(0.036132812f, 0.5551758f, 0.083496094f, 0.27001953f);
  public static int   elevator_chains_uv_id = 0;
  /// <summary>
  /// Draws all eighteen elevator parts with one shared offset and tint, including every state
  /// variant (locked, unlocked, current and their hovers) at once. Showing a single state means
  /// calling the individual element methods instead. It has no hit testing; clicks need the button_
  /// methods.
  /// </summary>
  public static void draw_elevator(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    // Immediate-mode GUI paints in call order, so each line here covers the ones before it where
    // it overlaps. The mask drawn first ends up at the bottom, and chains, drawn last, ends up on
    // top.
    draw_elevator_SecondDlcLevelSelectMask( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_DSotMLevelSelectMask( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_lockedHover( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_locked( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_exclamation( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_exclamationGlow( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_exclamationBackgroundGlow( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_unlockedHover( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_unlocked( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_currentHover( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_current( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_foreground( offsetX, offsetY, alpha, r, g, b );
    // The saws, background and chains come after foreground, so where they overlap it they paint
    // over it.
    draw_elevator_saw4( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_saw3( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_saw2( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_saw1( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_background( offsetX, offsetY, alpha, r, g, b );
    draw_elevator_chains( offsetX, offsetY, alpha, r, g, b );
  }

  
  /// <summary>
  /// Shows the pattern that every single-element draw method here follows: save GUI.color, set the
  /// tint, draw the atlas region at the offset rectangle, then put the color back. With the
  /// defaults (offset 0, all channels 1) it draws untinted at the authored spot.
  /// </summary>
  public static void draw_elevator_SecondDlcLevelSelectMask(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    // Keeps the caller's color so it can be put back after this draw. Without this, the tint set
    // below would carry over to every GUI call that follows in the pass.
    Color c = GUI.color;
    // GUI.color multiplies the texture's colors, so 1,1,1,1 leaves the art unchanged. For example,
    // alpha 0.5 draws the art at half opacity, and r = 0 removes its red channel.
    GUI.color = new Color(r,g,b, alpha );
    // The offset moves the rectangle but never resizes it. For example, offsetX = 100 puts the
    // mask at x 1311 + 100 = 1411, still 249 wide. The texture comes from the atlas slot named by
    // the _uv_id field.
    GUI.DrawTextureWithTexCoords( new Rect( elevator_SecondDlcLevelSelectMask_rect.x + offsetX, elevator_SecondDlcLevelSelectMask_rect.y + offsetY, elevator_SecondDlcLevelSelectMask_rect.width, elevator_SecondDlcLevelSelectMask_rect.height), atlases[elevator_SecondDlcLevelSelectMask_uv_id], elevator_SecondDlcLevelSelectMask_uv );
    // Restores the color saved above, so a group method that calls many element methods sees the
    // caller's tint unchanged between calls.
    GUI.color = c;
  }

  /// <summary>
  /// Turns the element into a clickable image. During Repaint it draws, and during MouseDown it
  /// checks a left click inside the offset rectangle. It returns true only in the MouseDown pass
  /// that hits, so the caller should act on the true result and not wait for a later pass.
  /// </summary>
  public static bool button_elevator_SecondDlcLevelSelectMask(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    // Requesting an id on every call, whatever the event, keeps IMGUI's id sequence the same
    // across Layout, Repaint and MouseDown passes. Skipping this call in some passes would shift
    // the ids of every control called after it.
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    // Gets the current event's type as it applies to this control. The branches below compare
    // against that value, not against Event.current.type.
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    // Drawing happens only in the Repaint pass. Layout and other passes draw nothing, which avoids
    // emitting duplicate draw commands.
    if ( eventType == EventType.Repaint ){
      draw_elevator_SecondDlcLevelSelectMask( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      // Rect is a struct, so r2 is a copy. Shifting it here does not move the static field, and
      // the next call starts again from the authored position.
      Rect r2 = elevator_SecondDlcLevelSelectMask_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      // Button 0 is the primary mouse button. Rect.Contains includes the left and top edges and
      // excludes the right and bottom ones. For example, a cursor at (1311, 371) hits this mask,
      // while one at (1560, 400) misses it, because 1311 + 249 = 1560. The position comes from
      // GameCursor, not from the event itself.
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        // Raises the GUI-wide changed flag, so a caller using GUI.changed or a change check sees
        // that this click changed something.
        GUI.changed = true;
        // Marks the event as used, so controls called later in the same pass see it as
        // EventType.Used and do not fire as well. When hit areas overlap, the button evaluated
        // first takes the click.
        Event.current.Use();
      }
    }
    // False for every pass except a left MouseDown inside the area, including the Repaint pass
    // that draws the button.
    return result;
  }

  /// <summary>
  /// Draws into the same 377×491 frame as draw_elevator_foreground, from a different part of the
  /// atlas.
  /// </summary>
  public static void draw_elevator_DSotMLevelSelectMask(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_DSotMLevelSelectMask_rect.x + offsetX, elevator_DSotMLevelSelectMask_rect.y + offsetY, elevator_DSotMLevelSelectMask_rect.width, elevator_DSotMLevelSelectMask_rect.height), atlases[elevator_DSotMLevelSelectMask_uv_id], elevator_DSotMLevelSelectMask_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Its hit area, x 1251–1628 by y 294–785, encloses every locked, unlocked and current marker. If
  /// this button is evaluated before a marker's button, it consumes the click first and the
  /// marker's button returns false.
  /// </summary>
  public static bool button_elevator_DSotMLevelSelectMask(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_DSotMLevelSelectMask( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_DSotMLevelSelectMask_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the locked hover frame. It has the same rectangle as draw_elevator_locked, so whichever
  /// of the two is drawn later is the one that shows.
  /// </summary>
  public static void draw_elevator_lockedHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_lockedHover_rect.x + offsetX, elevator_lockedHover_rect.y + offsetY, elevator_lockedHover_rect.width, elevator_lockedHover_rect.height), atlases[elevator_lockedHover_uv_id], elevator_lockedHover_uv );
    GUI.color = c;
  }

  /// <summary>
  /// The alpha and tint reach only the drawing, not the hit test. Even at alpha 0 the button still
  /// returns true for a click inside (1358–1424, 390–444).
  /// </summary>
  public static bool button_elevator_lockedHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_lockedHover( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_lockedHover_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the locked marker at 66×54. Shown together with its hover version, it depends on call
  /// order to decide which one is visible.
  /// </summary>
  public static void draw_elevator_locked(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_locked_rect.x + offsetX, elevator_locked_rect.y + offsetY, elevator_locked_rect.width, elevator_locked_rect.height), atlases[elevator_locked_uv_id], elevator_locked_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Tests the same rectangle as button_elevator_lockedHover. When both are called in one pass, the
  /// one called first reports the click and uses the event.
  /// </summary>
  public static bool button_elevator_locked(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_locked( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_locked_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the small exclamation sprite, 15×32, inside its glow frames.
  /// </summary>
  public static void draw_elevator_exclamation(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_exclamation_rect.x + offsetX, elevator_exclamation_rect.y + offsetY, elevator_exclamation_rect.width, elevator_exclamation_rect.height), atlases[elevator_exclamation_uv_id], elevator_exclamation_uv );
    GUI.color = c;
  }

  /// <summary>
  /// A narrow target: a click counts only for x from 1384 up to but not including 1399, and y from
  /// 402 up to 434, plus any offset.
  /// </summary>
  public static bool button_elevator_exclamation(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_exclamation( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_exclamation_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the inner glow, which surrounds the exclamation by a few pixels on each side.
  /// </summary>
  public static void draw_elevator_exclamationGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_exclamationGlow_rect.x + offsetX, elevator_exclamationGlow_rect.y + offsetY, elevator_exclamationGlow_rect.width, elevator_exclamationGlow_rect.height), atlases[elevator_exclamationGlow_uv_id], elevator_exclamationGlow_uv );
    GUI.color = c;
  }

  /// <summary>
  /// The hit area is 23×33 at (1380, 403). It covers the exclamation sprite's area, so if both
  /// buttons are used, the order of calls decides which one gets the click.
  /// </summary>
  public static bool button_elevator_exclamationGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_exclamationGlow( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_exclamationGlow_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the broad glow behind the exclamation. In draw_elevator it comes after the exclamation
  /// and inner glow, so it paints over them where they overlap.
  /// </summary>
  public static void draw_elevator_exclamationBackgroundGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_exclamationBackgroundGlow_rect.x + offsetX, elevator_exclamationBackgroundGlow_rect.y + offsetY, elevator_exclamationBackgroundGlow_rect.width, elevator_exclamationBackgroundGlow_rect.height), atlases[elevator_exclamationBackgroundGlow_uv_id], elevator_exclamationBackgroundGlow_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Its 81×68 area also covers the locked, unlocked and current markers (for example the locked
  /// marker at 1358–1424, 390–444). Evaluated first, it would take their clicks.
  /// </summary>
  public static bool button_elevator_exclamationBackgroundGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_exclamationBackgroundGlow( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_exclamationBackgroundGlow_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the hover frame for an unlocked level, slightly larger than the plain unlocked icon.
  /// </summary>
  public static void draw_elevator_unlockedHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_unlockedHover_rect.x + offsetX, elevator_unlockedHover_rect.y + offsetY, elevator_unlockedHover_rect.width, elevator_unlockedHover_rect.height), atlases[elevator_unlockedHover_uv_id], elevator_unlockedHover_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Accepts clicks in a band 5 px wider on each side and 4 px taller above and below than
  /// button_elevator_unlocked, so calling this one instead gives a larger target.
  /// </summary>
  public static bool button_elevator_unlockedHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_unlockedHover( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_unlockedHover_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the unlocked icon at 40×48. It uses the same rectangle as draw_elevator_current.
  /// </summary>
  public static void draw_elevator_unlocked(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_unlocked_rect.x + offsetX, elevator_unlocked_rect.y + offsetY, elevator_unlocked_rect.width, elevator_unlocked_rect.height), atlases[elevator_unlocked_uv_id], elevator_unlocked_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Same hit area as button_elevator_current, so callers normally use only one of the two for a
  /// given level.
  /// </summary>
  public static bool button_elevator_unlocked(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_unlocked( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_unlocked_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the hover frame for the current level: 50×58 at (1366, 388).
  /// </summary>
  public static void draw_elevator_currentHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_currentHover_rect.x + offsetX, elevator_currentHover_rect.y + offsetY, elevator_currentHover_rect.width, elevator_currentHover_rect.height), atlases[elevator_currentHover_uv_id], elevator_currentHover_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Hit area x 1366–1416, y 388–446 before offset.
  /// </summary>
  public static bool button_elevator_currentHover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_currentHover( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_currentHover_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the current-level icon, which has the same size and place as the unlocked icon.
  /// </summary>
  public static void draw_elevator_current(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_current_rect.x + offsetX, elevator_current_rect.y + offsetY, elevator_current_rect.width, elevator_current_rect.height), atlases[elevator_current_uv_id], elevator_current_uv );
    GUI.color = c;
  }

  /// <summary>
  /// A click at (1371, 393) counts, because both edges are inclusive at the top-left. A click at
  /// (1411, 393) does not, because 1371 + 40 = 1411 is excluded.
  /// </summary>
  public static bool button_elevator_current(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_elevator_current( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = elevator_current_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the elevator frame art over the masks and markers drawn before it. Element methods with
  /// no button_ version, like this one, are purely visual.
  /// </summary>
  public static void draw_elevator_foreground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_foreground_rect.x + offsetX, elevator_foreground_rect.y + offsetY, elevator_foreground_rect.width, elevator_foreground_rect.height), atlases[elevator_foreground_uv_id], elevator_foreground_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Right upper saw. It samples the same atlas region as saw3, so editing the art changes both.
  /// </summary>
  public static void draw_elevator_saw4(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_saw4_rect.x + offsetX, elevator_saw4_rect.y + offsetY, elevator_saw4_rect.width, elevator_saw4_rect.height), atlases[elevator_saw4_uv_id], elevator_saw4_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Left upper saw, drawn at x 1295 with the same region as saw4.
  /// </summary>
  public static void draw_elevator_saw3(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_saw3_rect.x + offsetX, elevator_saw3_rect.y + offsetY, elevator_saw3_rect.width, elevator_saw3_rect.height), atlases[elevator_saw3_uv_id], elevator_saw3_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Right lower saw, 82×82 at (1521, 724). It shares its atlas region with saw1.
  /// </summary>
  public static void draw_elevator_saw2(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_saw2_rect.x + offsetX, elevator_saw2_rect.y + offsetY, elevator_saw2_rect.width, elevator_saw2_rect.height), atlases[elevator_saw2_uv_id], elevator_saw2_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Left lower saw at x 1275, the mirror position of saw2 on the same row.
  /// </summary>
  public static void draw_elevator_saw1(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_saw1_rect.x + offsetX, elevator_saw1_rect.y + offsetY, elevator_saw1_rect.width, elevator_saw1_rect.height), atlases[elevator_saw1_uv_id], elevator_saw1_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the 327×92 strip at the bottom of the elevator group, ending at y 830.
  /// </summary>
  public static void draw_elevator_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_background_rect.x + offsetX, elevator_background_rect.y + offsetY, elevator_background_rect.width, elevator_background_rect.height), atlases[elevator_background_uv_id], elevator_background_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the chains from the top of the screen. In draw_elevator it is the last call, so it ends
  /// up on top of every other elevator part.
  /// </summary>
  public static void draw_elevator_chains(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( elevator_chains_rect.x + offsetX, elevator_chains_rect.y + offsetY, elevator_chains_rect.width, elevator_chains_rect.height), atlases[elevator_chains_uv_id], elevator_chains_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Outer bounds of the slider group. They are identical to slider_background_rect: x 358–1626 and
  /// y 865–1098, which runs past the 1080 height that the side glows use.
  /// </summary>
  public static Rect  slider_rect = new Rect(358f, 865f, 1268f, 233f);
  /// <summary>
  /// A 53×53 piece near the right end of the slider, at (1476, 971).
  /// </summary>
  public static Rect  slider_foreground_rect = new Rect(1476f, 971f, 53f, 53f);
  public static Rect  slider_foreground_uv = new Rect(0.00048828125f, 0.78027344f, 0.025878906f, 0.025878906f);
  public static int   slider_foreground_uv_id = 0;
  /// <summary>
  /// The three lock icons share one atlas region and one y of 1015, and differ only in x:
  /// lockElevator at 458, lockBoss at 1341, lockSecret at 1428.
  /// </summary>
  public static Rect  slider_lockBoss_rect = new Rect(1341f, 1015f, 34f, 49f);
  public static Rect  slider_lockBoss_uv = new Rect(0.00048828125f, 0.7553711f, 0.016601562f, 0.023925781f);
  public static int   slider_lockBoss_uv_id = 0;
  public static Rect  slider_lockSecret_rect = new Rect(1428f, 1015f, 34f, 49f);
  public static Rect  slider_lockSecret_uv = new Rect(0.00048828125f, 0.7553711f, 0.016601562f, 0.023925781f);
  public static int   slider_lockSecret_uv_id = 0;
  public static Rect  slider_lockElevator_rect = new Rect(458f, 1015f, 34f, 49f);
  public static Rect  slider_lockElevator_uv = new Rect(0.00048828125f, 0.7553711f, 0.016601562f, 0.023925781f);
  public static int   slider_lockElevator_uv_id = 0;
  /// <summary>
  /// A wider hint frame, 230×47 starting at x 360, beside the compact hint at x 438. The two sit
  /// near the same place with different widths.
  /// </summary>
  public static Rect  slider_hintLong_rect = new Rect(360f, 905f, 230f, 47f);
  public static Rect  slider_hintLong_uv = new Rect(0.6538086f, 0.9765625f, 0.11230469f, 0.022949219f);
  public static int   slider_hintLong_uv_id = 0;
  public static Rect  slider_hint_rect = new Rect(438f, 903f, 71f, 50f);
  public static Rect  slider_hint_uv = new Rect(0.00048828125f, 0.72998047f, 0.03466797f, 0.024414062f);
  public static int   slider_hint_uv_id = 0;
  /// <summary>
  /// A tiny 18×21 marker at (495, 1001), near the right edge of the slot area.
  /// </summary>
  public static Rect  slider_peak_rect = new Rect(495f, 1001f, 18f, 21f);
  public static Rect  slider_peak_uv = new Rect(0.036132812f, 0.8310547f, 0.0087890625f, 0.010253906f);
  public static int   slider_peak_uv_id = 0;
  /// <summary>
  /// The uber skull is larger than the normal one (31×34 against 22×24) and sits higher and to the
  /// right.
  /// </summary>
  public static Rect  slider_skullUber_rect = new Rect(481f, 960f, 31f, 34f);
  public static Rect  slider_skullUber_uv = new Rect(0.018066406f, 0.7626953f, 0.015136719f, 0.016601562f);
  public static int   slider_skullUber_uv_id = 0;
  public static Rect  slider_skullNormal_rect = new Rect(443f, 969f, 22f, 24f);
  public static Rect  slider_skullNormal_uv = new Rect(0.04638672f, 0.87841797f, 0.0107421875f, 0.01171875f);
  public static int   slider_skullNormal_uv_id = 0;
  /// <summary>
  /// bacon and taunt sit almost on top of each other, at (461, 996) and (462, 997), and are meant
  /// as alternatives in the same spot.
  /// </summary>
  public static Rect  slider_bacon_rect = new Rect(461f, 996f, 24f, 28f);
  public static Rect  slider_bacon_uv = new Rect(0.00048828125f, 0.84814453f, 0.01171875f, 0.013671875f);
  public static int   slider_bacon_uv_id = 0;
  public static Rect  slider_taunt_rect = new Rect(462f, 997f, 22f, 25f);
  public static Rect  slider_taunt_uv = new Rect(0.013183594f, 0.8496094f, 0.0107421875f, 0.012207031f);
  public static int   slider_taunt_uv_id = 0;
  /// <summary>
  /// hover and selected share the rectangle (427, 944, 93, 87) and draw different atlas regions
  /// there.
  /// </summary>
  public static Rect  slider_hover_rect = new Rect(427f, 944f, 93f, 87f);
  public static Rect  slider_hover_uv = new Rect(0.76708984f, 0.95703125f, 0.045410156f, 0.04248047f);
  public static int   slider_hover_uv_id = 0;
  public static Rect  slider_selected_rect = new Rect(427f, 944f, 93f, 87f);
  public static Rect  slider_selected_uv = new Rect(0.6538086f, 0.93310547f, 0.045410156f, 0.04248047f);
  public static int   slider_selected_uv_id = 0;
  /// <summary>
  /// Carries no UV, so draw_slider_slot_area shows it as a plain box marking the slot's 81×69
  /// region.
  /// </summary>
  public static Rect  slider_slot_area_rect = new Rect(434f, 957f, 81f, 69f);
  /// <summary>
  /// The glow frame is 101×87 at (423, 948), a little wider than the hover frame and shifted 4 px
  /// down.
  /// </summary>
  public static Rect  slider_elevatorGlow_rect = new Rect(423f, 948f, 101f, 87f);
  public static Rect  slider_elevatorGlow_uv = new Rect(0.7001953f, 0.93310547f, 0.049316406f, 0.04248047f);
  public static int   slider_elevatorGlow_uv_id = 0;
  public static Rect  slider_elevatorIcon_rect = new Rect(461f, 957f, 25f, 48f);
  public static Rect  slider_elevatorIcon_uv = new Rect(0.107421875f, 0.89404297f, 0.012207031f, 0.0234375f);
  public static int   slider_elevatorIcon_uv_id = 0;
  /// <summary>
  /// Spans the whole slider bar, 1268×233, and samples the widest region in atlas slot 0.
  /// </summary>
  public static Rect  slider_background_rect = new Rect(358f, 865f, 1268f, 233f);
  public static Rect  slider_background_uv = new Rect(0.00048828125f, 0.4404297f, 0.6191406f, 0.11376953f);
  public static int   slider_background_uv_id = 0;
  /// <summary>
  /// Draws all seventeen slider parts with one offset and tint. The small icons come first and
  /// background comes last, so the bar art paints over everything above it wherever the two overlap
  /// and the art is opaque.
  /// </summary>
  public static void draw_slider(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    draw_slider_foreground( offsetX, offsetY, alpha, r, g, b );
    draw_slider_lockBoss( offsetX, offsetY, alpha, r, g, b );
    draw_slider_lockSecret( offsetX, offsetY, alpha, r, g, b );
    draw_slider_lockElevator( offsetX, offsetY, alpha, r, g, b );
    draw_slider_hintLong( offsetX, offsetY, alpha, r, g, b );
    draw_slider_hint( offsetX, offsetY, alpha, r, g, b );
    draw_slider_peak( offsetX, offsetY, alpha, r, g, b );
    draw_slider_skullUber( offsetX, offsetY, alpha, r, g, b );
    draw_slider_skullNormal( offsetX, offsetY, alpha, r, g, b );
    draw_slider_bacon( offsetX, offsetY, alpha, r, g, b );
    draw_slider_taunt( offsetX, offsetY, alpha, r, g, b );
    draw_slider_hover( offsetX, offsetY, alpha, r, g, b );
    draw_slider_selected( offsetX, offsetY, alpha, r, g, b );
    // The only call in this group that draws a GUI.Box instead of atlas art. It uses the current
    // GUI skin's box style, so its look depends on that skin, not on the atlases.
    draw_slider_slot_area( offsetX, offsetY, alpha, r, g, b );
    draw_slider_elevatorGlow( offsetX, offsetY, alpha, r, g, b );
    draw_slider_elevatorIcon( offsetX, offsetY, alpha, r, g, b );
    draw_slider_background( offsetX, offsetY, alpha, r, g, b );
  }

  /// <summary>
  /// Draws the 53×53 piece at the slider's right end.
  /// </summary>
  public static void draw_slider_foreground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_foreground_rect.x + offsetX, slider_foreground_rect.y + offsetY, slider_foreground_rect.width, slider_foreground_rect.height), atlases[slider_foreground_uv_id], slider_foreground_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the lock icon at x 1341 using the shared lock region.
  /// </summary>
  public static void draw_slider_lockBoss(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_lockBoss_rect.x + offsetX, slider_lockBoss_rect.y + offsetY, slider_lockBoss_rect.width, slider_lockBoss_rect.height), atlases[slider_lockBoss_uv_id], slider_lockBoss_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the same lock sprite at x 1428.
  /// </summary>
  public static void draw_slider_lockSecret(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_lockSecret_rect.x + offsetX, slider_lockSecret_rect.y + offsetY, slider_lockSecret_rect.width, slider_lockSecret_rect.height), atlases[slider_lockSecret_uv_id], slider_lockSecret_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the same lock sprite at the left, x 458, beside the slot area.
  /// </summary>
  public static void draw_slider_lockElevator(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_lockElevator_rect.x + offsetX, slider_lockElevator_rect.y + offsetY, slider_lockElevator_rect.width, slider_lockElevator_rect.height), atlases[slider_lockElevator_uv_id], slider_lockElevator_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the long hint frame. Its 230 px width, starting at 360, extends past the slot area on
  /// the left.
  /// </summary>
  public static void draw_slider_hintLong(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_hintLong_rect.x + offsetX, slider_hintLong_rect.y + offsetY, slider_hintLong_rect.width, slider_hintLong_rect.height), atlases[slider_hintLong_uv_id], slider_hintLong_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the short hint frame, 71×50 at (438, 903).
  /// </summary>
  public static void draw_slider_hint(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_hint_rect.x + offsetX, slider_hint_rect.y + offsetY, slider_hint_rect.width, slider_hint_rect.height), atlases[slider_hint_uv_id], slider_hint_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the peak marker at (495, 1001).
  /// </summary>
  public static void draw_slider_peak(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_peak_rect.x + offsetX, slider_peak_rect.y + offsetY, slider_peak_rect.width, slider_peak_rect.height), atlases[slider_peak_uv_id], slider_peak_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the uber skull icon at (481, 960).
  /// </summary>
  public static void draw_slider_skullUber(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_skullUber_rect.x + offsetX, slider_skullUber_rect.y + offsetY, slider_skullUber_rect.width, slider_skullUber_rect.height), atlases[slider_skullUber_uv_id], slider_skullUber_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the normal skull icon at (443, 969).
  /// </summary>
  public static void draw_slider_skullNormal(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_skullNormal_rect.x + offsetX, slider_skullNormal_rect.y + offsetY, slider_skullNormal_rect.width, slider_skullNormal_rect.height), atlases[slider_skullNormal_uv_id], slider_skullNormal_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the bacon icon. It occupies nearly the same 24×28 space as the taunt icon.
  /// </summary>
  public static void draw_slider_bacon(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_bacon_rect.x + offsetX, slider_bacon_rect.y + offsetY, slider_bacon_rect.width, slider_bacon_rect.height), atlases[slider_bacon_uv_id], slider_bacon_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the taunt icon one pixel right and down from the bacon icon.
  /// </summary>
  public static void draw_slider_taunt(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_taunt_rect.x + offsetX, slider_taunt_rect.y + offsetY, slider_taunt_rect.width, slider_taunt_rect.height), atlases[slider_taunt_uv_id], slider_taunt_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the hover frame around the slot. Selected uses the same rectangle.
  /// </summary>
  public static void draw_slider_hover(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_hover_rect.x + offsetX, slider_hover_rect.y + offsetY, slider_hover_rect.width, slider_hover_rect.height), atlases[slider_hover_uv_id], slider_hover_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the selected frame. It is drawn after hover in draw_slider, so when both are drawn it
  /// covers hover.
  /// </summary>
  public static void draw_slider_selected(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_selected_rect.x + offsetX, slider_selected_rect.y + offsetY, slider_selected_rect.width, slider_selected_rect.height), atlases[slider_selected_uv_id], slider_selected_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws a region marker, not art: an empty-label GUI.Box, tinted like the textured elements. It
  /// has no _uv_id, so it works even before init loads the atlases.
  /// </summary>
  public static void draw_slider_slot_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( slider_slot_area_rect.x + offsetX, slider_slot_area_rect.y + offsetY, slider_slot_area_rect.width, slider_slot_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the elevator glow frame around the slot.
  /// </summary>
  public static void draw_slider_elevatorGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_elevatorGlow_rect.x + offsetX, slider_elevatorGlow_rect.y + offsetY, slider_elevatorGlow_rect.width, slider_elevatorGlow_rect.height), atlases[slider_elevatorGlow_uv_id], slider_elevatorGlow_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the 25×48 elevator icon at (461, 957).
  /// </summary>
  public static void draw_slider_elevatorIcon(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_elevatorIcon_rect.x + offsetX, slider_elevatorIcon_rect.y + offsetY, slider_elevatorIcon_rect.width, slider_elevatorIcon_rect.height), atlases[slider_elevatorIcon_uv_id], slider_elevatorIcon_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the slider bar art across its full 1268 px width.
  /// </summary>
  public static void draw_slider_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( slider_background_rect.x + offsetX, slider_background_rect.y + offsetY, slider_background_rect.width, slider_background_rect.height), atlases[slider_background_uv_id], slider_background_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Box area for text inside the key lock panel, 181×36 at (873, 500). It lies within
  /// lockKeyBackground_rect, which spans x 856–1070 and y 500–656.
  /// </summary>
  public static Rect  lockKeyText_area_rect = new Rect(873f, 500f, 181f, 36f);
  /// <summary>
  /// The key sprite, 116×117 at (905, 493), starting 7 px above its background panel.
  /// </summary>
  public static Rect  lockKey_rect = new Rect(905f, 493f, 116f, 117f);
  public static Rect  lockKey_uv = new Rect(0.49316406f, 0.8964844f, 0.056640625f, 0.057128906f);
  public static int   lockKey_uv_id = 0;
  /// <summary>
  /// The key panel uses the same atlas region as lockBackground. The two panels differ only in
  /// position: y 500 here against 264.
  /// </summary>
  public static Rect  lockKeyBackground_rect = new Rect(856f, 500f, 214f, 156f);
  public static Rect  lockKeyBackground_uv = new Rect(0.55078125f, 0.85595703f, 0.10449219f, 0.076171875f);
  public static int   lockKeyBackground_uv_id = 0;
  /// <summary>
  /// Text box for the second lock panel at y 263, one pixel above that panel's top edge (264).
  /// </summary>
  public static Rect  lockText_area_rect = new Rect(873f, 263f, 181f, 36f);
  /// <summary>
  /// The skull, bacon and taunt lock icons sit in almost the same spot near (931–991, 286–353) and
  /// are meant as alternatives for one panel.
  /// </summary>
  public static Rect  lockSkull_rect = new Rect(933f, 290f, 58f, 63f);
  public static Rect  lockSkull_uv = new Rect(0.00048828125f, 0.6982422f, 0.028320312f, 0.030761719f);
  public static int   lockSkull_uv_id = 0;
  public static Rect  lockBacon_rect = new Rect(945f, 294f, 32f, 55f);
  public static Rect  lockBacon_uv = new Rect(0.00048828125f, 0.67041016f, 0.015625f, 0.026855469f);
  public static int   lockBacon_uv_id = 0;
  public static Rect  lockTaunt_rect = new Rect(931f, 286f, 58f, 66f);
  public static Rect  lockTaunt_uv = new Rect(0.00048828125f, 0.63720703f, 0.028320312f, 0.032226562f);
  public static int   lockTaunt_uv_id = 0;
  /// <summary>
  /// The second panel shares its atlas region with lockKeyBackground, 236 px higher (500 − 264).
  /// </summary>
  public static Rect  lockBackground_rect = new Rect(856f, 264f, 214f, 156f);
  public static Rect  lockBackground_uv = new Rect(0.55078125f, 0.85595703f, 0.10449219f, 0.076171875f);
  public static int   lockBackground_uv_id = 0;
  /// <summary>
  /// These lock-panel elements have no group method; draw_document calls each of them on its own.
  /// The box has no texture, so it shows the skin's box style wherever text is meant to go.
  /// </summary>
  public static void draw_lockKeyText_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( lockKeyText_area_rect.x + offsetX, lockKeyText_area_rect.y + offsetY, lockKeyText_area_rect.width, lockKeyText_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the key sprite. Drawn before lockKeyBackground, it ends up under that panel wherever the
  /// two overlap.
  /// </summary>
  public static void draw_lockKey(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockKey_rect.x + offsetX, lockKey_rect.y + offsetY, lockKey_rect.width, lockKey_rect.height), atlases[lockKey_uv_id], lockKey_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the key panel background at (856, 500).
  /// </summary>
  public static void draw_lockKeyBackground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockKeyBackground_rect.x + offsetX, lockKeyBackground_rect.y + offsetY, lockKeyBackground_rect.width, lockKeyBackground_rect.height), atlases[lockKeyBackground_uv_id], lockKeyBackground_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the empty marker box for the second lock panel's text.
  /// </summary>
  public static void draw_lockText_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( lockText_area_rect.x + offsetX, lockText_area_rect.y + offsetY, lockText_area_rect.width, lockText_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the skull variant of the lock icon.
  /// </summary>
  public static void draw_lockSkull(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockSkull_rect.x + offsetX, lockSkull_rect.y + offsetY, lockSkull_rect.width, lockSkull_rect.height), atlases[lockSkull_uv_id], lockSkull_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the bacon variant. At 32×55 it is narrower and taller than the skull.
  /// </summary>
  public static void draw_lockBacon(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockBacon_rect.x + offsetX, lockBacon_rect.y + offsetY, lockBacon_rect.width, lockBacon_rect.height), atlases[lockBacon_uv_id], lockBacon_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the taunt variant at (931, 286).
  /// </summary>
  public static void draw_lockTaunt(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockTaunt_rect.x + offsetX, lockTaunt_rect.y + offsetY, lockTaunt_rect.width, lockTaunt_rect.height), atlases[lockTaunt_uv_id], lockTaunt_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the second lock panel background. It shares its atlas region with the key panel.
  /// </summary>
  public static void draw_lockBackground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( lockBackground_rect.x + offsetX, lockBackground_rect.y + offsetY, lockBackground_rect.width, lockBackground_rect.height), atlases[lockBackground_uv_id], lockBackground_uv );
    GUI.color = c;
  }

  /// <summary>
  /// buttonUp, buttonPlay and buttonBack all draw the same 284×141 atlas region. Up and Play share
  /// x 817 and sit 536 px apart vertically (726 − 190). Back sits at the lower left.
  /// </summary>
  public static Rect  buttonUp_rect = new Rect(817f, 190f, 284f, 141f);
  public static Rect  buttonUp_uv = new Rect(0.49316406f, 0.7861328f, 0.13867188f, 0.068847656f);
  public static int   buttonUp_uv_id = 0;
  public static Rect  buttonPlay_rect = new Rect(817f, 726f, 284f, 141f);
  public static Rect  buttonPlay_uv = new Rect(0.49316406f, 0.7861328f, 0.13867188f, 0.068847656f);
  public static int   buttonPlay_uv_id = 0;
  /// <summary>
  /// A marker-only region from y 907 to 1080 along the left edge. It overlaps buttonBack_rect,
  /// which spans y 904–1045.
  /// </summary>
  public static Rect  buttonBackReserved_area_rect = new Rect(0f, 907f, 356f, 173f);
  public static Rect  buttonBack_rect = new Rect(29f, 904f, 284f, 141f);
  public static Rect  buttonBack_uv = new Rect(0.49316406f, 0.7861328f, 0.13867188f, 0.068847656f);
  public static int   buttonBack_uv_id = 0;
  /// <summary>
  /// Draws the up button art at (817, 190).
  /// </summary>
  public static void draw_buttonUp(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( buttonUp_rect.x + offsetX, buttonUp_rect.y + offsetY, buttonUp_rect.width, buttonUp_rect.height), atlases[buttonUp_uv_id], buttonUp_uv );
    GUI.color = c;
  }

  /// <summary>
  /// A left click anywhere in x 817–1101, y 190–331 returns true. For example (900, 250) hits. That
  /// range also lies inside buttonPlayExtended_area, so the call order between the two decides
  /// which one reports the click.
  /// </summary>
  public static bool button_buttonUp(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_buttonUp( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonUp_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the play button with the same art as the up button, 536 px lower.
  /// </summary>
  public static void draw_buttonPlay(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( buttonPlay_rect.x + offsetX, buttonPlay_rect.y + offsetY, buttonPlay_rect.width, buttonPlay_rect.height), atlases[buttonPlay_uv_id], buttonPlay_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Hit area x 817–1101, y 726–867. It is fully inside buttonPlayExtended_area (651–1270, 0–941),
  /// so calling both in one pass gives the click to the one called first.
  /// </summary>
  public static bool button_buttonPlay(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_buttonPlay( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonPlay_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws only a marker box. There is no button_ version for this area.
  /// </summary>
  public static void draw_buttonBackReserved_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( buttonBackReserved_area_rect.x + offsetX, buttonBackReserved_area_rect.y + offsetY, buttonBackReserved_area_rect.width, buttonBackReserved_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the back button art at (29, 904).
  /// </summary>
  public static void draw_buttonBack(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( buttonBack_rect.x + offsetX, buttonBack_rect.y + offsetY, buttonBack_rect.width, buttonBack_rect.height), atlases[buttonBack_uv_id], buttonBack_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Hit area x 29–313, y 904–1045. It overlaps buttonLeftExtended_area (x 0–300, full height): a
  /// click at (100, 950) lies in both, and the first one evaluated consumes it.
  /// </summary>
  public static bool button_buttonBack(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.Repaint ){
      draw_buttonBack( offsetX, offsetY, alpha, r, g, b );
    } else if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonBack_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Bounds of the circle stats panel, identical to circleStats_background_rect: x 333–665, y
  /// 273–807.
  /// </summary>
  public static Rect  circleStats_rect = new Rect(333f, 273f, 332f, 534f);
  /// <summary>
  /// The four value boxes sit in a column at x 522 and are 85 wide. Their rows start at y 552, 603,
  /// 654 and 705, 51 px apart, and each box is 44 tall.
  /// </summary>
  public static Rect  circleStats_finishesValue_area_rect = new Rect(522f, 552f, 85f, 44f);
  public static Rect  circleStats_restartsValue_area_rect = new Rect(522f, 603f, 85f, 44f);
  public static Rect  circleStats_deathsValue_area_rect = new Rect(522f, 654f, 85f, 44f);
  public static Rect  circleStats_triesValue_area_rect = new Rect(522f, 705f, 85f, 44f);
  /// <summary>
  /// The label boxes line up with the value rows. The first two start at x 393 and are 114 wide;
  /// deaths and tries start one pixel further right at 394 and are 113 wide, so every label ends at
  /// x 507, 15 px before the values.
  /// </summary>
  public static Rect  circleStats_finishes_area_rect = new Rect(393f, 552f, 114f, 44f);
  public static Rect  circleStats_restarts_area_rect = new Rect(393f, 603f, 114f, 44f);
  public static Rect  circleStats_deaths_area_rect = new Rect(394f, 654f, 113f, 44f);
  public static Rect  circleStats_tries_area_rect = new Rect(394f, 705f, 113f, 44f);
  /// <summary>
  /// The zone name box, 202×41 near the top of the panel.
  /// </summary>
  public static Rect  circleStats_zoneName_area_rect = new Rect(403f, 343f, 202f, 41f);
  /// <summary>
  /// The total label (136 wide at x 392) and the total value (58 wide at x 547) share the row y
  /// 393.
  /// </summary>
  public static Rect  circleStats_totalText_area_rect = new Rect(392f, 393f, 136f, 44f);
  public static Rect  circleStats_totalValue_area_rect = new Rect(547f, 393f, 58f, 44f);
  /// <summary>
  /// Three count boxes on the row y 496. The normal skull box starts at x 397, the uber skull box
  /// at 473, and the taunts box at 550.
  /// </summary>
  public static Rect  circleStats_skullsNormal_area_rect = new Rect(397f, 496f, 55f, 44f);
  public static Rect  circleStats_skullsUber_area_rect = new Rect(473f, 496f, 59f, 44f);
  public static Rect  circleStats_taunts_area_rect = new Rect(550f, 496f, 57f, 44f);
  public static Rect  circleStats_background_rect = new Rect(333f, 273f, 332f, 534f);
  public static Rect  circleStats_background_uv = new Rect(0.81347656f, 0.73876953f, 0.16210938f, 0.2607422f);
  public static int   circleStats_background_uv_id = 0;
  /// <summary>
  /// Bounds of the level panel, identical to levelPanel_background_rect: x 333–665, y 303–731.
  /// </summary>
  public static Rect  levelPanel_rect = new Rect(333f, 303f, 332f, 428f);
  /// <summary>
  /// The uber skull icon, 52×56, sits inside its 75×71 slot at (537, 383).
  /// </summary>
  public static Rect  levelPanel_skullCountUber_rect = new Rect(549f, 381f, 52f, 56f);
  public static Rect  levelPanel_skullCountUber_uv = new Rect(0.49316406f, 0.86816406f, 0.025390625f, 0.02734375f);
  public static int   levelPanel_skullCountUber_uv_id = 0;
  public static Rect  levelPanel_skullUberCountSlot_rect = new Rect(537f, 383f, 75f, 71f);
  public static Rect  levelPanel_skullUberCountSlot_uv = new Rect(0.7504883f, 0.9213867f, 0.036621094f, 0.03466797f);
  public static int   levelPanel_skullUberCountSlot_uv_id = 0;
  /// <summary>
  /// The normal skull icon, 37×40 at (481, 394), sits inside its slot at (461, 383).
  /// </summary>
  public static Rect  levelPanel_skullCountNormal_rect = new Rect(481f, 394f, 37f, 40f);
  public static Rect  levelPanel_skullCountNormal_uv = new Rect(0.017089844f, 0.6777344f, 0.018066406f, 0.01953125f);
  public static int   levelPanel_skullCountNormal_uv_id = 0;
  public static Rect  levelPanel_skullCountSlot_rect = new Rect(461f, 383f, 75f, 71f);
  public static Rect  levelPanel_skullCountSlot_uv = new Rect(0.49316406f, 0.7504883f, 0.036621094f, 0.03466797f);
  public static int   levelPanel_skullCountSlot_uv_id = 0;
  /// <summary>
  /// baconSmall and tauntSmall sit at the same x, and their slots share the rectangle (385, 383,
  /// 75, 71). The two pairs are alternatives for the leftmost slot.
  /// </summary>
  public static Rect  levelPanel_baconSmall_rect = new Rect(404f, 391f, 37f, 44f);
  public static Rect  levelPanel_baconSmall_uv = new Rect(0.51953125f, 0.87402344f, 0.018066406f, 0.021484375f);
  public static int   levelPanel_baconSmall_uv_id = 0;
  /// <summary>
  /// The slots step right by 76 px: 385, 461, 537. Each is 75 wide, which leaves a one-pixel gap
  /// between them.
  /// </summary>
  public static Rect  levelPanel_baconCountSlot_rect = new Rect(385f, 383f, 75f, 71f);
  public static Rect  levelPanel_baconCountSlot_uv = new Rect(0.5307617f, 0.7504883f, 0.036621094f, 0.03466797f);
  public static int   levelPanel_baconCountSlot_uv_id = 0;
  public static Rect  levelPanel_tauntSmall_rect = new Rect(404f, 393f, 37f, 42f);
  public static Rect  levelPanel_tauntSmall_uv = new Rect(0.55078125f, 0.93310547f, 0.018066406f, 0.020507812f);
  public static int   levelPanel_tauntSmall_uv_id = 0;
  public static Rect  levelPanel_tauntCountSlot_rect = new Rect(385f, 383f, 75f, 71f);
  public static Rect  levelPanel_tauntCountSlot_uv = new Rect(0.5683594f, 0.7504883f, 0.036621094f, 0.03466797f);
  public static int   levelPanel_tauntCountSlot_uv_id = 0;
  /// <summary>
  /// The level panel's value boxes use the same 51 px row spacing as circleStats, starting 79 px
  /// higher (473 against 552). They are 60 wide at x 547.
  /// </summary>
  public static Rect  levelPanel_finishesValue_area_rect = new Rect(547f, 473f, 60f, 44f);
  public static Rect  levelPanel_restartsValue_area_rect = new Rect(547f, 524f, 60f, 44f);
  public static Rect  levelPanel_deathsValue_area_rect = new Rect(547f, 575f, 60f, 44f);
  public static Rect  levelPanel_triesValue_area_rect = new Rect(547f, 626f, 60f, 44f);
  /// <summary>
  /// Label boxes for the same rows are 142 or 141 wide and end at x 535, 12 px before the values.
  /// </summary>
  public static Rect  levelPanel_finishes_area_rect = new Rect(393f, 473f, 142f, 44f);
  public static Rect  levelPanel_restarts_area_rect = new Rect(393f, 524f, 142f, 44f);
  public static Rect  levelPanel_deaths_area_rect = new Rect(394f, 575f, 141f, 44f);
  public static Rect  levelPanel_tries_area_rect = new Rect(394f, 626f, 141f, 44f);
  /// <summary>
  /// The panel background art, 332×428, in atlas slot 0.
  /// </summary>
  public static Rect  levelPanel_background_rect = new Rect(333f, 303f, 332f, 428f);
  public static Rect  levelPanel_background_uv = new Rect(0.60595703f, 0.5761719f, 0.16210938f, 0.20898438f);
  public static int   levelPanel_background_uv_id = 0;
  /// <summary>
  /// Draws the fourteen marker boxes and then the background. Since the background comes last, its
  /// art paints over the boxes wherever it is opaque, and the boxes show only where the art lets
  /// them through.
  /// </summary>
  public static void draw_circleStats(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    draw_circleStats_finishesValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_restartsValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_deathsValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_triesValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_finishes_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_restarts_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_deaths_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_tries_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_zoneName_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_totalText_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_totalValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_skullsNormal_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_skullsUber_area( offsetX, offsetY, alpha, r, g, b );
    draw_circleStats_taunts_area( offsetX, offsetY, alpha, r, g, b );
    // Drawn last, so it is the top layer of this group.
    draw_circleStats_background( offsetX, offsetY, alpha, r, g, b );
  }

  /// <summary>
  /// Marker box for the finishes value, at (522, 552).
  /// </summary>
  public static void draw_circleStats_finishesValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_finishesValue_area_rect.x + offsetX, circleStats_finishesValue_area_rect.y + offsetY, circleStats_finishesValue_area_rect.width, circleStats_finishesValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the restarts value, one row (51 px) below finishes.
  /// </summary>
  public static void draw_circleStats_restartsValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_restartsValue_area_rect.x + offsetX, circleStats_restartsValue_area_rect.y + offsetY, circleStats_restartsValue_area_rect.width, circleStats_restartsValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the deaths value at y 654.
  /// </summary>
  public static void draw_circleStats_deathsValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_deathsValue_area_rect.x + offsetX, circleStats_deathsValue_area_rect.y + offsetY, circleStats_deathsValue_area_rect.width, circleStats_deathsValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the tries value at y 705, the lowest row. Its bottom edge at 749 is 58 px above
  /// the panel's bottom at 807.
  /// </summary>
  public static void draw_circleStats_triesValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_triesValue_area_rect.x + offsetX, circleStats_triesValue_area_rect.y + offsetY, circleStats_triesValue_area_rect.width, circleStats_triesValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the finishes label.
  /// </summary>
  public static void draw_circleStats_finishes_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_finishes_area_rect.x + offsetX, circleStats_finishes_area_rect.y + offsetY, circleStats_finishes_area_rect.width, circleStats_finishes_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the restarts label.
  /// </summary>
  public static void draw_circleStats_restarts_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_restarts_area_rect.x + offsetX, circleStats_restarts_area_rect.y + offsetY, circleStats_restarts_area_rect.width, circleStats_restarts_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the deaths label. It starts one pixel further right than the two above.
  /// </summary>
  public static void draw_circleStats_deaths_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_deaths_area_rect.x + offsetX, circleStats_deaths_area_rect.y + offsetY, circleStats_deaths_area_rect.width, circleStats_deaths_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the tries label.
  /// </summary>
  public static void draw_circleStats_tries_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_tries_area_rect.x + offsetX, circleStats_tries_area_rect.y + offsetY, circleStats_tries_area_rect.width, circleStats_tries_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the zone name at (403, 343).
  /// </summary>
  public static void draw_circleStats_zoneName_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_zoneName_area_rect.x + offsetX, circleStats_zoneName_area_rect.y + offsetY, circleStats_zoneName_area_rect.width, circleStats_zoneName_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the total label.
  /// </summary>
  public static void draw_circleStats_totalText_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_totalText_area_rect.x + offsetX, circleStats_totalText_area_rect.y + offsetY, circleStats_totalText_area_rect.width, circleStats_totalText_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the total value, on the same row as its label.
  /// </summary>
  public static void draw_circleStats_totalValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_totalValue_area_rect.x + offsetX, circleStats_totalValue_area_rect.y + offsetY, circleStats_totalValue_area_rect.width, circleStats_totalValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the normal skull count.
  /// </summary>
  public static void draw_circleStats_skullsNormal_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_skullsNormal_area_rect.x + offsetX, circleStats_skullsNormal_area_rect.y + offsetY, circleStats_skullsNormal_area_rect.width, circleStats_skullsNormal_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the uber skull count.
  /// </summary>
  public static void draw_circleStats_skullsUber_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_skullsUber_area_rect.x + offsetX, circleStats_skullsUber_area_rect.y + offsetY, circleStats_skullsUber_area_rect.width, circleStats_skullsUber_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the taunt count.
  /// </summary>
  public static void draw_circleStats_taunts_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( circleStats_taunts_area_rect.x + offsetX, circleStats_taunts_area_rect.y + offsetY, circleStats_taunts_area_rect.width, circleStats_taunts_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the circle stats panel art from atlas slot 0.
  /// </summary>
  public static void draw_circleStats_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( circleStats_background_rect.x + offsetX, circleStats_background_rect.y + offsetY, circleStats_background_rect.width, circleStats_background_rect.height), atlases[circleStats_background_uv_id], circleStats_background_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the level panel from top-left icons down to the stat rows, with the background last, so
  /// the background paints over the icons, slots and boxes where it is opaque.
  /// </summary>
  public static void draw_levelPanel(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    // Within each icon-and-slot pair the icon is drawn first and its slot second, so the slot
    // frame paints over the icon.
    draw_levelPanel_skullCountUber( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_skullUberCountSlot( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_skullCountNormal( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_skullCountSlot( offsetX, offsetY, alpha, r, g, b );
    // Both the bacon pair and the taunt pair are drawn, into the same slot rectangle, so the taunt
    // pair ends up on top.
    draw_levelPanel_baconSmall( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_baconCountSlot( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_tauntSmall( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_tauntCountSlot( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_finishesValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_restartsValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_deathsValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_triesValue_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_finishes_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_restarts_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_deaths_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_tries_area( offsetX, offsetY, alpha, r, g, b );
    draw_levelPanel_background( offsetX, offsetY, alpha, r, g, b );
  }

  /// <summary>
  /// Draws the uber skull icon at (549, 381).
  /// </summary>
  public static void draw_levelPanel_skullCountUber(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_skullCountUber_rect.x + offsetX, levelPanel_skullCountUber_rect.y + offsetY, levelPanel_skullCountUber_rect.width, levelPanel_skullCountUber_rect.height), atlases[levelPanel_skullCountUber_uv_id], levelPanel_skullCountUber_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the uber skull slot frame, 75×71 at (537, 383).
  /// </summary>
  public static void draw_levelPanel_skullUberCountSlot(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_skullUberCountSlot_rect.x + offsetX, levelPanel_skullUberCountSlot_rect.y + offsetY, levelPanel_skullUberCountSlot_rect.width, levelPanel_skullUberCountSlot_rect.height), atlases[levelPanel_skullUberCountSlot_uv_id], levelPanel_skullUberCountSlot_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the normal skull icon.
  /// </summary>
  public static void draw_levelPanel_skullCountNormal(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_skullCountNormal_rect.x + offsetX, levelPanel_skullCountNormal_rect.y + offsetY, levelPanel_skullCountNormal_rect.width, levelPanel_skullCountNormal_rect.height), atlases[levelPanel_skullCountNormal_uv_id], levelPanel_skullCountNormal_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the normal skull slot frame at (461, 383).
  /// </summary>
  public static void draw_levelPanel_skullCountSlot(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_skullCountSlot_rect.x + offsetX, levelPanel_skullCountSlot_rect.y + offsetY, levelPanel_skullCountSlot_rect.width, levelPanel_skullCountSlot_rect.height), atlases[levelPanel_skullCountSlot_uv_id], levelPanel_skullCountSlot_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the small bacon icon at (404, 391).
  /// </summary>
  public static void draw_levelPanel_baconSmall(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_baconSmall_rect.x + offsetX, levelPanel_baconSmall_rect.y + offsetY, levelPanel_baconSmall_rect.width, levelPanel_baconSmall_rect.height), atlases[levelPanel_baconSmall_uv_id], levelPanel_baconSmall_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the bacon slot frame. Its rectangle matches the taunt slot's.
  /// </summary>
  public static void draw_levelPanel_baconCountSlot(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_baconCountSlot_rect.x + offsetX, levelPanel_baconCountSlot_rect.y + offsetY, levelPanel_baconCountSlot_rect.width, levelPanel_baconCountSlot_rect.height), atlases[levelPanel_baconCountSlot_uv_id], levelPanel_baconCountSlot_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the small taunt icon two pixels lower than the bacon icon.
  /// </summary>
  public static void draw_levelPanel_tauntSmall(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_tauntSmall_rect.x + offsetX, levelPanel_tauntSmall_rect.y + offsetY, levelPanel_tauntSmall_rect.width, levelPanel_tauntSmall_rect.height), atlases[levelPanel_tauntSmall_uv_id], levelPanel_tauntSmall_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the taunt slot frame from its own atlas region, at the same place as the bacon slot.
  /// </summary>
  public static void draw_levelPanel_tauntCountSlot(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_tauntCountSlot_rect.x + offsetX, levelPanel_tauntCountSlot_rect.y + offsetY, levelPanel_tauntCountSlot_rect.width, levelPanel_tauntCountSlot_rect.height), atlases[levelPanel_tauntCountSlot_uv_id], levelPanel_tauntCountSlot_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the finishes value at (547, 473).
  /// </summary>
  public static void draw_levelPanel_finishesValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_finishesValue_area_rect.x + offsetX, levelPanel_finishesValue_area_rect.y + offsetY, levelPanel_finishesValue_area_rect.width, levelPanel_finishesValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the restarts value at y 524.
  /// </summary>
  public static void draw_levelPanel_restartsValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_restartsValue_area_rect.x + offsetX, levelPanel_restartsValue_area_rect.y + offsetY, levelPanel_restartsValue_area_rect.width, levelPanel_restartsValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the deaths value at y 575.
  /// </summary>
  public static void draw_levelPanel_deathsValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_deathsValue_area_rect.x + offsetX, levelPanel_deathsValue_area_rect.y + offsetY, levelPanel_deathsValue_area_rect.width, levelPanel_deathsValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the tries value at y 626. Its bottom at 670 is 61 px above the panel's bottom
  /// at 731.
  /// </summary>
  public static void draw_levelPanel_triesValue_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_triesValue_area_rect.x + offsetX, levelPanel_triesValue_area_rect.y + offsetY, levelPanel_triesValue_area_rect.width, levelPanel_triesValue_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the finishes label.
  /// </summary>
  public static void draw_levelPanel_finishes_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_finishes_area_rect.x + offsetX, levelPanel_finishes_area_rect.y + offsetY, levelPanel_finishes_area_rect.width, levelPanel_finishes_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the restarts label.
  /// </summary>
  public static void draw_levelPanel_restarts_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_restarts_area_rect.x + offsetX, levelPanel_restarts_area_rect.y + offsetY, levelPanel_restarts_area_rect.width, levelPanel_restarts_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the deaths label, starting at x 394.
  /// </summary>
  public static void draw_levelPanel_deaths_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_deaths_area_rect.x + offsetX, levelPanel_deaths_area_rect.y + offsetY, levelPanel_deaths_area_rect.width, levelPanel_deaths_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Marker box for the tries label.
  /// </summary>
  public static void draw_levelPanel_tries_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( levelPanel_tries_area_rect.x + offsetX, levelPanel_tries_area_rect.y + offsetY, levelPanel_tries_area_rect.width, levelPanel_tries_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the level panel art.
  /// </summary>
  public static void draw_levelPanel_background(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanel_background_rect.x + offsetX, levelPanel_background_rect.y + offsetY, levelPanel_background_rect.width, levelPanel_background_rect.height), atlases[levelPanel_background_uv_id], levelPanel_background_uv );
    GUI.color = c;
  }

  /// <summary>
  /// The 818×130 banner at (551, 55). Its center x is 551 + 409 = 960.
  /// </summary>
  public static Rect  levelPanelName_rect = new Rect(551f, 55f, 818f, 130f);
  public static Rect  levelPanelName_uv = new Rect(0.12060547f, 0.68603516f, 0.39941406f, 0.06347656f);
  public static int   levelPanelName_uv_id = 0;
  /// <summary>
  /// Draws the banner. It has no group method and no button.
  /// </summary>
  public static void draw_levelPanelName(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( levelPanelName_rect.x + offsetX, levelPanelName_rect.y + offsetY, levelPanelName_rect.width, levelPanelName_rect.height), atlases[levelPanelName_uv_id], levelPanelName_uv );
    GUI.color = c;
  }

  /// <summary>
  /// A caption, 421×87 at (748, 126). Its rectangle overlaps the lower part of levelPanelName_rect
  /// (which ends at y 185).
  /// </summary>
  public static Rect  playLevelCaption_rect = new Rect(748f, 126f, 421f, 87f);
  public static Rect  playLevelCaption_uv = new Rect(0.12060547f, 0.6425781f, 0.2055664f, 0.04248047f);
  public static int   playLevelCaption_uv_id = 0;
  /// <summary>
  /// A full-height glow down the left edge, 364 wide, that reaches 64 px past the 300 px click area
  /// buttonLeftExtended_area.
  /// </summary>
  public static Rect  leftExtendedGlow_rect = new Rect(0f, 0f, 364f, 1080f);
  public static Rect  leftExtendedGlow_uv = new Rect(0.76904297f, 0.21044922f, 0.17773438f, 0.52734375f);
  public static int   leftExtendedGlow_uv_id = 0;
  /// <summary>
  /// A click-only region covering the left 300 px of the full 1080 height. It has no atlas art.
  /// </summary>
  public static Rect  buttonLeftExtended_area_rect = new Rect(0f, 0f, 300f, 1080f);
  /// <summary>
  /// The right glow starts at 1557 and is 363 wide, so it ends at 1920. It comes from atlas slot 1,
  /// unlike the left glow.
  /// </summary>
  public static Rect  rightExtendedGlow_rect = new Rect(1557f, 0f, 363f, 1080f);
  public static Rect  rightExtendedGlow_uv = new Rect(0.00048828125f, 0.47216797f, 0.1772461f, 0.52734375f);
  public static int   rightExtendedGlow_uv_id = 1;
  /// <summary>
  /// Click region x 1620–1920, the mirror of the left area's 300 px width.
  /// </summary>
  public static Rect  buttonRightExtended_area_rect = new Rect(1620f, 0f, 300f, 1080f);
  /// <summary>
  /// A large central click region, x 651–1270 and y 0–941. It contains both buttonUp_rect and
  /// buttonPlay_rect.
  /// </summary>
  public static Rect  buttonPlayExtended_area_rect = new Rect(651f, 0f, 619f, 941f);
  /// <summary>
  /// Draws the caption at (748, 126).
  /// </summary>
  public static void draw_playLevelCaption(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( playLevelCaption_rect.x + offsetX, playLevelCaption_rect.y + offsetY, playLevelCaption_rect.width, playLevelCaption_rect.height), atlases[playLevelCaption_uv_id], playLevelCaption_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the left glow across the full screen height.
  /// </summary>
  public static void draw_leftExtendedGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( leftExtendedGlow_rect.x + offsetX, leftExtendedGlow_rect.y + offsetY, leftExtendedGlow_rect.width, leftExtendedGlow_rect.height), atlases[leftExtendedGlow_uv_id], leftExtendedGlow_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the left click region as a visible box. button_buttonLeftExtended_area never draws, so
  /// this is the only way to see the region.
  /// </summary>
  public static void draw_buttonLeftExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( buttonLeftExtended_area_rect.x + offsetX, buttonLeftExtended_area_rect.y + offsetY, buttonLeftExtended_area_rect.width, buttonLeftExtended_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// An invisible button with no Repaint branch. It still requests a control id in every pass, so
  /// it does not shift the ids of controls called after it. It returns true for a left click with x
  /// from 0 up to but not including 300 (plus offset), at any height up to 1080. The tint arguments
  /// have no effect here.
  /// </summary>
  public static bool button_buttonLeftExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    // With no Repaint branch, nothing is ever drawn. A maintainer who wants the region visible has
    // to call draw_buttonLeftExtended_area as well.
    if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonLeftExtended_area_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Draws the right glow from atlas slot 1, so init must have loaded the second texture or this
  /// element has nothing to show.
  /// </summary>
  public static void draw_rightExtendedGlow(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( rightExtendedGlow_rect.x + offsetX, rightExtendedGlow_rect.y + offsetY, rightExtendedGlow_rect.width, rightExtendedGlow_rect.height), atlases[rightExtendedGlow_uv_id], rightExtendedGlow_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the right click region as a box, for the same reason as the left one.
  /// </summary>
  public static void draw_buttonRightExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( buttonRightExtended_area_rect.x + offsetX, buttonRightExtended_area_rect.y + offsetY, buttonRightExtended_area_rect.width, buttonRightExtended_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Invisible button for x 1620–1920. A click at (1700, 500) returns true; one at (1600, 500) does
  /// not.
  /// </summary>
  public static bool button_buttonRightExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonRightExtended_area_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// Marks the central play region with a box.
  /// </summary>
  public static void draw_buttonPlayExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ) {
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.Box( new Rect( buttonPlayExtended_area_rect.x + offsetX, buttonPlayExtended_area_rect.y + offsetY, buttonPlayExtended_area_rect.width, buttonPlayExtended_area_rect.height), "" );
    GUI.color = c;
  }

  /// <summary>
  /// Invisible and large: any left click with x 651–1270 and y 0–941 counts, including clicks on
  /// buttonUp and buttonPlay. If it is called first, those buttons return false for that click.
  /// </summary>
  public static bool button_buttonPlayExtended_area(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    int controlID = GUIUtility.GetControlID(FocusType.Passive);
    EventType eventType = Event.current.GetTypeForControl(controlID);
    bool result = false;
    if ( eventType == EventType.MouseDown ){
      Rect r2 = buttonPlayExtended_area_rect;
      r2.x += offsetX;
      r2.y += offsetY;
      if ( Event.current.button == 0 && r2.Contains( GameCursor.position ) ){
        result = true;
        GUI.changed = true;
        Event.current.Use();
      }
    }
    return result;
  }

  /// <summary>
  /// The title strip, 1355×100 at (281, 63). It lies behind the area of levelPanelName_rect
  /// (551–1369, 55–185).
  /// </summary>
  public static Rect  titleBackground_rect = new Rect(281f, 63f, 1355f, 100f);
  public static Rect  titleBackground_uv = new Rect(0.00048828125f, 0.16064453f, 0.6616211f, 0.048828125f);
  public static int   titleBackground_uv_id = 0;
  /// <summary>
  /// A full-height center highlight, 839 wide from x 545 to 1384, from atlas slot 1.
  /// </summary>
  public static Rect  playLevelHighlight_rect = new Rect(545f, 0f, 839f, 1080f);
  public static Rect  playLevelHighlight_uv = new Rect(0.17871094f, 0.47216797f, 0.40966797f, 0.52734375f);
  public static int   playLevelHighlight_uv_id = 1;
  /// <summary>
  /// Draws the title strip.
  /// </summary>
  public static void draw_titleBackground(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( titleBackground_rect.x + offsetX, titleBackground_rect.y + offsetY, titleBackground_rect.width, titleBackground_rect.height), atlases[titleBackground_uv_id], titleBackground_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws the center highlight. This is the second element that needs atlas slot 1.
  /// </summary>
  public static void draw_playLevelHighlight(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f ){
    Color c = GUI.color;
    GUI.color = new Color(r,g,b, alpha );
    GUI.DrawTextureWithTexCoords( new Rect( playLevelHighlight_rect.x + offsetX, playLevelHighlight_rect.y + offsetY, playLevelHighlight_rect.width, playLevelHighlight_rect.height), atlases[playLevelHighlight_uv_id], playLevelHighlight_uv );
    GUI.color = c;
  }

  /// <summary>
  /// Draws every element of the layout once with the default arguments: no offset, no tint, full
  /// opacity. This includes the _area marker boxes and elements that belong to no group method. It
  /// calls the element methods directly rather than the group methods, and it does no hit testing.
  /// </summary>
  public static void draw_document(){
    // The elevator parts come first in the same order as draw_elevator, so everything drawn after
    // them paints over them where they overlap.
    draw_elevator_SecondDlcLevelSelectMask();
    draw_elevator_DSotMLevelSelectMask();
    draw_elevator_lockedHover();
    draw_elevator_locked();
    draw_elevator_exclamation();
    draw_elevator_exclamationGlow();
    draw_elevator_exclamationBackgroundGlow();
    draw_elevator_unlockedHover();
    draw_elevator_unlocked();
    draw_elevator_currentHover();
    draw_elevator_current();
    draw_elevator_foreground();
    draw_elevator_saw4();
    draw_elevator_saw3();
    draw_elevator_saw2();
    draw_elevator_saw1();
    draw_elevator_background();
    draw_elevator_chains();
    // The slider parts, in draw_slider's order.
    draw_slider_foreground();
    draw_slider_lockBoss();
    draw_slider_lockSecret();
    draw_slider_lockElevator();
    draw_slider_hintLong();
    draw_slider_hint();
    draw_slider_peak();
    draw_slider_skullUber();
    draw_slider_skullNormal();
    draw_slider_bacon();
    draw_slider_taunt();
    draw_slider_hover();
    draw_slider_selected();
    draw_slider_slot_area();
    draw_slider_elevatorGlow();
    draw_slider_elevatorIcon();
    draw_slider_background();
    // The lock panels, in declaration order. Each icon is drawn before its panel background, so
    // the panels paint over the icons where they overlap.
    draw_lockKeyText_area();
    draw_lockKey();
    draw_lockKeyBackground();
    draw_lockText_area();
    draw_lockSkull();
    draw_lockBacon();
    draw_lockTaunt();
    draw_lockBackground();
    // The three buttons are only drawn here. Clicks need the button_ methods.
    draw_buttonUp();
    draw_buttonPlay();
    draw_buttonBackReserved_area();
    draw_buttonBack();
    // The circle stats boxes, then the circle stats background.
    draw_circleStats_finishesValue_area();
    draw_circleStats_restartsValue_area();
    draw_circleStats_deathsValue_area();
    draw_circleStats_triesValue_area();
    draw_circleStats_finishes_area();
    draw_circleStats_restarts_area();
    draw_circleStats_deaths_area();
    draw_circleStats_tries_area();
    draw_circleStats_zoneName_area();
    draw_circleStats_totalText_area();
    draw_circleStats_totalValue_area();
    draw_circleStats_skullsNormal_area();
    draw_circleStats_skullsUber_area();
    draw_circleStats_taunts_area();
    draw_circleStats_background();
    // The level panel, in the same order as draw_levelPanel.
    draw_levelPanel_skullCountUber();
    draw_levelPanel_skullUberCountSlot();
    draw_levelPanel_skullCountNormal();
    draw_levelPanel_skullCountSlot();
    draw_levelPanel_baconSmall();
    draw_levelPanel_baconCountSlot();
    draw_levelPanel_tauntSmall();
    draw_levelPanel_tauntCountSlot();
    draw_levelPanel_finishesValue_area();
    draw_levelPanel_restartsValue_area();
    draw_levelPanel_deathsValue_area();
    draw_levelPanel_triesValue_area();
    draw_levelPanel_finishes_area();
    draw_levelPanel_restarts_area();
    draw_levelPanel_deaths_area();
    draw_levelPanel_tries_area();
    draw_levelPanel_background();
    draw_levelPanelName();
    draw_playLevelCaption();
    // Each glow is drawn just before its click-region box, so the box appears over the glow.
    draw_leftExtendedGlow();
    draw_buttonLeftExtended_area();
    draw_rightExtendedGlow();
    draw_buttonRightExtended_area();
    draw_buttonPlayExtended_area();
    // The title strip comes late, so it covers the banner and caption that were drawn before it
    // where they overlap.
    draw_titleBackground();
    // The last call, so the 839×1080 center highlight from atlas slot 1 paints over everything
    // drawn before it in x 545–1384 wherever its art is opaque.
    draw_playLevelHighlight();
  }
}
