// Stand-in for Rewired's element polling and save data: polls read the host's keys and mouse through UnityEngine.Input.
using System;
using System.Linq;
using UnityEngine;

namespace Rewired
{
	public struct ControllerPollingInfo
	{
		internal ControllerPollingInfo(ControllerElementType elementType, int elementIdentifierId, string elementIdentifierName, KeyCode keyboardKey, Pole axisPole)
		{
			success = true;
			this.elementType = elementType;
			this.elementIdentifierId = elementIdentifierId;
			this.elementIdentifierName = elementIdentifierName;
			this.keyboardKey = keyboardKey;
			this.axisPole = axisPole;
		}

		public bool success { get; }
		public ControllerElementType elementType { get; }
		public int elementIdentifierId { get; }
		public string elementIdentifierName { get; }
		public KeyCode keyboardKey { get; }
		public Pole axisPole { get; }
	}

	public class Keyboard
	{
		// Keyboard keys are the KeyCodes below the mouse buttons (Mouse0 = 323).
		private static readonly KeyCode[] keys = Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>()
			.Where(k => (int)k > 0 && (int)k < 323).Distinct().OrderBy(k => (int)k).ToArray();

		public ControllerPollingInfo PollForFirstKey()
		{
			return FirstKeyDown();
		}

		internal static ControllerPollingInfo FirstKeyDown()
		{
			foreach (KeyCode key in keys)
			{
				if (Input.GetKeyDown(key))
				{
					return new ControllerPollingInfo(ControllerElementType.Button, (int)key, Elements.KeyName(key), key, Pole.Positive);
				}
			}
			return default;
		}
	}

	internal static class Mouse
	{
		internal static ControllerPollingInfo FirstElementDown()
		{
			float wheel = Input.mouseScrollDelta.y;
			if (wheel != 0f)
			{
				return new ControllerPollingInfo(ControllerElementType.Axis, Elements.MouseWheel, Elements.MouseElementName(Elements.MouseWheel), KeyCode.None, wheel > 0f ? Pole.Positive : Pole.Negative);
			}
			for (int id = Elements.FirstMouseButton; id <= Elements.LastMouseButton; id++)
			{
				if (Input.GetMouseButtonDown(id - Elements.FirstMouseButton))
				{
					return new ControllerPollingInfo(ControllerElementType.Button, id, Elements.MouseElementName(id), KeyCode.None, Pole.Positive);
				}
			}
			return default;
		}
	}

	public class PlayerSaveData
	{
		internal PlayerSaveData(KeyboardMapSaveData[] keyboardMapSaveData, MouseMapSaveData[] mouseMapSaveData)
		{
			this.keyboardMapSaveData = keyboardMapSaveData;
			this.mouseMapSaveData = mouseMapSaveData;
		}

		public KeyboardMapSaveData[] keyboardMapSaveData { get; }
		public MouseMapSaveData[] mouseMapSaveData { get; }
	}

	public class KeyboardMapSaveData
	{
		internal KeyboardMapSaveData(KeyboardMap map)
		{
			keyboardMap = map;
		}

		public KeyboardMap keyboardMap { get; }
	}

	public class MouseMapSaveData
	{
		internal MouseMapSaveData(ControllerMap map)
		{
			keyboardMap = map;
		}

		// The game reads the mouse map under this name (real Rewired calls it mouseMap); it is the mouse map.
		public ControllerMap keyboardMap { get; }
	}
}
