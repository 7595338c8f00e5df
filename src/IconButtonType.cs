/// <summary>
/// Icon choices for a button; None is 0, so an unset field means no icon.
/// </summary>
public enum IconButtonType
{
	None,
	Settings,
	Help,
	Play,
	Remove,
	AddWaypoint,
	Target,
	Origin,
	Camera	
}
