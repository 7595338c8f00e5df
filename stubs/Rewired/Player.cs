// Stand-in for Rewired.Player: an action is active while the host presses it or holds a key/mouse button its maps bind to it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

namespace Rewired
{
	public class Player
	{
		private readonly List<ControllerMap> maps = new List<ControllerMap>();
		private HashSet<string> hostNow = new HashSet<string>();
		private HashSet<string> hostBefore = new HashSet<string>();
		private int sampledFrame = int.MinValue;

		internal Player(int id, string name)
		{
			this.id = id;
			this.name = name;
			controllers = new ControllerHelper(this);
			LoadDefaults(ControllerType.Keyboard);
			LoadDefaults(ControllerType.Mouse);
		}

		internal int id { get; }
		internal string name { get; }
		public ControllerHelper controllers { get; }

		public bool GetButton(int actionId)
		{
			return State(ReInput.MappingHelper.GetAction(actionId)).now != 0f;
		}

		public bool GetButton(string actionName)
		{
			return State(ReInput.MappingHelper.GetAction(actionName)).now != 0f;
		}

		public bool GetButtonDown(int actionId)
		{
			var state = State(ReInput.MappingHelper.GetAction(actionId));
			return state.now != 0f && state.before == 0f;
		}

		public bool GetButtonDown(string actionName)
		{
			var state = State(ReInput.MappingHelper.GetAction(actionName));
			return state.now != 0f && state.before == 0f;
		}

		public bool GetButtonUp(int actionId)
		{
			var state = State(ReInput.MappingHelper.GetAction(actionId));
			return state.now == 0f && state.before != 0f;
		}

		public bool GetButtonUp(string actionName)
		{
			var state = State(ReInput.MappingHelper.GetAction(actionName));
			return state.now == 0f && state.before != 0f;
		}

		public float GetAxis(string actionName)
		{
			return State(ReInput.MappingHelper.GetAction(actionName)).now;
		}

		/// <summary>
		/// userAssignableMapsOnly is ignored in this stub, so every keyboard map and every mouse
		/// map is saved; Rewired, when it is true, leaves out the maps the user may not assign.
		/// </summary>
		public PlayerSaveData GetSaveData(bool userAssignableMapsOnly)
		{
			return new PlayerSaveData(
				maps.OfType<KeyboardMap>().Select(m => new KeyboardMapSaveData(m)).ToArray(),
				maps.Where(m => m.controllerType == ControllerType.Mouse).Select(m => new MouseMapSaveData(m)).ToArray());
		}

		// The default maps are the two the options menu edits, empty: the editor's configuration isn't here.
		private void LoadDefaults(ControllerType type)
		{
			string category = type == ControllerType.Keyboard ? "Player Controls" : "Default";
			Replace(ControllerMap.Create(type, 0, category, "Default"), true);
		}

		private void Replace(ControllerMap map, bool clearType)
		{
			int index = maps.FindIndex(m => m.controllerType == map.controllerType && (clearType ||
				(m.controllerId == map.controllerId && m.categoryName == map.categoryName && m.layoutName == map.layoutName)));
			if (clearType)
			{
				maps.RemoveAll(m => m.controllerType == map.controllerType);
			}
			else if (index >= 0)
			{
				maps.RemoveAt(index);
			}
			maps.Insert(index >= 0 && index <= maps.Count ? index : maps.Count, map);
		}

		// The host's actions of the frame before are kept by sampling every known action once a frame.
		private void SampleHost()
		{
			int frame = Time.frameCount;
			if (frame == sampledFrame)
			{
				return;
			}
			hostBefore = frame == sampledFrame + 1 ? hostNow : new HashSet<string>();
			hostNow = new HashSet<string>();
			sampledFrame = frame;
			foreach (InputAction action in ReInput.MappingHelper.Actions)
			{
				if (HostInput.IsActionActive(action.id, action.name))
				{
					hostNow.Add("#" + action.id);
				}
				foreach (string side in new[] { action.positiveDescriptiveName, action.negativeDescriptiveName })
				{
					if (!string.IsNullOrEmpty(side) && HostInput.IsActionActive(-1, side))
					{
						hostNow.Add(side);
					}
				}
			}
		}

