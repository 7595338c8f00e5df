/*
 * A component that stores a level index, which is -1 until set.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour 
{

	public int levelIndex = -1;

}
