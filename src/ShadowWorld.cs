using UnityEngine;

public class ShadowWorld : MonoBehaviour {

	// "shd" level tags and editor objects visible only in the shadow world get worldType 0.
	public static class ShadowWorldClassifier { public const int SHADOW_WORLD = 0; }

	/// <summary>
	/// Stays -1 until a world type is set.
	/// </summary>
	public int worldType = -1;
}
