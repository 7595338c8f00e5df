using UnityEngine;

public class ShadowWorld : MonoBehaviour {

	/// <summary>
	/// Stays -1 until a world type is set.
	/// </summary>
	public int worldType = -1;
}
