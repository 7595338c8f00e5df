/*
 * Loads one logo texture and draws it at a fixed screen position with Unity's immediate-mode GUI,
 * with an optional click-only button form; init has to run first or the texture is still null.
 */
using System;
using UnityEngine;

public class IntroSplashPsd {
	private static bool inited = false;
	public static Texture PineLogo = null;

	/// <summary>
	/// Loads the texture only on the first call; later calls return at once.
	/// </summary>
	public static void init() {
		if (inited) {
			return;
		}
		inited = true;
		
		PineLogo = Resources.Load<Texture>("IntroSplashPsd/PineLogo");
	}

    /// <summary>
    /// Before any offset the logo covers x 584 to 1336 and y 442 to 638; PineLogo_rect is built
    /// once from these values.
    /// </summary>
    public static float PineLogo_x = 584;
    public static float PineLogo_y = 442;
    public static float PineLogo_width = 752;
    public static float PineLogo_height = 196;
    public static string PineLogo_value = "";
    public static Rect PineLogo_rect = new Rect(PineLogo_x, PineLogo_y, PineLogo_width, PineLogo_height);

    public static void draw_PineLogo(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        Color tmp = GUI.color;
        GUI.color = new Color(r, g, b, alpha);

        GUI.DrawTexture(new Rect(PineLogo_x + offsetX, PineLogo_y + offsetY, PineLogo_width, PineLogo_height), PineLogo);
        GUI.color = tmp;
    }

    /// <summary>
    /// Uses the same pattern as the other button_ methods: it draws on Repaint and returns true
    /// once for a left click inside the offset rect, consuming the event.
    /// </summary>
    public static bool button_PineLogo(float offsetX = 0, float offsetY = 0, float alpha = 1, float r = 1, float g = 1, float b = 1) {
        int controlID = GUIUtility.GetControlID (FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl (controlID);
        bool result = false;
        
        if (eventType == EventType.Repaint) {
            draw_PineLogo(offsetX, offsetY, alpha, r, g, b);
        } else if (eventType == EventType.MouseDown) {
            Rect rect = PineLogo_rect;
            rect.x += offsetX;
            rect.y += offsetY;

            if (Event.current.button == 0 && rect.Contains (GameCursor.position)) {
                result = true;
                GUI.changed = true;
                Event.current.Use ();
            }
        }

        return result;
    }

    public static void draw_document() {
        //IntroSplashPsd.PineLogo
        draw_PineLogo(0, 0, 1, 1, 1, 1);
    }
}
