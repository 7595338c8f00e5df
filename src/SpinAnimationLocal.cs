/*
 * Same time-derived spin as SpinAnimation, but read from and written to localRotation, so the
 * object turns relative to its parent and follows the parent's motion.
 */
using UnityEngine;

public class SpinAnimationLocal : MonoBehaviour
{
	public enum Axis
	{
		X, Y, Z
	}

	public float speed = 10.0f;
	public Axis axis = Axis.Y;
	
	Quaternion originalRotation;

	public float offset;

	// Use this for initialization
	void Start ()
	{
	    originalRotation = transform.localRotation;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    Vector3 rotation = originalRotation.eulerAngles;
	    if (axis == Axis.X)
		{
		    rotation.x += (Time.time * speed) + offset;
		}
	    if (axis == Axis.Y)
	    {
	        rotation.y += (Time.time * speed) + offset;
	    }
		if (axis == Axis.Z)
		{
		    rotation.z += (Time.time * speed) + offset;
		}
	    // Only the chosen axis is changed; the other two keep their starting local Euler angles.
	    transform.localRotation = Quaternion.Euler(rotation);
	}
}
