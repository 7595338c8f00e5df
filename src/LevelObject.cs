/*
 * Records an object's two names plus its position, rotation and scale.
 */
using UnityEngine;

public struct LevelObject
{
	public string originalName;
	public string instance;
	
	public Vector3 position;
	public Quaternion rotation;	
	public Vector3 scale;
}
