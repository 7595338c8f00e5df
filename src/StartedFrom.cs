/// <summary>
/// DEFAULT is the zero value, so an unset field reads as a normal start.
/// </summary>
public enum StartedFrom
{
	DEFAULT,
	WORKSHOP,
	LEVEL_EDITOR,
	DAILY_LEVEL
}
