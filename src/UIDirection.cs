/// <summary>
/// Which way an animated screen plays: In opens it, Out covers it.
/// </summary>
public enum UIDirection
{
	In,
	Out
}
