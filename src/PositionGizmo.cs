using UnityEngine;

/// <summary>
/// The level editor's move handle: three arms along the world axes at position, drawn by
/// Battlehub's RuntimeHandles.DoPositionHandle, which keeps them about 90 pixels long on screen.
/// Dragging an arm moves along its axis in whole grid steps; moved is the step of the last drag
/// frame, which the editor applies to the selection. Screen points are in pixels, y up.
/// </summary>
public static class PositionGizmo
{
	/// <summary>
	/// Grid step of the editor; 0 until the editor sets one.
	/// </summary>
	public static float EffectiveGridSize = 0f;
	public static Vector3 position = Vector3.zero;
	public static Vector3 moved { get; private set; }

	const float ARM_PIXELS = 90f;
	const float PICK_PIXELS = 12f;

	static readonly Vector3[] axes = { Vector3.right, Vector3.up, Vector3.forward };
	static Vector3 dragAxis;
	static Vector3 dragStartPosition;
	static float dragStartDistance;

	public static float roundToEffectiveGridSize(float value)
	{
		if (EffectiveGridSize <= 0f)
		{
			return value;
		}
		return Mathf.Floor(value / EffectiveGridSize + 0.5f) * EffectiveGridSize;
	}

	/// <summary>
	/// Grabs the arm under the cursor; false when the press missed the handle.
	/// </summary>
	public static bool OnBeginDrag()
	{
		moved = Vector3.zero;
		Camera camera = Camera.main;
		if (camera == null)
		{
			return false;
		}

		Vector2 cursor = GameCursor.positionDeviceYRev();
		Vector2 origin;
		if (!worldToScreen(camera, position, out origin))
		{
			return false;
		}

		float armLength = ARM_PIXELS * worldPerPixel(camera, position);
		float best = PICK_PIXELS;
		bool picked = false;
		foreach (Vector3 axis in axes)
		{
			Vector2 end;
			if (!worldToScreen(camera, position + axis * armLength, out end))
			{
				continue;
			}
			float distance = distanceToSegment(cursor, origin, end);
			float along;
			if (distance <= best && distanceAlongAxis(camera, position, axis, cursor, out along))
			{
				best = distance;
				dragAxis = axis;
				dragStartDistance = along;
				picked = true;
			}
		}

		dragStartPosition = position;
		return picked;
	}

	/// <summary>
	/// Follows the cursor along the grabbed axis, measured on the axis line where the drag began.
	/// </summary>
	public static void OnDrag()
	{
		moved = Vector3.zero;
		Camera camera = Camera.main;
		float along;
		if (camera == null || !distanceAlongAxis(camera, dragStartPosition, dragAxis, GameCursor.positionDeviceYRev(), out along))
		{
			return;
		}

		float step = EffectiveGridSize > 0f ? EffectiveGridSize : 1f;
		float steps = Mathf.Floor((along - dragStartDistance) / step + 0.5f);
		Vector3 target = dragStartPosition + dragAxis * (steps * step);
		moved = target - position;
		position = target;
	}

	static float tanHalfFov(Camera camera)
	{
		return (float)System.Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
	}

	static float worldPerPixel(Camera camera, Vector3 point)
	{
		Transform view = camera.transform;
		float depth = Mathf.Max(Vector3.Dot(point - view.position, view.forward), 0.01f);
		return 2f * depth * tanHalfFov(camera) / Screen.height;
	}

	static bool worldToScreen(Camera camera, Vector3 point, out Vector2 screen)
	{
		Transform view = camera.transform;
		Vector3 offset = point - view.position;
		float depth = Vector3.Dot(offset, view.forward);
		screen = Vector2.zero;
		if (depth <= 0.01f)
		{
			return false;
		}
		float halfHeight = depth * tanHalfFov(camera);
		float halfWidth = halfHeight * Screen.width / Screen.height;
		screen = new Vector2((1f + Vector3.Dot(offset, view.right) / halfWidth) * 0.5f * Screen.width, (1f + Vector3.Dot(offset, view.up) / halfHeight) * 0.5f * Screen.height);
		return true;
	}

	/// <summary>
	/// Where on the line through origin along axis the cursor's view ray passes closest; false
	/// when the axis points along the ray.
	/// </summary>
	static bool distanceAlongAxis(Camera camera, Vector3 origin, Vector3 axis, Vector2 cursor, out float along)
	{
		Transform view = camera.transform;
		float tanHalf = tanHalfFov(camera);
		float x = (cursor.x / Screen.width * 2f - 1f) * tanHalf * Screen.width / Screen.height;
		float y = (cursor.y / Screen.height * 2f - 1f) * tanHalf;
		Vector3 ray = (view.forward + view.right * x + view.up * y).normalized;

		Vector3 toOrigin = origin - view.position;
		float b = Vector3.Dot(axis, ray);
		float denominator = 1f - b * b;
		along = 0f;
		if (denominator < 0.0001f)
		{
			return false;
		}
		along = (b * Vector3.Dot(ray, toOrigin) - Vector3.Dot(axis, toOrigin)) / denominator;
		return true;
	}

	static float distanceToSegment(Vector2 point, Vector2 a, Vector2 b)
	{
		Vector2 ab = b - a;
		float lengthSquared = ab.x * ab.x + ab.y * ab.y;
		float t = lengthSquared > 0f ? Mathf.Clamp01(((point.x - a.x) * ab.x + (point.y - a.y) * ab.y) / lengthSquared) : 0f;
		Vector2 closest = a + ab * t;
		float dx = point.x - closest.x;
		float dy = point.y - closest.y;
		return Mathf.Sqrt(dx * dx + dy * dy);
	}
}
