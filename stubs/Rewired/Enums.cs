// Stand-in for Rewired's enums: the values the game uses (and the element types the stand-in reports).
namespace Rewired
{
	public enum AxisRange
	{
		Full = 0,
		Positive = 1,
		Negative = 2
	}

	public enum ControllerElementType
	{
		Axis = 0,
		Button = 1
	}

	public enum ControllerType
	{
		Keyboard = 0,
		Mouse = 1
	}

	public enum InputActionType
	{
		Axis = 0,
		Button = 1
	}

	public enum ModifierKeyFlags
	{
	}

	public enum Pole
	{
		Positive = 0,
		Negative = 1
	}
}
