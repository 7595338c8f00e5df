// Stand-in for UnityEngine.Input: keys, mouse, wheel and typed text come from the host's input (UnityEngine.StandIn.HostInput).
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Input
	{
		const float MouseSensitivity = 0.1f;

		public static Vector2 mouseScrollDelta => new Vector2(0f, HostInput.ScrollDelta);

		public static Vector3 mousePosition
		{
			get
			{
				Vector2 m = HostInput.MouseTopLeft;
				return new Vector3(m.x, Screen.height - m.y, 0f);
			}
		}

		public static bool anyKeyDown => HostInput.AnyDown;

		public static string inputString => HostInput.Typed;

		public static bool GetKey(KeyCode key) => HostInput.GetKeyRaw(key);

		public static bool GetKeyDown(KeyCode key) => HostInput.IsDown(key);

		public static bool GetKeyUp(KeyCode key) => HostInput.IsUp(key);

		public static bool GetMouseButton(int button) => IsMouseButton(button) && HostInput.GetKeyRaw(KeyCode.Mouse0 + button);

		public static bool GetMouseButtonDown(int button) => IsMouseButton(button) && HostInput.IsDown(KeyCode.Mouse0 + button);

		public static bool GetMouseButtonUp(int button) => IsMouseButton(button) && HostInput.IsUp(KeyCode.Mouse0 + button);

		/// <summary>
		/// Unity smooths keyboard axes toward their target over time; here GetAxis returns the raw
		/// value at once.
		/// </summary>
		public static float GetAxis(string axisName) => GetAxisRaw(axisName);

		public static float GetAxisRaw(string axisName)
		{
			switch (axisName)
			{
				case "Horizontal":
					return KeyAxis(KeyCode.RightArrow, KeyCode.D, KeyCode.LeftArrow, KeyCode.A);
				case "Vertical":
					return KeyAxis(KeyCode.UpArrow, KeyCode.W, KeyCode.DownArrow, KeyCode.S);
				case "Mouse X":
					return MouseAxis(1);
				case "Mouse Y":
					return MouseAxis(2);
				case "Mouse ScrollWheel":
					return MouseAxis(3);
			}
			// Unknown axis names give 0 here; Unity throws an ArgumentException for an axis that
			// is not set up in the input settings.
			int axis = MouseAxisNumber(axisName);
			return axis == 0 ? 0f : MouseAxis(axis);
		}

		// Project input settings may name the mouse axes by number: "…MouseAxis1" = X, 2 = Y, 3 = wheel.
		static int MouseAxisNumber(string name)
		{
			const string marker = "MouseAxis";
			int at = name == null ? -1 : name.LastIndexOf(marker, StringComparison.Ordinal);
			if (at < 0 || at + marker.Length != name.Length - 1)
			{
				return 0;
			}
			char c = name[name.Length - 1];
			return c >= '1' && c <= '3' ? c - '0' : 0;
		}

		static float MouseAxis(int axis)
		{
			switch (axis)
			{
				case 1:
					return HostInput.MouseDelta.x * MouseSensitivity;
				case 2:
					return -HostInput.MouseDelta.y * MouseSensitivity;
				default:
					return HostInput.ScrollDelta * MouseSensitivity;
			}
		}

		static bool IsMouseButton(int button) => button >= 0 && button <= 6;

		static float KeyAxis(KeyCode positive, KeyCode altPositive, KeyCode negative, KeyCode altNegative)
		{
			float v = 0f;
			if (HostInput.GetKeyRaw(positive) || HostInput.GetKeyRaw(altPositive))
			{
				v += 1f;
			}
			if (HostInput.GetKeyRaw(negative) || HostInput.GetKeyRaw(altNegative))
			{
				v -= 1f;
			}
			return v;
		}
	}
}
