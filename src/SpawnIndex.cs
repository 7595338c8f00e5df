/*
 * Stores a per-object level index, defaulting to -1.
 */
using UnityEngine;

public class SpawnIndex : MonoBehaviour {

	public int levelIndex = -1;

}
