/// <summary>
/// Fade modes, plain or after a collision; In is 0, the default value.
/// </summary>
public enum FadeInOutStatus
{
	In,
	Out,
	InOut,
	In_OutAfterCollision,
	InAfterCollision,
	OutAfterCollision,
	InOutAfterCollision
}
