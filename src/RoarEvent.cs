/// <summary>
/// Roar events; ACTIVATE is 0, the value of an unset field.
/// </summary>
public enum RoarEvent
{
	ACTIVATE,
	DEACTIVATE,
	DEACTIVATE_BOUNCE,
	GROUNDED,
	BLUR_ACTIVATE,
	BLUR_DEACTIVATE
}
