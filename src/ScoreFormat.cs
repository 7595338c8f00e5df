/// <summary>
/// Score kinds: Time, Distance or Score; Time is 0, the default value.
/// </summary>
public enum ScoreFormat
{
	Time,
	Distance,
    Score
}
