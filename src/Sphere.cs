/*
 * Describes a sphere as a position and a radius.
 */
using UnityEngine;

public struct Sphere
{
	public Vector3 position;
	public float radius;
}
