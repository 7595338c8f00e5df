/*
 * Gives each input action a named integer id for the Rewired library, grouped by attribute into
 * the Default, Player Controls and Menu categories. The numbers are the ids themselves, not
 * positions: declaration order does not follow them, and ids 9, 10, 16 to 19, 28 and 29 are not
 * used here. Because each value is const, it is copied into calling code at compile time.
 */
using Rewired;

public static class RewiredActions {

    /// <summary>
    /// The Default-category ids 26 and 27 come first in the file but are not the lowest ids.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Default", friendlyName = "KeyboardMouse")]
    public const int KeyboardMouse = 26;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Default", friendlyName = "Gamepad")]
    public const int Gamepad = 27;

    /// <summary>
    /// The movement and look axes take ids 0 to 3, in the order they are declared.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Move Horizontal")]
    public const int Move_Horizontal = 0;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Move Vertical")]
    public const int Move_Vertical = 1;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Look Horizontal")]
    public const int Look_Horizontal = 2;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Look Vertical")]
    public const int Look_Vertical = 3;

    /// <summary>
    /// Jump is 8 but is declared before Walk (6) and MetalFingers (7), so line order does not give
    /// the ids.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Jump")]
    public const int Jump = 8;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Walk")]
    public const int Walk = 6;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "MetalFingers")]
    public const int MetalFingers = 7;

    /// <summary>
    /// Fire1 carries the label Fireball; the label is a display string, and code refers to the
    /// constant.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Fireball")]
    public const int Fire1 = 4;

    /// <summary>
    /// Fire1Alt (37) shares the Fireball label with Fire1 (4), so the label alone does not pick out
    /// one id.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Fireball")]
    public const int Fire1Alt = 37;

    /// <summary>
    /// Fire2 (5) and Fire2Alt (38) likewise share the Powerup label.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Powerup")]
    public const int Fire2 = 5;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Powerup")]
    public const int Fire2Alt = 38;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "ShowScores")]
    public const int ShowScores = 11;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Restart")]
    public const int Restart = 12;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "Slow Time")]
    public const int Slow_Time = 25;

    /// <summary>
    /// HelloSatan is listed under Player Controls, yet its id 34 falls between MapRestore (33) and
    /// MapTabLeft (35).
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Player Controls", friendlyName = "HelloSatan")]
    public const int HelloSatan = 34;

    /// <summary>
    /// The Menu-category ids start here at 13, right after Restart at 12.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MenuBuild")]
    public const int MenuBuild = 13;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Menu")]
    public const int Menu = 14;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "GoToMap")]
    public const int GoToMap = 15;

    /// <summary>
    /// The four map directions and MapConfirm use the consecutive ids 20 to 24.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Map Left")]
    public const int MapLeft = 20;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Map Right")]
    public const int MapRight = 21;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Map Up")]
    public const int MapUp = 22;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Map Down")]
    public const int MapDown = 23;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "Map Confirm")]
    public const int MapConfirm = 24;

    /// <summary>
    /// MapCancel jumps to 30; of ids 25 to 29, Slow_Time and the two Default entries take three and
    /// the other two are not used.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapCancel")]
    public const int MapCancel = 30;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapExtra")]
    public const int MapExtra = 31;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapExtra2")]
    public const int MapExtra2 = 32;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapRestore")]
    public const int MapRestore = 33;

    /// <summary>
    /// The tab ids 35 and 36 close the Menu group; the highest id overall is Fire2Alt at 38.
    /// </summary>
    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapTabLeft")]
    public const int MapTabLeft = 35;

    [Rewired.Dev.ActionIdFieldInfo(categoryName = "Menu", friendlyName = "MapTabRight")]
    public const int MapTabRight = 36;
}
