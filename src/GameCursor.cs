using System.Runtime.InteropServices;
using UnityEngine;
using Input = UnityEngine.Input;

public static class GameCursor
{
    /// <summary>
    /// When false, draw renders nothing, and syncCursorLock locks the system cursor instead of
    /// confining or freeing it.
    /// </summary>
    public static bool show = false;

    /// <summary>
    /// Cursor position in screen pixels with the origin at the top left, so y is flipped from
    /// Input.mousePosition.
    /// </summary>
    public static Vector2 positionDevice = default(Vector2);

    public static Vector2 position = default(Vector2);

    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    private static Vector2 snapPosition;
    /// <summary>
    /// Unscaled time at which a pending snap ends; any negative value, reset to -10, means no snap
    /// is pending.
    /// </summary>
    private static float snapTime = -10f;

    // 0是游戏主页的鼠标样式，1是编辑器的鼠标
    private static int cursorType = 0;

    private const float DEFAULT_SNAP_TIME = 0.25f;
    
    /***************** Windows API ****************/
    [DllImport("user32.dll")]
    public static extern bool GetCursorPos(out GameCursor.POINT pos);

    [DllImport("user32.dll")]
    public static extern bool SetCursorPos(int X, int Y);


    public static void init()
    {
        CursorPsd.init();
    }

    /// <summary>
    /// Flips y back to Unity's bottom-left origin, e.g. a height of 600 and y 100 give y 500.
    /// </summary>
    public static Vector2 positionDeviceYRev()
    {
        return new Vector2(positionDevice.x, Screen.height - positionDevice.y);
    }

    public static void performUpdate(bool isEditor = false)
    {
        if (Game.inFocus)
        {

            // Runs once the snap deadline has passed; until then positionDevice stays held at
            // snapPosition.
            if (snapTime - Time.unscaledTime < 0f)
            {
                if (snapTime < 0f)
                {
                    positionDevice.x = Input.mousePosition.x;
                    positionDevice.y = (float)Screen.height - Input.mousePosition.y;
                }
                else
                {
                    // A snap just ended: move the OS cursor by the gap between the target and
                    // Unity's mouse position. For example, with a height of 600, a target of
                    // (400,300) and a mouse of (100,200), the OS cursor moves by +300 in x and
                    // -100 in y, then the sentinel is restored.
                    GameCursor.POINT staticPoint = default(GameCursor.POINT);
                    GameCursor.GetCursorPos(out staticPoint);
                    Vector2 vector = new Vector2(snapPosition.x, (float)Screen.height - snapPosition.y);
                    GameCursor.SetCursorPos(
                        (int)((float)staticPoint.X + vector.x - Input.mousePosition.x),
                        (int)((float)staticPoint.Y + (-(vector.y - Input.mousePosition.y)))
                        );
                    snapTime = -10f;
                }
            }
            else
            {
                positionDevice = snapPosition;
            }
        }
    }

    public static void draw()
    {
        if (!show || Event.current.type != EventType.Repaint)
        {
            return;
        }
        // Maps the top-down device position into the responsive UI space that CursorPsd draws in.
        Vector3 v = SeumUI.responsiveMiddleCenterInverse.MultiplyPoint3x4(new Vector3(positionDevice.x, positionDevice.y, 0f));

        if (cursorType == 0)
        {
            CursorPsd.draw_cursor(v.x - CursorPsd.cursor_x -9, v.y - CursorPsd.cursor_y-13, 1f, 1f, 1f, 1f);
        }
        else
        {
            CursorPsd.draw_cursorEditor(v.x - CursorPsd.cursorEditor_x- 1, v.y - CursorPsd.cursorEditor_y, 1f, 1f, 1f, 1f);
        }

        return;
    }

    private static void snapTo(float x, float y, float snapTime = 0.25f)
    {
        snapPosition.x = x;
        snapPosition.y = y;
        // The deadline uses unscaled time so that pausing or scaling time does not stretch the
        // snap.
        GameCursor.snapTime = Time.unscaledTime + snapTime;
        positionDevice = snapPosition;
    }

    public static void snapToScreenBottomCenter(float snapTime = 0.25f)
    {
        // Horizontal center, three quarters of the way down; a height of 1080 gives y 810.
        snapTo((float)Screen.width * 0.5f, (float)Screen.height / 8f * 6f, snapTime);
    }

    public static void snapToOnGUIRect(Rect rect, float snapTime = 0.25f)
    {
        // Converts the rect's GUI-space center through the current GUI.matrix into screen pixels.
        Vector3 v = GUI.matrix.MultiplyPoint3x4(new Vector3(rect.x + rect.width * 0.5f, rect.y + rect.height * 0.5f, 0f));
        snapTo(v.x, v.y, snapTime);
    }

    public static void unlockCursor()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    public static void lockCursor()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    public static void syncCursorLock(bool isLevelEditor = false)
    {
        cursorType = isLevelEditor ? 1 : 0;
        // A shown cursor stays free in the Unity editor and is confined in builds; a hidden cursor
        // is locked.
        Cursor.lockState = (GameCursor.show ? (Application.isEditor ? CursorLockMode.None : CursorLockMode.Confined) : CursorLockMode.Locked);
    }
}
