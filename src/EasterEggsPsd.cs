/*
 * Draws a set of fixed-position pictures in Unity's immediate-mode GUI and turns some of them into
 * clickable buttons. init loads every Texture once from Resources, and each draw_ method then
 * paints one piece at its stored rectangle plus a caller offset, tinted by r, g, b and alpha.
 * Group methods such as draw_headbang call the piece methods in a fixed order, and later calls
 * paint on top. Each button_ method draws through the matching draw_ method on Repaint and, on a
 * left MouseDown, hit-tests a shifted copy of a static Rect against GameCursor.position. init must
 * run before any draw call, because the Texture fields stay null until it does.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// All members are static, so there is one shared set of textures and positions for the whole
/// program. Any change made to a public position or Rect field is seen by every caller.
/// </summary>
public class EasterEggsPsd
{
	/// <summary>
	/// Loads every texture the draw methods use into its static field. It is safe to call more than
	/// once and it is cheap after the first call, so it can sit at the top of each caller.
	/// </summary>
	public static void init()
	{
		// After the first call the method returns here, so the textures are loaded once and are
		// never refreshed by later calls.
		if (EasterEggsPsd.inited)
		{
			return;
		}
		// The flag is set before any load, so a second call made while this one is still running
		// would also return early and not load anything a second time.
		EasterEggsPsd.inited = true;
		// Resources.Load takes a path relative to a Resources folder, written without a file
		// extension. If a path matches no asset, it returns null and that field stays null.
		EasterEggsPsd.bribeniaSign_backgroundBlack = Resources.Load<Texture>("EasterEggsPsd/bribeniaSign_backgroundBlack");
		// The load order has no effect on drawing. The order in which pieces stack is set only by
		// the draw methods.
		EasterEggsPsd.headbang_hand11 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand11");
		EasterEggsPsd.headbang_hand10 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand10");
		EasterEggsPsd.headbang_hand9 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand9");
		EasterEggsPsd.headbang_hand8 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand8");
		EasterEggsPsd.headbang_hand7 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand7");
		EasterEggsPsd.headbang_hand6 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand6");
		EasterEggsPsd.headbang_hand5 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand5");
		EasterEggsPsd.headbang_hand4 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand4");
		EasterEggsPsd.headbang_hand3 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand3");
		EasterEggsPsd.headbang_hand2 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand2");
		EasterEggsPsd.headbang_hand1 = Resources.Load<Texture>("EasterEggsPsd/headbang_hand1");
		// The swim background and its bubbles follow. The bubble textures are drawn at their own
		// small sizes, listed in the swim_bubble fields further down.
		EasterEggsPsd.swim_background = Resources.Load<Texture>("EasterEggsPsd/swim_background");
		EasterEggsPsd.swim_bubble5 = Resources.Load<Texture>("EasterEggsPsd/swim_bubble5");
		EasterEggsPsd.swim_bubble4 = Resources.Load<Texture>("EasterEggsPsd/swim_bubble4");
		EasterEggsPsd.swim_bubble3 = Resources.Load<Texture>("EasterEggsPsd/swim_bubble3");
		EasterEggsPsd.swim_bubble2 = Resources.Load<Texture>("EasterEggsPsd/swim_bubble2");
		EasterEggsPsd.swim_bubble1 = Resources.Load<Texture>("EasterEggsPsd/swim_bubble1");
		// The ballerina background is loaded first, then four separate frames of the same figure.
		EasterEggsPsd.ballerina_background = Resources.Load<Texture>("EasterEggsPsd/ballerina_background");
		EasterEggsPsd.ballerina_ballerina4 = Resources.Load<Texture>("EasterEggsPsd/ballerina_ballerina4");
		EasterEggsPsd.ballerina_ballerina3 = Resources.Load<Texture>("EasterEggsPsd/ballerina_ballerina3");
		EasterEggsPsd.ballerina_ballerina2 = Resources.Load<Texture>("EasterEggsPsd/ballerina_ballerina2");
		EasterEggsPsd.ballerina_ballerina1 = Resources.Load<Texture>("EasterEggsPsd/ballerina_ballerina1");
		// glasses is the only texture that has no group draw method and no button. Only
		// draw_glasses and draw_document paint it.
		EasterEggsPsd.glasses = Resources.Load<Texture>("EasterEggsPsd/glasses");
	}

	/// <summary>
	/// Paints the sign as four parts. The offsets and tint are passed unchanged to each part, so
	/// the parts move and fade together. With the defaults the sign sits at its stored coordinates,
	/// fully opaque and untinted.
	/// </summary>
	public static void draw_bribeniaSign(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The black background goes first so that the three boxes drawn after it land on top of
		// it.
		EasterEggsPsd.draw_bribeniaSign_backgroundBlack(offsetX, offsetY, alpha, r, g, b);
		// Drawn from line3 to line1, so a lower box covers the one above wherever they overlap.
		// line3 spans y 45 to 116 and line2 starts at 111, which gives 5 shared pixels. line2 ends
		// at 182 and line1 starts at 176, which gives 6 more, and line1 wins both overlaps.
		EasterEggsPsd.draw_bribeniaSign_line3_area(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_bribeniaSign_line2_area(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_bribeniaSign_line1_area(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Immediate-mode button covering the whole sign. It returns true only on the MouseDown event
	/// of a left click that lands inside bribeniaSign_rect shifted by the offsets. On every other
	/// event, Repaint included, it returns false.
	/// </summary>
	public static bool button_bribeniaSign(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// A control ID is taken on every event, not only on Repaint or MouseDown. IMGUI matches
		// IDs by call order within a frame, so skipping this call on some events would shift the
		// IDs of every control drawn after it.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		// Reading the type through the control ID lets IMGUI report a mouse event differently for
		// this control, for example when another control holds the mouse. Only the two branches
		// below act on what it returns.
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		// The result stays false on Layout, MouseUp, key events and any other type, so a single
		// frame reports at most one press.
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			// Drawing happens only on Repaint. The call passes the same offset and tint that the
			// MouseDown branch uses, so what is painted lines up with what can be clicked.
			EasterEggsPsd.draw_bribeniaSign(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Rect is a struct, so this copy is offset without moving the shared static rect. The
			// hit area is bribeniaSign_rect, which runs from x 451 to 1467. That is wider than the
			// black background, which runs from 538 to 1380, so clicks on the side parts of the
			// text boxes also count.
			Rect rect = EasterEggsPsd.bribeniaSign_rect;
			// Worked example: an offset of (10, 20) moves the 451, 37, 1016 by 221 rect to 461,
			// 57, 1016 by 221. Its hit area then runs from x 461 to 1477 and from y 57 to 278.
			rect.x += offsetX;
			rect.y += offsetY;
			// Only the primary button counts. Right and middle clicks fall through with result
			// false, and the event is not used, so other controls still receive it. Rect.Contains
			// treats the minimum edges as inside and the maximum edges as outside, so with no
			// offset x 1467 already misses.
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				// The press alone counts as a click. There is no MouseUp handling, so releasing
				// elsewhere does not cancel it.
				result = true;
				// Setting GUI.changed lets an enclosing change check see the click.
				GUI.changed = true;
				// Using the event turns it into EventType.Used, so controls handled after this one
				// in the same pass see no MouseDown. Where buttons overlap, the one whose code
				// runs first takes the click.
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Unlike the three line boxes, this part draws a texture, so it stays blank until init has
	/// filled bribeniaSign_backgroundBlack.
	/// </summary>
	public static void draw_bribeniaSign_backgroundBlack(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The current GUI.color is saved so it can be restored. Without the restore, every GUI
		// call after this one would inherit this tint.
		Color color = GUI.color;
		// GUI.color multiplies all GUI drawing, so white with alpha 1 leaves the texture
		// unchanged. Alpha 0.5 shows it half see-through, and r 1, g 0, b 0 keeps only its red
		// channel.
		GUI.color = new Color(r, g, b, alpha);
		// The position is read from the _x, _y, _width and _height fields on each call, while
		// clicks test bribeniaSign_rect, which was built from the same fields once at type
		// initialization. Assigning a new value to one of them does not update the other.
		GUI.DrawTexture(new Rect(EasterEggsPsd.bribeniaSign_backgroundBlack_x + offsetX, EasterEggsPsd.bribeniaSign_backgroundBlack_y + offsetY, EasterEggsPsd.bribeniaSign_backgroundBlack_width, EasterEggsPsd.bribeniaSign_backgroundBlack_height), EasterEggsPsd.bribeniaSign_backgroundBlack);
		// Restoring here ends the tint. It runs only if DrawTexture returns normally.
		GUI.color = color;
	}

	/// <summary>
	/// The three line areas have no texture. Each one is a GUI.Box with empty text, so it looks
	/// like whatever box style the current GUI.skin defines, multiplied by the tint.
	/// </summary>
	public static void draw_bribeniaSign_line3_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The line3 box is 1016 by 71 at 451, 45. It is as wide as the whole sign rect and 174
		// pixels wider than the black background under it.
		GUI.Box(new Rect(EasterEggsPsd.bribeniaSign_line3_area_x + offsetX, EasterEggsPsd.bribeniaSign_line3_area_y + offsetY, EasterEggsPsd.bribeniaSign_line3_area_width, EasterEggsPsd.bribeniaSign_line3_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// The line2 box has the same size as line3 and sits 66 pixels lower, at y 111, so it overlaps
	/// the bottom 5 pixels of line3.
	/// </summary>
	public static void draw_bribeniaSign_line2_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The empty string gives the box no label. It draws only its frame and fill from the skin.
		GUI.Box(new Rect(EasterEggsPsd.bribeniaSign_line2_area_x + offsetX, EasterEggsPsd.bribeniaSign_line2_area_y + offsetY, EasterEggsPsd.bribeniaSign_line2_area_width, EasterEggsPsd.bribeniaSign_line2_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// line1 is the lowest of the three, at y 176, and it is drawn last of the sign parts. It ends
	/// at y 247, 11 pixels above the bottom edge of the sign and the background at 258.
	/// </summary>
	public static void draw_bribeniaSign_line1_area(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		// The tint and restore follow the same pattern as the other parts, so a fade applied
		// through draw_bribeniaSign affects all three boxes the same way.
		GUI.Box(new Rect(EasterEggsPsd.bribeniaSign_line1_area_x + offsetX, EasterEggsPsd.bribeniaSign_line1_area_y + offsetY, EasterEggsPsd.bribeniaSign_line1_area_width, EasterEggsPsd.bribeniaSign_line1_area_height), "");
		GUI.color = color;
	}

	/// <summary>
	/// Paints the eleven hand pieces with no background. Each piece is placed at its own stored
	/// position inside a 1962 by 1115 area. The order runs from hand11 to hand1, so hand1 ends up
	/// on top wherever two pieces overlap.
	/// </summary>
	public static void draw_headbang(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The shared offset moves all hands together. For example, an offset of (-100, 0) moves
		// hand11 from x 1753 to 1653.
		EasterEggsPsd.draw_headbang_hand11(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand10(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand9(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand8(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand7(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand6(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand5(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand4(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand3(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_headbang_hand2(offsetX, offsetY, alpha, r, g, b);
		// hand1 is drawn last. It sits on the right edge at 1758, 452 and overlaps none of the
		// other hands.
		EasterEggsPsd.draw_headbang_hand1(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Same click handling as button_bribeniaSign, over the full headbang rect of 1962 by 1115 from
	/// the origin. The hand layers lie inside it. For example, hand11 ends at x 1753 + 209 = 1962
	/// and y 921 + 179 = 1100.
	/// </summary>
	public static bool button_headbang(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// This is the same ID and event handling as button_bribeniaSign, so its place in the call
		// order must stay the same from frame to frame.
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			// One Repaint paints all eleven hands through draw_headbang.
			EasterEggsPsd.draw_headbang(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// With no offset the hit area is 0 to 1962 by 0 to 1115, which covers the gaps between
			// the hands. A click anywhere in that area counts, not only a click on a hand.
			Rect rect = EasterEggsPsd.headbang_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand11 sits in the lower right, at 1753, 921, size 209 by 179. It reaches the right edge of
	/// the headbang area exactly, at 1753 + 209 = 1962.
	/// </summary>
	public static void draw_headbang_hand11(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand11_x + offsetX, EasterEggsPsd.headbang_hand11_y + offsetY, EasterEggsPsd.headbang_hand11_width, EasterEggsPsd.headbang_hand11_height), EasterEggsPsd.headbang_hand11);
		GUI.color = color;
	}

	/// <summary>
	/// Button for this one hand. The hit test uses headbang_hand11_rect, so only its 209 by 179 box
	/// counts, shifted by the offset.
	/// </summary>
	public static bool button_headbang_hand11(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand11(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Copying the Rect keeps the offset local to this call. The stored hand11 rect is
			// never moved.
			Rect rect = EasterEggsPsd.headbang_hand11_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand10 sits at 526, 914, size 165 by 201. It ends at y 914 + 201 = 1115, which is the full
	/// headbang height.
	/// </summary>
	public static void draw_headbang_hand10(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand10_x + offsetX, EasterEggsPsd.headbang_hand10_y + offsetY, EasterEggsPsd.headbang_hand10_width, EasterEggsPsd.headbang_hand10_height), EasterEggsPsd.headbang_hand10);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand10 only. Its hit box covers x 526 to 691 and y 914 to 1115 before the offset
	/// is applied.
	/// </summary>
	public static bool button_headbang_hand10(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand10(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// The offset is added to the copy. For example, an offset of (0, -914) moves this hit
			// box up so that it starts at y 0.
			Rect rect = EasterEggsPsd.headbang_hand10_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand9 sits on the left edge at 0, 645, size 202 by 168, and ends at y 813, just above hand4,
	/// which starts at 901.
	/// </summary>
	public static void draw_headbang_hand9(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand9_x + offsetX, EasterEggsPsd.headbang_hand9_y + offsetY, EasterEggsPsd.headbang_hand9_width, EasterEggsPsd.headbang_hand9_height), EasterEggsPsd.headbang_hand9);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand9 only. Only a left press inside its 202 by 168 box, shifted by the offset,
	/// returns true.
	/// </summary>
	public static bool button_headbang_hand9(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand9(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Because the copy starts at x 0, a negative offsetX moves its left part off the left
			// side of the area.
			Rect rect = EasterEggsPsd.headbang_hand9_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand8 sits at the very origin, size 204 by 207, in the top-left corner of the headbang area.
	/// </summary>
	public static void draw_headbang_hand8(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand8_x + offsetX, EasterEggsPsd.headbang_hand8_y + offsetY, EasterEggsPsd.headbang_hand8_width, EasterEggsPsd.headbang_hand8_height), EasterEggsPsd.headbang_hand8);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand8 only. Its hit box is 0 to 204 by 0 to 207 before the offset.
	/// </summary>
	public static bool button_headbang_hand8(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand8(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Overlapping buttons share one MouseDown event. The button whose code runs first uses
			// the event, so the ones after it see EventType.Used and return false.
			Rect rect = EasterEggsPsd.headbang_hand8_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand7 sits at the top right, at 1768, 0, size 176 by 201. It ends at x 1944, 18 pixels short
	/// of the 1962 edge.
	/// </summary>
	public static void draw_headbang_hand7(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand7_x + offsetX, EasterEggsPsd.headbang_hand7_y + offsetY, EasterEggsPsd.headbang_hand7_width, EasterEggsPsd.headbang_hand7_height), EasterEggsPsd.headbang_hand7);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand7 only. Its hit box covers x 1768 to 1944 and y 0 to 201 before the offset.
	/// </summary>
	public static bool button_headbang_hand7(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand7(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// The hit box is read from the headbang_hand7_rect field, so assigning
			// headbang_hand7_x afterward moves the drawing but not this box.
			Rect rect = EasterEggsPsd.headbang_hand7_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand6 sits along the bottom at 1142, 911, size 211 by 202, and ends at y 1113, 2 pixels
	/// above the bottom edge.
	/// </summary>
	public static void draw_headbang_hand6(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand6_x + offsetX, EasterEggsPsd.headbang_hand6_y + offsetY, EasterEggsPsd.headbang_hand6_width, EasterEggsPsd.headbang_hand6_height), EasterEggsPsd.headbang_hand6);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand6 only. Only a primary press inside its box counts.
	/// </summary>
	public static bool button_headbang_hand6(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand6(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Worked example: an offset of (10, 10) gives a hit box of 1152 to 1363 by 921 to
			// 1123.
			Rect rect = EasterEggsPsd.headbang_hand6_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand5 sits along the top at 1203, 0, size 177 by 205, between hand2 on the left and hand7 on
	/// the right.
	/// </summary>
	public static void draw_headbang_hand5(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand5_x + offsetX, EasterEggsPsd.headbang_hand5_y + offsetY, EasterEggsPsd.headbang_hand5_width, EasterEggsPsd.headbang_hand5_height), EasterEggsPsd.headbang_hand5);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand5 only. Its hit box is 1203 to 1380 by 0 to 205 before the offset.
	/// </summary>
	public static bool button_headbang_hand5(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand5(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// The Rect is copied before it is changed, so calling this many times with different
			// offsets never adds up.
			Rect rect = EasterEggsPsd.headbang_hand5_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand4 sits in the bottom-left corner at 0, 901, size 189 by 214. Its bottom edge, 901 + 214
	/// = 1115, matches the headbang height.
	/// </summary>
	public static void draw_headbang_hand4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand4_x + offsetX, EasterEggsPsd.headbang_hand4_y + offsetY, EasterEggsPsd.headbang_hand4_width, EasterEggsPsd.headbang_hand4_height), EasterEggsPsd.headbang_hand4);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand4 only. Its hit box is 0 to 189 by 901 to 1115 before the offset.
	/// </summary>
	public static bool button_headbang_hand4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand4(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Because Rect.Contains excludes the maximum edge, a point at y exactly 1115 misses
			// this box when there is no offset.
			Rect rect = EasterEggsPsd.headbang_hand4_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand3 sits on the left edge at 0, 366, size 200 by 162, between hand8 above it and hand9
	/// below it.
	/// </summary>
	public static void draw_headbang_hand3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand3_x + offsetX, EasterEggsPsd.headbang_hand3_y + offsetY, EasterEggsPsd.headbang_hand3_width, EasterEggsPsd.headbang_hand3_height), EasterEggsPsd.headbang_hand3);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand3 only. Its hit box is 0 to 200 by 366 to 528 before the offset.
	/// </summary>
	public static bool button_headbang_hand3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand3(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// The offsets move the hit box the same way draw_headbang_hand3 moves the picture, so
			// the click area stays on the painted hand.
			Rect rect = EasterEggsPsd.headbang_hand3_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand2 sits along the top at 383, 0, size 178 by 205, and ends at x 561.
	/// </summary>
	public static void draw_headbang_hand2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand2_x + offsetX, EasterEggsPsd.headbang_hand2_y + offsetY, EasterEggsPsd.headbang_hand2_width, EasterEggsPsd.headbang_hand2_height), EasterEggsPsd.headbang_hand2);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand2 only. Only a left press inside 383 to 561 by 0 to 205, shifted by the
	/// offset, returns true.
	/// </summary>
	public static bool button_headbang_hand2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand2(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// On MouseDown nothing is drawn. Only the hit test runs in this branch.
			Rect rect = EasterEggsPsd.headbang_hand2_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// hand1 sits on the right edge at 1758, 452, size 203 by 168, and ends at x 1961 and y 620. It
	/// is drawn last in draw_headbang.
	/// </summary>
	public static void draw_headbang_hand1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.headbang_hand1_x + offsetX, EasterEggsPsd.headbang_hand1_y + offsetY, EasterEggsPsd.headbang_hand1_width, EasterEggsPsd.headbang_hand1_height), EasterEggsPsd.headbang_hand1);
		GUI.color = color;
	}

	/// <summary>
	/// Button for hand1 only. Its hit box is 1758 to 1961 by 452 to 620 before the offset.
	/// </summary>
	public static bool button_headbang_hand1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_headbang_hand1(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// As in the other hand buttons, the click is tested against GameCursor.position rather
			// than a position taken from the event itself.
			Rect rect = EasterEggsPsd.headbang_hand1_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Paints the swim scene as a full 1920 by 1080 background with five bubbles on top, drawn from
	/// bubble5 to bubble1. Every bubble is stored at the origin, so with one shared offset they all
	/// stack in the top-left corner of the background.
	/// </summary>
	public static void draw_swim(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The background is drawn first and covers the whole 1920 by 1080 area, so anything
		// painted before draw_swim in that area is hidden when alpha is 1.
		EasterEggsPsd.draw_swim_background(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_swim_bubble5(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_swim_bubble4(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_swim_bubble3(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_swim_bubble2(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_swim_bubble1(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Button over the whole swim scene. It shares the press handling of the other buttons.
	/// </summary>
	public static bool button_swim(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// swim_rect is 0, 0, 1920 by 1080, the same size as the background, so any left press
			// on the painted scene counts.
			Rect rect = EasterEggsPsd.swim_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// A full-size texture at the origin. At alpha 1 it hides everything painted earlier in that
	/// area.
	/// </summary>
	public static void draw_swim_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_background_x + offsetX, EasterEggsPsd.swim_background_y + offsetY, EasterEggsPsd.swim_background_width, EasterEggsPsd.swim_background_height), EasterEggsPsd.swim_background);
		GUI.color = color;
	}

	/// <summary>
	/// bubble5 is 35 by 36 and is stored at 0, 0, so the offset alone decides where it appears.
	/// </summary>
	public static void draw_swim_bubble5(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_bubble5_x + offsetX, EasterEggsPsd.swim_bubble5_y + offsetY, EasterEggsPsd.swim_bubble5_width, EasterEggsPsd.swim_bubble5_height), EasterEggsPsd.swim_bubble5);
		GUI.color = color;
	}

	/// <summary>
	/// Button for bubble5 only. Its hit box is just 35 by 36, so a caller that places the bubble
	/// with an offset has to pass the same offset here.
	/// </summary>
	public static bool button_swim_bubble5(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim_bubble5(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Worked example: an offset of (100, 200) gives a hit box of x 100 to 135 and y 200 to
			// 236.
			Rect rect = EasterEggsPsd.swim_bubble5_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// bubble4 is 32 by 31, also stored at the origin.
	/// </summary>
	public static void draw_swim_bubble4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_bubble4_x + offsetX, EasterEggsPsd.swim_bubble4_y + offsetY, EasterEggsPsd.swim_bubble4_width, EasterEggsPsd.swim_bubble4_height), EasterEggsPsd.swim_bubble4);
		GUI.color = color;
	}

	/// <summary>
	/// Button for bubble4 only. It has the same handling as the other bubble buttons.
	/// </summary>
	public static bool button_swim_bubble4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim_bubble4(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// The copy starts at 0, 0, so the shifted box begins exactly at (offsetX, offsetY).
			Rect rect = EasterEggsPsd.swim_bubble4_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// bubble3 is 23 by 23. It is the same size as bubble1, and both are the smallest of the five.
	/// </summary>
	public static void draw_swim_bubble3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_bubble3_x + offsetX, EasterEggsPsd.swim_bubble3_y + offsetY, EasterEggsPsd.swim_bubble3_width, EasterEggsPsd.swim_bubble3_height), EasterEggsPsd.swim_bubble3);
		GUI.color = color;
	}

	/// <summary>
	/// Button for bubble3 only. Its box is 23 by 23 from the offset point.
	/// </summary>
	public static bool button_swim_bubble3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim_bubble3(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Because the stored position is the origin, an offset of zero puts this hit box over
			// the top-left corner, where the other bubbles' boxes also start.
			Rect rect = EasterEggsPsd.swim_bubble3_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// bubble2 is 34 by 34 at the origin.
	/// </summary>
	public static void draw_swim_bubble2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_bubble2_x + offsetX, EasterEggsPsd.swim_bubble2_y + offsetY, EasterEggsPsd.swim_bubble2_width, EasterEggsPsd.swim_bubble2_height), EasterEggsPsd.swim_bubble2);
		GUI.color = color;
	}

	/// <summary>
	/// Button for bubble2 only.
	/// </summary>
	public static bool button_swim_bubble2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim_bubble2(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Where bubble boxes overlap, the first button handled on the MouseDown event takes
			// the press and uses it.
			Rect rect = EasterEggsPsd.swim_bubble2_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// bubble1 is 23 by 23 at the origin and is drawn last in draw_swim, so it covers the others at
	/// the corner.
	/// </summary>
	public static void draw_swim_bubble1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.swim_bubble1_x + offsetX, EasterEggsPsd.swim_bubble1_y + offsetY, EasterEggsPsd.swim_bubble1_width, EasterEggsPsd.swim_bubble1_height), EasterEggsPsd.swim_bubble1);
		GUI.color = color;
	}

	/// <summary>
	/// Button for bubble1 only.
	/// </summary>
	public static bool button_swim_bubble1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_swim_bubble1(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// Worked example: an offset of (0, 1057) puts the box at y 1057 to 1080, touching the
			// bottom edge of the 1080-high background.
			Rect rect = EasterEggsPsd.swim_bubble1_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// Paints the ballerina background and then all four figure frames at once, from ballerina4 to
	/// ballerina1. The frames sit close together near 17 to 223 by 838 to 1066, so when all are
	/// drawn together they lie on top of each other and ballerina1 ends up topmost.
	/// </summary>
	public static void draw_ballerina(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		// The background is 1920 by 1080 at the origin and covers the whole area before the frames
		// are drawn.
		EasterEggsPsd.draw_ballerina_background(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_ballerina_ballerina4(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_ballerina_ballerina3(offsetX, offsetY, alpha, r, g, b);
		EasterEggsPsd.draw_ballerina_ballerina2(offsetX, offsetY, alpha, r, g, b);
		// ballerina1 spans x 17 to 199, which covers most of ballerina4's 60 to 195 and all of
		// ballerina3's 57 to 170 in x.
		EasterEggsPsd.draw_ballerina_ballerina1(offsetX, offsetY, alpha, r, g, b);
	}

	/// <summary>
	/// Button over the whole ballerina scene. A press anywhere on the 1920 by 1080 area counts, not
	/// only on the figure.
	/// </summary>
	public static bool button_ballerina(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		int controlID = GUIUtility.GetControlID(FocusType.Passive);
		EventType typeForControl = Event.current.GetTypeForControl(controlID);
		bool result = false;
		if (typeForControl == EventType.Repaint)
		{
			EasterEggsPsd.draw_ballerina(offsetX, offsetY, alpha, r, g, b);
		}
		else if (typeForControl == EventType.MouseDown)
		{
			// ballerina_rect matches the background size, 0, 0, 1920 by 1080, before the offset.
			Rect rect = EasterEggsPsd.ballerina_rect;
			rect.x += offsetX;
			rect.y += offsetY;
			if (Event.current.button == 0 && rect.Contains(GameCursor.position))
			{
				result = true;
				GUI.changed = true;
				Event.current.Use();
			}
		}
		return result;
	}

	/// <summary>
	/// A full-size texture at the origin, drawn first in draw_ballerina.
	/// </summary>
	public static void draw_ballerina_background(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.ballerina_background_x + offsetX, EasterEggsPsd.ballerina_background_y + offsetY, EasterEggsPsd.ballerina_background_width, EasterEggsPsd.ballerina_background_height), EasterEggsPsd.ballerina_background);
		GUI.color = color;
	}

	/// <summary>
	/// ballerina4 is 135 by 224 at 60, 842 and ends at y 1066, 14 pixels above the bottom edge.
	/// </summary>
	public static void draw_ballerina_ballerina4(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.ballerina_ballerina4_x + offsetX, EasterEggsPsd.ballerina_ballerina4_y + offsetY, EasterEggsPsd.ballerina_ballerina4_width, EasterEggsPsd.ballerina_ballerina4_height), EasterEggsPsd.ballerina_ballerina4);
		GUI.color = color;
	}

	/// <summary>
	/// ballerina3 is 113 by 228 at 57, 838. It starts 4 pixels higher than ballerina4 and 3 pixels
	/// further left.
	/// </summary>
	public static void draw_ballerina_ballerina3(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.ballerina_ballerina3_x + offsetX, EasterEggsPsd.ballerina_ballerina3_y + offsetY, EasterEggsPsd.ballerina_ballerina3_width, EasterEggsPsd.ballerina_ballerina3_height), EasterEggsPsd.ballerina_ballerina3);
		GUI.color = color;
	}

	/// <summary>
	/// ballerina2 shares ballerina3's corner at 57, 838 but is wider, 166 by 228, and reaches x
	/// 223.
	/// </summary>
	public static void draw_ballerina_ballerina2(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.ballerina_ballerina2_x + offsetX, EasterEggsPsd.ballerina_ballerina2_y + offsetY, EasterEggsPsd.ballerina_ballerina2_width, EasterEggsPsd.ballerina_ballerina2_height), EasterEggsPsd.ballerina_ballerina2);
		GUI.color = color;
	}

	/// <summary>
	/// ballerina1 is the widest frame, 182 by 224 at 17, 842. It shares its top and bottom edges
	/// with ballerina4.
	/// </summary>
	public static void draw_ballerina_ballerina1(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.ballerina_ballerina1_x + offsetX, EasterEggsPsd.ballerina_ballerina1_y + offsetY, EasterEggsPsd.ballerina_ballerina1_width, EasterEggsPsd.ballerina_ballerina1_height), EasterEggsPsd.ballerina_ballerina1);
		GUI.color = color;
	}

	/// <summary>
	/// glasses is a wide strip, 1934 by 707 at 0, 227, covering y 227 to 934. It is drawn on its
	/// own with the given tint and offset.
	/// </summary>
	public static void draw_glasses(float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f)
	{
		Color color = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(EasterEggsPsd.glasses_x + offsetX, EasterEggsPsd.glasses_y + offsetY, EasterEggsPsd.glasses_width, EasterEggsPsd.glasses_height), EasterEggsPsd.glasses);
		GUI.color = color;
	}

	/// <summary>
	/// Paints every piece at its stored position, fully opaque and untinted, in the same order as
	/// the group methods, with glasses last. All the scenes share the same coordinate space, so
	/// they are drawn on top of one another.
	/// </summary>
	public static void draw_document()
	{
		// The sign parts go first, so every texture drawn later can cover them.
		EasterEggsPsd.draw_bribeniaSign_backgroundBlack(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_bribeniaSign_line3_area(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_bribeniaSign_line2_area(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_bribeniaSign_line1_area(0f, 0f, 1f, 1f, 1f, 1f);
		// All eleven hands follow, using the same order as draw_headbang.
		EasterEggsPsd.draw_headbang_hand11(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand10(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand9(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand8(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand7(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand6(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand5(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand4(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand3(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand2(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_headbang_hand1(0f, 0f, 1f, 1f, 1f, 1f);
		// The full 1920 by 1080 swim background hides everything drawn before it in that area,
		// including the sign and most of the hands.
		EasterEggsPsd.draw_swim_background(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_swim_bubble5(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_swim_bubble4(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_swim_bubble3(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_swim_bubble2(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_swim_bubble1(0f, 0f, 1f, 1f, 1f, 1f);
		// The ballerina background is the same full size and covers the swim scene in the same
		// way.
		EasterEggsPsd.draw_ballerina_background(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_ballerina_ballerina4(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_ballerina_ballerina3(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_ballerina_ballerina2(0f, 0f, 1f, 1f, 1f, 1f);
		EasterEggsPsd.draw_ballerina_ballerina1(0f, 0f, 1f, 1f, 1f, 1f);
		// glasses is drawn last, on top of everything, over y 227 to 934 across 1934 pixels.
		EasterEggsPsd.draw_glasses(0f, 0f, 1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// This flag is read and set only by init. It starts false, so the first init call does the
	/// loading.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// The sign's outer box is 451, 37, 1016 by 221. Its x and width match the three line boxes,
	/// and its y and height match the black background.
	/// </summary>
	public static float bribeniaSign_x = 451f;

	public static float bribeniaSign_y = 37f;

	public static float bribeniaSign_width = 1016f;

	public static float bribeniaSign_height = 221f;

	public static string bribeniaSign_value = "";

	/// <summary>
	/// Static initializers run in the order they are written, so each _rect must stay below the
	/// four fields it reads. Moved above them, it would read zeros. The Rect is a value copied once
	/// at type initialization.
	/// </summary>
	public static Rect bribeniaSign_rect = new Rect(EasterEggsPsd.bribeniaSign_x, EasterEggsPsd.bribeniaSign_y, EasterEggsPsd.bribeniaSign_width, EasterEggsPsd.bribeniaSign_height);

	public static Texture bribeniaSign_backgroundBlack;

	/// <summary>
	/// The black background is narrower than the sign. It is inset 87 pixels on the left (538 -
	/// 451) and 87 on the right (1467 - 1380).
	/// </summary>
	public static float bribeniaSign_backgroundBlack_x = 538f;

	public static float bribeniaSign_backgroundBlack_y = 37f;

	public static float bribeniaSign_backgroundBlack_width = 842f;

	public static float bribeniaSign_backgroundBlack_height = 221f;

	public static string bribeniaSign_backgroundBlack_value = "";

	/// <summary>
	/// The button methods do not read this rect. draw_bribeniaSign_backgroundBlack reads the four
	/// fields above it instead.
	/// </summary>
	public static Rect bribeniaSign_backgroundBlack_rect = new Rect(EasterEggsPsd.bribeniaSign_backgroundBlack_x, EasterEggsPsd.bribeniaSign_backgroundBlack_y, EasterEggsPsd.bribeniaSign_backgroundBlack_width, EasterEggsPsd.bribeniaSign_backgroundBlack_height);

	/// <summary>
	/// The three line areas share x 451 and width 1016 and differ only in y: 45, 111 and 176, each
	/// 71 high.
	/// </summary>
	public static float bribeniaSign_line3_area_x = 451f;

	public static float bribeniaSign_line3_area_y = 45f;

	public static float bribeniaSign_line3_area_width = 1016f;

	public static float bribeniaSign_line3_area_height = 71f;

	public static string bribeniaSign_line3_area_value = "";

	public static Rect bribeniaSign_line3_area_rect = new Rect(EasterEggsPsd.bribeniaSign_line3_area_x, EasterEggsPsd.bribeniaSign_line3_area_y, EasterEggsPsd.bribeniaSign_line3_area_width, EasterEggsPsd.bribeniaSign_line3_area_height);

	public static float bribeniaSign_line2_area_x = 451f;

	public static float bribeniaSign_line2_area_y = 111f;

	public static float bribeniaSign_line2_area_width = 1016f;

	public static float bribeniaSign_line2_area_height = 71f;

	public static string bribeniaSign_line2_area_value = "";

	public static Rect bribeniaSign_line2_area_rect = new Rect(EasterEggsPsd.bribeniaSign_line2_area_x, EasterEggsPsd.bribeniaSign_line2_area_y, EasterEggsPsd.bribeniaSign_line2_area_width, EasterEggsPsd.bribeniaSign_line2_area_height);

	public static float bribeniaSign_line1_area_x = 451f;

	public static float bribeniaSign_line1_area_y = 176f;

	public static float bribeniaSign_line1_area_width = 1016f;

	public static float bribeniaSign_line1_area_height = 71f;

	public static string bribeniaSign_line1_area_value = "";

	public static Rect bribeniaSign_line1_area_rect = new Rect(EasterEggsPsd.bribeniaSign_line1_area_x, EasterEggsPsd.bribeniaSign_line1_area_y, EasterEggsPsd.bribeniaSign_line1_area_width, EasterEggsPsd.bribeniaSign_line1_area_height);

	/// <summary>
	/// The headbang area starts at the origin and is 1962 by 1115. Every hand's right and bottom
	/// edges fall within it.
	/// </summary>
	public static float headbang_x = 0f;

	public static float headbang_y = 0f;

	public static float headbang_width = 1962f;

	public static float headbang_height = 1115f;

	public static string headbang_value = "";

	/// <summary>
	/// button_headbang tests against this rect, built once from the four fields above it.
	/// </summary>
	public static Rect headbang_rect = new Rect(EasterEggsPsd.headbang_x, EasterEggsPsd.headbang_y, EasterEggsPsd.headbang_width, EasterEggsPsd.headbang_height);

	/// <summary>
	/// The hand values were checked above against the 1962 by 1115 area. hand11 touches its right
	/// edge and hand10 and hand4 touch its bottom edge.
	/// </summary>
	public static float headbang_hand11_x = 1753f;

	public static float headbang_hand11_y = 921f;

	public static float headbang_hand11_width = 209f;

	public static float headbang_hand11_height = 179f;

	public static string headbang_hand11_value = "";

	public static Rect headbang_hand11_rect = new Rect(EasterEggsPsd.headbang_hand11_x, EasterEggsPsd.headbang_hand11_y, EasterEggsPsd.headbang_hand11_width, EasterEggsPsd.headbang_hand11_height);

	public static Texture headbang_hand11;

	public static float headbang_hand10_x = 526f;

	public static float headbang_hand10_y = 914f;

	public static float headbang_hand10_width = 165f;

	public static float headbang_hand10_height = 201f;

	public static string headbang_hand10_value = "";

	public static Rect headbang_hand10_rect = new Rect(EasterEggsPsd.headbang_hand10_x, EasterEggsPsd.headbang_hand10_y, EasterEggsPsd.headbang_hand10_width, EasterEggsPsd.headbang_hand10_height);

	public static Texture headbang_hand10;

	public static float headbang_hand9_x = 0f;

	public static float headbang_hand9_y = 645f;

	public static float headbang_hand9_width = 202f;

	public static float headbang_hand9_height = 168f;

	public static string headbang_hand9_value = "";

	public static Rect headbang_hand9_rect = new Rect(EasterEggsPsd.headbang_hand9_x, EasterEggsPsd.headbang_hand9_y, EasterEggsPsd.headbang_hand9_width, EasterEggsPsd.headbang_hand9_height);

	public static Texture headbang_hand9;

	public static float headbang_hand8_x = 0f;

	public static float headbang_hand8_y = 0f;

	public static float headbang_hand8_width = 204f;

	public static float headbang_hand8_height = 207f;

	public static string headbang_hand8_value = "";

	public static Rect headbang_hand8_rect = new Rect(EasterEggsPsd.headbang_hand8_x, EasterEggsPsd.headbang_hand8_y, EasterEggsPsd.headbang_hand8_width, EasterEggsPsd.headbang_hand8_height);

	public static Texture headbang_hand8;

	public static float headbang_hand7_x = 1768f;

	public static float headbang_hand7_y = 0f;

	public static float headbang_hand7_width = 176f;

	public static float headbang_hand7_height = 201f;

	public static string headbang_hand7_value = "";

	public static Rect headbang_hand7_rect = new Rect(EasterEggsPsd.headbang_hand7_x, EasterEggsPsd.headbang_hand7_y, EasterEggsPsd.headbang_hand7_width, EasterEggsPsd.headbang_hand7_height);

	public static Texture headbang_hand7;

	public static float headbang_hand6_x = 1142f;

	public static float headbang_hand6_y = 911f;

	public static float headbang_hand6_width = 211f;

	public static float headbang_hand6_height = 202f;

	public static string headbang_hand6_value = "";

	public static Rect headbang_hand6_rect = new Rect(EasterEggsPsd.headbang_hand6_x, EasterEggsPsd.headbang_hand6_y, EasterEggsPsd.headbang_hand6_width, EasterEggsPsd.headbang_hand6_height);

	public static Texture headbang_hand6;

	public static float headbang_hand5_x = 1203f;

	public static float headbang_hand5_y = 0f;

	public static float headbang_hand5_width = 177f;

	public static float headbang_hand5_height = 205f;

	public static string headbang_hand5_value = "";

	public static Rect headbang_hand5_rect = new Rect(EasterEggsPsd.headbang_hand5_x, EasterEggsPsd.headbang_hand5_y, EasterEggsPsd.headbang_hand5_width, EasterEggsPsd.headbang_hand5_height);

	public static Texture headbang_hand5;

	public static float headbang_hand4_x = 0f;

	public static float headbang_hand4_y = 901f;

	public static float headbang_hand4_width = 189f;

	public static float headbang_hand4_height = 214f;

	public static string headbang_hand4_value = "";

	public static Rect headbang_hand4_rect = new Rect(EasterEggsPsd.headbang_hand4_x, EasterEggsPsd.headbang_hand4_y, EasterEggsPsd.headbang_hand4_width, EasterEggsPsd.headbang_hand4_height);

	public static Texture headbang_hand4;

	public static float headbang_hand3_x = 0f;

	public static float headbang_hand3_y = 366f;

	public static float headbang_hand3_width = 200f;

	public static float headbang_hand3_height = 162f;

	public static string headbang_hand3_value = "";

	public static Rect headbang_hand3_rect = new Rect(EasterEggsPsd.headbang_hand3_x, EasterEggsPsd.headbang_hand3_y, EasterEggsPsd.headbang_hand3_width, EasterEggsPsd.headbang_hand3_height);

	public static Texture headbang_hand3;

	public static float headbang_hand2_x = 383f;

	public static float headbang_hand2_y = 0f;

	public static float headbang_hand2_width = 178f;

	public static float headbang_hand2_height = 205f;

	public static string headbang_hand2_value = "";

	public static Rect headbang_hand2_rect = new Rect(EasterEggsPsd.headbang_hand2_x, EasterEggsPsd.headbang_hand2_y, EasterEggsPsd.headbang_hand2_width, EasterEggsPsd.headbang_hand2_height);

	public static Texture headbang_hand2;

	public static float headbang_hand1_x = 1758f;

	public static float headbang_hand1_y = 452f;

	public static float headbang_hand1_width = 203f;

	public static float headbang_hand1_height = 168f;

	public static string headbang_hand1_value = "";

	public static Rect headbang_hand1_rect = new Rect(EasterEggsPsd.headbang_hand1_x, EasterEggsPsd.headbang_hand1_y, EasterEggsPsd.headbang_hand1_width, EasterEggsPsd.headbang_hand1_height);

	public static Texture headbang_hand1;

	/// <summary>
	/// The swim area is 1920 by 1080 at the origin, the same as the swim background.
	/// </summary>
	public static float swim_x = 0f;

	public static float swim_y = 0f;

	public static float swim_width = 1920f;

	public static float swim_height = 1080f;

	public static string swim_value = "";

	/// <summary>
	/// This rect is copied and offset on each MouseDown by button_swim.
	/// </summary>
	public static Rect swim_rect = new Rect(EasterEggsPsd.swim_x, EasterEggsPsd.swim_y, EasterEggsPsd.swim_width, EasterEggsPsd.swim_height);

	public static float swim_background_x = 0f;

	public static float swim_background_y = 0f;

	public static float swim_background_width = 1920f;

	public static float swim_background_height = 1080f;

	public static string swim_background_value = "";

	public static Rect swim_background_rect = new Rect(EasterEggsPsd.swim_background_x, EasterEggsPsd.swim_background_y, EasterEggsPsd.swim_background_width, EasterEggsPsd.swim_background_height);

	public static Texture swim_background;

	/// <summary>
	/// All five bubbles are stored at 0, 0 with sizes from 23 to 35 wide, so the offsets passed in
	/// decide where they appear.
	/// </summary>
	public static float swim_bubble5_x = 0f;

	public static float swim_bubble5_y = 0f;

	public static float swim_bubble5_width = 35f;

	public static float swim_bubble5_height = 36f;

	public static string swim_bubble5_value = "";

	public static Rect swim_bubble5_rect = new Rect(EasterEggsPsd.swim_bubble5_x, EasterEggsPsd.swim_bubble5_y, EasterEggsPsd.swim_bubble5_width, EasterEggsPsd.swim_bubble5_height);

	public static Texture swim_bubble5;

	public static float swim_bubble4_x = 0f;

	public static float swim_bubble4_y = 0f;

	public static float swim_bubble4_width = 32f;

	public static float swim_bubble4_height = 31f;

	public static string swim_bubble4_value = "";

	public static Rect swim_bubble4_rect = new Rect(EasterEggsPsd.swim_bubble4_x, EasterEggsPsd.swim_bubble4_y, EasterEggsPsd.swim_bubble4_width, EasterEggsPsd.swim_bubble4_height);

	public static Texture swim_bubble4;

	public static float swim_bubble3_x = 0f;

	public static float swim_bubble3_y = 0f;

	public static float swim_bubble3_width = 23f;

	public static float swim_bubble3_height = 23f;

	public static string swim_bubble3_value = "";

	public static Rect swim_bubble3_rect = new Rect(EasterEggsPsd.swim_bubble3_x, EasterEggsPsd.swim_bubble3_y, EasterEggsPsd.swim_bubble3_width, EasterEggsPsd.swim_bubble3_height);

	public static Texture swim_bubble3;

	public static float swim_bubble2_x = 0f;

	public static float swim_bubble2_y = 0f;

	public static float swim_bubble2_width = 34f;

	public static float swim_bubble2_height = 34f;

	public static string swim_bubble2_value = "";

	public static Rect swim_bubble2_rect = new Rect(EasterEggsPsd.swim_bubble2_x, EasterEggsPsd.swim_bubble2_y, EasterEggsPsd.swim_bubble2_width, EasterEggsPsd.swim_bubble2_height);

	public static Texture swim_bubble2;

	public static float swim_bubble1_x = 0f;

	public static float swim_bubble1_y = 0f;

	public static float swim_bubble1_width = 23f;

	public static float swim_bubble1_height = 23f;

	public static string swim_bubble1_value = "";

	public static Rect swim_bubble1_rect = new Rect(EasterEggsPsd.swim_bubble1_x, EasterEggsPsd.swim_bubble1_y, EasterEggsPsd.swim_bubble1_width, EasterEggsPsd.swim_bubble1_height);

	public static Texture swim_bubble1;

	/// <summary>
	/// The ballerina area is 1920 by 1080 at the origin, the same as its background.
	/// </summary>
	public static float ballerina_x = 0f;

	public static float ballerina_y = 0f;

	public static float ballerina_width = 1920f;

	public static float ballerina_height = 1080f;

	public static string ballerina_value = "";

	/// <summary>
	/// button_ballerina tests against this rect after shifting a copy of it.
	/// </summary>
	public static Rect ballerina_rect = new Rect(EasterEggsPsd.ballerina_x, EasterEggsPsd.ballerina_y, EasterEggsPsd.ballerina_width, EasterEggsPsd.ballerina_height);

	public static float ballerina_background_x = 0f;

	public static float ballerina_background_y = 0f;

	public static float ballerina_background_width = 1920f;

	public static float ballerina_background_height = 1080f;

	public static string ballerina_background_value = "";

	public static Rect ballerina_background_rect = new Rect(EasterEggsPsd.ballerina_background_x, EasterEggsPsd.ballerina_background_y, EasterEggsPsd.ballerina_background_width, EasterEggsPsd.ballerina_background_height);

	public static Texture ballerina_background;

	/// <summary>
	/// The four frame positions differ by at most 43 pixels in x (17 to 60) and 4 in y (838 to
	/// 842), so the frames nearly share one spot.
	/// </summary>
	public static float ballerina_ballerina4_x = 60f;

	public static float ballerina_ballerina4_y = 842f;

	public static float ballerina_ballerina4_width = 135f;

	public static float ballerina_ballerina4_height = 224f;

	public static string ballerina_ballerina4_value = "";

	public static Rect ballerina_ballerina4_rect = new Rect(EasterEggsPsd.ballerina_ballerina4_x, EasterEggsPsd.ballerina_ballerina4_y, EasterEggsPsd.ballerina_ballerina4_width, EasterEggsPsd.ballerina_ballerina4_height);

	public static Texture ballerina_ballerina4;

	public static float ballerina_ballerina3_x = 57f;

	public static float ballerina_ballerina3_y = 838f;

	public static float ballerina_ballerina3_width = 113f;

	public static float ballerina_ballerina3_height = 228f;

	public static string ballerina_ballerina3_value = "";

	public static Rect ballerina_ballerina3_rect = new Rect(EasterEggsPsd.ballerina_ballerina3_x, EasterEggsPsd.ballerina_ballerina3_y, EasterEggsPsd.ballerina_ballerina3_width, EasterEggsPsd.ballerina_ballerina3_height);

	public static Texture ballerina_ballerina3;

	public static float ballerina_ballerina2_x = 57f;

	public static float ballerina_ballerina2_y = 838f;

	public static float ballerina_ballerina2_width = 166f;

	public static float ballerina_ballerina2_height = 228f;

	public static string ballerina_ballerina2_value = "";

	public static Rect ballerina_ballerina2_rect = new Rect(EasterEggsPsd.ballerina_ballerina2_x, EasterEggsPsd.ballerina_ballerina2_y, EasterEggsPsd.ballerina_ballerina2_width, EasterEggsPsd.ballerina_ballerina2_height);

	public static Texture ballerina_ballerina2;

	/// <summary>
	/// ballerina1 starts furthest left, at x 17, and is 182 wide, so it reaches x 199.
	/// </summary>
	public static float ballerina_ballerina1_x = 17f;

	public static float ballerina_ballerina1_y = 842f;

	public static float ballerina_ballerina1_width = 182f;

	public static float ballerina_ballerina1_height = 224f;

	public static string ballerina_ballerina1_value = "";

	public static Rect ballerina_ballerina1_rect = new Rect(EasterEggsPsd.ballerina_ballerina1_x, EasterEggsPsd.ballerina_ballerina1_y, EasterEggsPsd.ballerina_ballerina1_width, EasterEggsPsd.ballerina_ballerina1_height);

	public static Texture ballerina_ballerina1;

	/// <summary>
	/// glasses starts at x 0 and y 227. Its width of 1934 is 14 more than the 1920 backgrounds, so
	/// with no offset its right end extends past them.
	/// </summary>
	public static float glasses_x = 0f;

	public static float glasses_y = 227f;

	public static float glasses_width = 1934f;

	public static float glasses_height = 707f;

	public static string glasses_value = "";

	/// <summary>
	/// No button method reads this rect. draw_glasses reads the four fields above it instead.
	/// </summary>
	public static Rect glasses_rect = new Rect(EasterEggsPsd.glasses_x, EasterEggsPsd.glasses_y, EasterEggsPsd.glasses_width, EasterEggsPsd.glasses_height);

	/// <summary>
	/// This field stays null until init loads it from EasterEggsPsd/glasses.
	/// </summary>
	public static Texture glasses;
}