		private (float now, float before) State(InputAction action)
		{
			SampleHost();
			float now = 0f;
			float before = 0f;
			void Add(bool isNow, bool wasBefore, float sign)
			{
				now += isNow ? sign : 0f;
				before += wasBefore ? sign : 0f;
			}
			if (action == null)
			{
				return (now, before);
			}
			string key = "#" + action.id;
			Add(hostNow.Contains(key), hostBefore.Contains(key), 1f);
			if (!string.IsNullOrEmpty(action.positiveDescriptiveName))
			{
				Add(hostNow.Contains(action.positiveDescriptiveName), hostBefore.Contains(action.positiveDescriptiveName), 1f);
			}
			if (!string.IsNullOrEmpty(action.negativeDescriptiveName))
			{
				Add(hostNow.Contains(action.negativeDescriptiveName), hostBefore.Contains(action.negativeDescriptiveName), -1f);
			}
			foreach (ControllerMap map in maps.Where(m => m.enabled))
			{
				foreach (ActionElementMap element in map.GetElementMaps().Where(e => e.actionId == action.id))
				{
					float sign = element.axisContribution == Pole.Negative ? -1f : 1f;
					if (map.controllerType == ControllerType.Keyboard)
					{
						KeyCode k = element.keyCode;
						Add(Input.GetKey(k), (Input.GetKey(k) && !Input.GetKeyDown(k)) || Input.GetKeyUp(k), sign);
					}
					else if (element.elementIdentifierId == Elements.MouseWheel)
					{
						float wheel = Input.mouseScrollDelta.y;
						bool turned = element.axisRange == AxisRange.Negative ? wheel < 0f : element.axisRange == AxisRange.Positive ? wheel > 0f : wheel != 0f;
						Add(turned, false, sign);
					}
					else if (element.elementIdentifierId >= Elements.FirstMouseButton && element.elementIdentifierId <= Elements.LastMouseButton)
					{
						int b = element.elementIdentifierId - Elements.FirstMouseButton;
						Add(Input.GetMouseButton(b), (Input.GetMouseButton(b) && !Input.GetMouseButtonDown(b)) || Input.GetMouseButtonUp(b), sign);
					}
				}
			}
			return (Math.Clamp(now, -1f, 1f), Math.Clamp(before, -1f, 1f));
		}

		public class ControllerHelper
		{
			internal ControllerHelper(Player player)
			{
				maps = new MapHelper(player);
				polling = new PollingHelper();
			}

			public MapHelper maps { get; }
			public PollingHelper polling { get; }

			public class MapHelper
			{
				private readonly Player player;

				internal MapHelper(Player player)
				{
					this.player = player;
				}

				public ActionElementMap GetFirstElementMapWithAction(string actionName, bool skipDisabledMaps)
				{
					InputAction action = ReInput.MappingHelper.GetAction(actionName);
					if (action == null)
					{
						return null;
					}
					return player.maps.Where(m => m.enabled || !skipDisabledMaps)
						.SelectMany(m => m.GetElementMaps())
						.FirstOrDefault(e => e.actionId == action.id);
				}

				public ControllerMap GetMap(ControllerType controllerType, int controllerId, string categoryName, string layoutName)
				{
					return player.maps.FirstOrDefault(m => m.controllerType == controllerType && m.controllerId == controllerId &&
						m.categoryName == categoryName && m.layoutName == layoutName);
				}

				public int AddMapFromXml(ControllerType controllerType, int controllerId, string xmlString)
				{
					ControllerMap map = string.IsNullOrEmpty(xmlString) ? null : ControllerMap.FromXml(controllerType, controllerId, xmlString);
					if (map == null)
					{
						UnityEngine.Debug.LogError("Rewired: invalid controller map XML.");
						return -1;
					}
					player.Replace(map, false);
					return map.id;
				}

				public void LoadDefaultMaps(ControllerType controllerType)
				{
					player.LoadDefaults(controllerType);
				}
			}

			public class PollingHelper
			{
				public ControllerPollingInfo PollControllerForFirstElementDown(ControllerType controllerType, int controllerId)
				{
					return controllerType == ControllerType.Keyboard ? Keyboard.FirstKeyDown() : Mouse.FirstElementDown();
				}
			}
		}
	}
}
