/// <summary>
/// Holds one animation: a name, a duration, a step and an array of layer records.
/// </summary>
public struct AnimationAE
{
	public string name;
	public float duration;
	public float step;
	public AnimationAELayer[] layers;
}
