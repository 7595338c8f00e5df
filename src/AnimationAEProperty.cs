/// <summary>
/// One set of values: x, y, rotation, two scale factors and alpha.
/// </summary>
public struct AnimationAEProperty
{
	public float x;
	public float y;
	public float rotation;
	public float scaleX;
	public float scaleY;
	public float alpha;
}
