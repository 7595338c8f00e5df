/// <summary>
/// One path sample: a position, a time stamp and a split flag.
/// </summary>
public struct PathPoint
{
	public UnityEngine.Vector3 position;
	public float timeStamp;
    public bool split;
}
