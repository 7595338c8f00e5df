/// <summary>
/// DEFAULT is the zero value, so an unset field reads as a normal start. The level selector starts
/// built-in levels as DEFAULT, which some callers name NEW_LEVEL, BUILT_IN or LEVEL_SELECTOR.
/// </summary>
public enum StartedFrom
{
	DEFAULT,
	NEW_LEVEL = DEFAULT,
	BUILT_IN = DEFAULT,
	LEVEL_SELECTOR = DEFAULT,
	WORKSHOP,
	LEVEL_EDITOR,
	DAILY_LEVEL
}
