/// <summary>
/// Trigger states; INACTIVE is 0, so an unset trigger reads as inactive.
/// </summary>
public enum TriggerState
{
	INACTIVE,
	ACTIVE,
	TRIGGERED
}
