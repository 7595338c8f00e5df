/// <summary>
/// One layer record: a name, start and end values, and an array of property records.
/// </summary>
public struct AnimationAELayer
{
	public string name;
	public float start;
	public float end;
	public AnimationAEProperty[] properties;
}
