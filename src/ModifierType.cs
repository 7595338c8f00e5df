/// <summary>
/// Modifier values are powers of two, so they combine as bit flags: Mirror | Blind is 5.
/// </summary>
public enum ModifierType
{
	None = 0,
	Mirror = 1,
	AlwaysEdgeJump = 2,
	Blind = 4,
	AlwaysRun = 8,
	FasterRun = 16,
	BiggerJump = 32
}
