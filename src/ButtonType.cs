/// <summary>
/// DisabledClicksEnabled looks disabled but still takes clicks.
/// </summary>
public enum ButtonType
{
	Normal,
	Flashing,
	Disabled,
	DisabledClicksEnabled,
	Selected,
	Green
}
