/* Stand-in for the Windows cursor (user32's GetCursorPos/SetCursorPos), a device: a stored point. */
typedef struct { int x; int y; } POINT;

static POINT cursor;

int GetCursorPos(POINT *point)
{
	if (!point)
	{
		return 0;
	}
	*point = cursor;
	return 1;
}

int SetCursorPos(int x, int y)
{
	cursor.x = x;
	cursor.y = y;
	return 1;
}
