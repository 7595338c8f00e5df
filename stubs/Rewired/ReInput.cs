// Stand-in for Rewired.ReInput: one player (id 0) and the game's actions; the editor's configuration isn't here.
using System.Collections.Generic;
using System.Linq;

namespace Rewired
{
	public class InputAction
	{
		internal InputAction(int id, string name, string descriptiveName, string categoryName, InputActionType type, string positiveDescriptiveName = "", string negativeDescriptiveName = "")
		{
			this.id = id;
			this.name = name;
			this.descriptiveName = descriptiveName;
			this.categoryName = categoryName;
			this.type = type;
			this.positiveDescriptiveName = positiveDescriptiveName;
			this.negativeDescriptiveName = negativeDescriptiveName;
		}

		public int id { get; }
		public string name { get; }
		public InputActionType type { get; }
		public string positiveDescriptiveName { get; }
		public string negativeDescriptiveName { get; }
		internal string descriptiveName { get; }
		internal string categoryName { get; }
	}

	public static class ReInput
	{
		private static PlayerHelper playerHelper = new PlayerHelper();

		public static ControllerHelper controllers { get; } = new ControllerHelper();
		public static MappingHelper mapping { get; } = new MappingHelper();
		public static PlayerHelper players { get { return playerHelper; } }

		internal static void StandInReset()
		{
			playerHelper = new PlayerHelper();
		}

		public class ControllerHelper
		{
			public Keyboard Keyboard { get; } = new Keyboard();
		}

		public class MappingHelper
		{
			// The game's actions as its RewiredActions constants give them (id, name, category, friendly name).
			// Ids 0-3 are axes; the positive/negative names of the move axes are those the options menu binds.
			internal static readonly InputAction[] Actions = new InputAction[]
			{
				new InputAction(0, "Move Horizontal", "Move Horizontal", "Player Controls", InputActionType.Axis, "Move Right", "Move Left"),
				new InputAction(1, "Move Vertical", "Move Vertical", "Player Controls", InputActionType.Axis, "Move Up", "Move Down"),
				new InputAction(2, "Look Horizontal", "Look Horizontal", "Player Controls", InputActionType.Axis, "Look Right", "Look Left"),
				new InputAction(3, "Look Vertical", "Look Vertical", "Player Controls", InputActionType.Axis, "Look Up", "Look Down"),
				new InputAction(4, "Fire1", "Fireball", "Player Controls", InputActionType.Button),
				new InputAction(5, "Fire2", "Powerup", "Player Controls", InputActionType.Button),
				new InputAction(6, "Walk", "Walk", "Player Controls", InputActionType.Button),
				new InputAction(7, "MetalFingers", "MetalFingers", "Player Controls", InputActionType.Button),
				new InputAction(8, "Jump", "Jump", "Player Controls", InputActionType.Button),
				new InputAction(11, "ShowScores", "ShowScores", "Player Controls", InputActionType.Button),
				new InputAction(12, "Restart", "Restart", "Player Controls", InputActionType.Button),
				new InputAction(13, "MenuBuild", "MenuBuild", "Menu", InputActionType.Button),
				new InputAction(14, "Menu", "Menu", "Menu", InputActionType.Button),
				new InputAction(15, "GoToMap", "GoToMap", "Menu", InputActionType.Button),
				new InputAction(20, "MapLeft", "Map Left", "Menu", InputActionType.Button),
				new InputAction(21, "MapRight", "Map Right", "Menu", InputActionType.Button),
				new InputAction(22, "MapUp", "Map Up", "Menu", InputActionType.Button),
				new InputAction(23, "MapDown", "Map Down", "Menu", InputActionType.Button),
				new InputAction(24, "MapConfirm", "Map Confirm", "Menu", InputActionType.Button),
				new InputAction(25, "Slow Time", "Slow Time", "Player Controls", InputActionType.Button),
				new InputAction(26, "KeyboardMouse", "KeyboardMouse", "Default", InputActionType.Button),
				new InputAction(27, "Gamepad", "Gamepad", "Default", InputActionType.Button),
				new InputAction(30, "MapCancel", "MapCancel", "Menu", InputActionType.Button),
				new InputAction(31, "MapExtra", "MapExtra", "Menu", InputActionType.Button),
				new InputAction(32, "MapExtra2", "MapExtra2", "Menu", InputActionType.Button),
				new InputAction(33, "MapRestore", "MapRestore", "Menu", InputActionType.Button),
				new InputAction(34, "HelloSatan", "HelloSatan", "Player Controls", InputActionType.Button),
				new InputAction(35, "MapTabLeft", "MapTabLeft", "Menu", InputActionType.Button),
				new InputAction(36, "MapTabRight", "MapTabRight", "Menu", InputActionType.Button),
				new InputAction(37, "Fire1Alt", "Fireball", "Player Controls", InputActionType.Button),
				new InputAction(38, "Fire2Alt", "Powerup", "Player Controls", InputActionType.Button)
			};

			public IEnumerable<InputAction> ActionsInCategory(string categoryName)
			{
				return Actions.Where(a => a.categoryName == categoryName);
			}

			internal static InputAction GetAction(int id)
			{
				return Actions.FirstOrDefault(a => a.id == id);
			}

			internal static InputAction GetAction(string name)
			{
				return Actions.FirstOrDefault(a => a.name == name);
			}
		}

		public class PlayerHelper
		{
			private readonly Player[] all = new Player[] { new Player(0, "Player0") };

			/// <summary>
			/// Only id 0 exists here, so any other id gives null, including the System player's id,
			/// which Rewired's GetPlayer answers with the System player.
			/// </summary>
			public Player GetPlayer(int playerId)
			{
				return all.FirstOrDefault(p => p.id == playerId);
			}
		}
	}
}
