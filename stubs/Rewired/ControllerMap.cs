// Stand-in for Rewired's controller maps: element maps bind keys and mouse elements to actions; maps serialise to XML and back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using UnityEngine;

namespace Rewired
{
	public class ActionElementMap
	{
		private static int nextId;

		internal ActionElementMap(int actionId, Pole axisContribution, ControllerElementType elementType, int elementIdentifierId, string elementIdentifierName, AxisRange axisRange, bool invert, KeyCode keyCode)
		{
			id = ++nextId;
			this.actionId = actionId;
			this.axisContribution = axisContribution;
			this.elementType = elementType;
			this.elementIdentifierId = elementIdentifierId;
			this.elementIdentifierName = elementIdentifierName;
			this.axisRange = axisRange;
			this.invert = invert;
			this.keyCode = keyCode;
		}

		public int id { get; }
		public int actionId { get; set; }
		public Pole axisContribution { get; set; }
		public AxisRange axisRange { get; set; }
		public KeyCode keyCode { get; set; }
		public int elementIdentifierId { get; }
		public string elementIdentifierName { get; }
		internal ControllerElementType elementType { get; }
		internal bool invert { get; }
	}

	public class ControllerMap
	{
		private static int nextId;
		private readonly List<ActionElementMap> maps = new List<ActionElementMap>();

		internal ControllerMap(ControllerType controllerType, int controllerId, string categoryName, string layoutName)
		{
			id = ++nextId;
			this.controllerType = controllerType;
			this.controllerId = controllerId;
			this.categoryName = categoryName;
			this.layoutName = layoutName;
			enabled = true;
		}

		internal int id { get; }
		internal ControllerType controllerType { get; }
		internal int controllerId { get; }
		internal string categoryName { get; }
		internal string layoutName { get; }
		internal bool enabled { get; set; }

		public IEnumerable<ActionElementMap> AllMaps
		{
			get { return maps.ToArray(); }
		}

		internal static ControllerMap Create(ControllerType controllerType, int controllerId, string categoryName, string layoutName)
		{
			return controllerType == ControllerType.Keyboard
				? new KeyboardMap(controllerId, categoryName, layoutName)
				: new ControllerMap(controllerType, controllerId, categoryName, layoutName);
		}

		public ActionElementMap[] GetElementMaps()
		{
			return maps.ToArray();
		}

		/// <summary>
		/// The modifierKeyFlags argument is ignored here and the map stores no modifier keys,
		/// whereas Rewired's keyboard element maps keep the modifier keys they are given.
		/// </summary>
		public bool CreateElementMap(int actionId, Pole axisContribution, KeyCode keyCode, ModifierKeyFlags modifierKeyFlags)
		{
			if (controllerType != ControllerType.Keyboard || keyCode == KeyCode.None)
			{
				return false;
			}
			maps.Add(new ActionElementMap(actionId, axisContribution, ControllerElementType.Button, (int)keyCode, Elements.KeyName(keyCode), AxisRange.Full, false, keyCode));
			return true;
		}

		public bool CreateElementMap(int actionId, Pole axisContribution, int elementIdentifierId, ControllerElementType elementType, AxisRange axisRange, bool invert)
		{
			if (controllerType == ControllerType.Keyboard)
			{
				KeyCode key = (KeyCode)elementIdentifierId;
				maps.Add(new ActionElementMap(actionId, axisContribution, ControllerElementType.Button, elementIdentifierId, Elements.KeyName(key), axisRange, invert, key));
				return true;
			}
			string name = Elements.MouseElementName(elementIdentifierId);
			if (name == null)
			{
				return false;
			}
			maps.Add(new ActionElementMap(actionId, axisContribution, elementType, elementIdentifierId, name, axisRange, invert, KeyCode.None));
			return true;
		}

		public bool DeleteElementMap(int elementMapId)
		{
			return maps.RemoveAll(m => m.id == elementMapId) > 0;
		}

