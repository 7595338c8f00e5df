/// <summary>
/// Button states; NeedsAttention equals Flashing and Positive equals Green, so each of these pairs
/// is one value.
/// </summary>
public enum ButtonType
{
	Normal,
	Flashing,
	NeedsAttention = Flashing,
	Disabled,
	DisabledClicksEnabled,
	Selected,
	Green,
	Positive = Green
}
