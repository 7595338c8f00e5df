/*
 * Draws the crosshair chosen in settings by mapping crosshairIndex 0–9 to the matching
 * CrosshairPsd routine, passing the given offset through. For example, index 3 calls
 * draw_crosshair4.
 */
using UnityEngine;

public static class Crosshair
{
    /// <summary>
    /// Matches the ten indices that draw handles. Any other index draws nothing.
    /// </summary>
    public static int COUNT = 10;

    public static void draw(float offsetX = 0, float offsetY = 0)
    {
        if (GameSettings.settings.crosshairIndex == 0)
        {
            CrosshairPsd.draw_crosshair1(offsetX, offsetY);
            return;
        }
        if (GameSettings.settings.crosshairIndex == 1)
        {
            CrosshairPsd.draw_crosshair2(offsetX, offsetY);
            return;
        }
        if (GameSettings.settings.crosshairIndex == 2)
        {
            CrosshairPsd.draw_crosshair3(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 3)
        {
            CrosshairPsd.draw_crosshair4(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 4)
        {
            CrosshairPsd.draw_crosshair5(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 5)
        {
            CrosshairPsd.draw_crosshair6(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 6)
        {
            CrosshairPsd.draw_crosshair7(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 7)
        {
            CrosshairPsd.draw_crosshair8(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 8)
        {
            CrosshairPsd.draw_crosshair9(offsetX, offsetY);
            return;
        }

        if (GameSettings.settings.crosshairIndex == 9)
        {
            CrosshairPsd.draw_crosshair10(offsetX, offsetY);
            return;
        }
    }
}