		public string ToXmlString()
		{
			XElement Entry(ActionElementMap m)
			{
				return new XElement("ActionElementMap",
					new XElement("actionId", m.actionId),
					new XElement("elementType", (int)m.elementType),
					new XElement("elementIdentifierId", m.elementIdentifierId),
					new XElement("axisRange", (int)m.axisRange),
					new XElement("invert", m.invert ? "true" : "false"),
					new XElement("axisContribution", (int)m.axisContribution),
					new XElement("keyboardKeyCode", (int)m.keyCode));
			}
			XElement root = new XElement(controllerType == ControllerType.Keyboard ? "KeyboardMap" : "MouseMap",
				new XAttribute("dataVersion", 2),
				new XElement("categoryName", categoryName),
				new XElement("layoutName", layoutName),
				new XElement("enabled", enabled ? "true" : "false"),
				new XElement("buttonMaps", maps.Where(m => m.elementType == ControllerElementType.Button).Select(Entry)),
				new XElement("axisMaps", maps.Where(m => m.elementType == ControllerElementType.Axis).Select(Entry)));
			return root.ToString();
		}

		internal static ControllerMap FromXml(ControllerType controllerType, int controllerId, string xml)
		{
			XElement root;
			try
			{
				root = XElement.Parse(xml);
			}
			catch (Exception)
			{
				return null;
			}
			string Text(XElement parent, string name)
			{
				return parent.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
			}
			int Number(XElement parent, string name)
			{
				int.TryParse(Text(parent, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
				return value;
			}
			string category = Text(root, "categoryName");
			string layout = Text(root, "layoutName");
			if (category == null || layout == null)
			{
				return null;
			}
			ControllerMap map = Create(controllerType, controllerId, category, layout);
			map.enabled = Text(root, "enabled") != "false";
			foreach (XElement entry in root.Descendants().Where(e => e.Name.LocalName == "ActionElementMap"))
			{
				int actionId = Number(entry, "actionId");
				Pole pole = (Pole)Number(entry, "axisContribution");
				AxisRange range = (AxisRange)Number(entry, "axisRange");
				bool invert = Text(entry, "invert") == "true";
				int elementId = Number(entry, "elementIdentifierId");
				if (controllerType == ControllerType.Keyboard)
				{
					KeyCode key = (KeyCode)Number(entry, "keyboardKeyCode");
					map.maps.Add(new ActionElementMap(actionId, pole, ControllerElementType.Button, (int)key, Elements.KeyName(key), range, invert, key));
				}
				else if (Elements.MouseElementName(elementId) != null)
				{
					map.maps.Add(new ActionElementMap(actionId, pole, (ControllerElementType)Number(entry, "elementType"), elementId, Elements.MouseElementName(elementId), range, invert, KeyCode.None));
				}
			}
			return map;
		}
	}

	public class KeyboardMap : ControllerMap
	{
		internal KeyboardMap(int controllerId, string categoryName, string layoutName) : base(ControllerType.Keyboard, controllerId, categoryName, layoutName)
		{
		}
	}

	internal static class Elements
	{
		// Rewired's mouse elements: index = element identifier id.
		private static readonly string[] mouseElements =
		{
			"Mouse Horizontal", "Mouse Vertical", "Mouse Wheel", "Left Mouse Button", "Right Mouse Button",
			"Mouse Button 3", "Mouse Button 4", "Mouse Button 5", "Mouse Button 6", "Mouse Button 7", "Mouse Wheel Horizontal"
		};

		internal const int MouseWheel = 2;
		internal const int FirstMouseButton = 3;
		internal const int LastMouseButton = 9;

		internal static string MouseElementName(int elementIdentifierId)
		{
			return elementIdentifierId >= 0 && elementIdentifierId < mouseElements.Length ? mouseElements[elementIdentifierId] : null;
		}

		// "LeftShift" -> "Left Shift", "Keypad1" -> "Keypad 1", "Alpha1" -> "1".
		internal static string KeyName(KeyCode key)
		{
			string name = key.ToString();
			if (name.StartsWith("Alpha", StringComparison.Ordinal) && name.Length == 6 && char.IsDigit(name[5]))
			{
				return name.Substring(5);
			}
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				if (i > 0 && char.IsLower(name[i - 1]) && (char.IsUpper(name[i]) || char.IsDigit(name[i])))
				{
					text.Append(' ');
				}
				text.Append(name[i]);
			}
			return text.ToString();
		}
	}
}
