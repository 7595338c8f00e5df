/*
 * Rotates an object in world space about one chosen axis by an angle computed from Time.time
 * rather than accumulated per frame, so the pose at any moment depends only on the start rotation,
 * speed and offset.
 */
using UnityEngine;

public class SpinAnimation : MonoBehaviour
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
	    originalRotation = transform.rotation;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    Vector3 rotation = originalRotation.eulerAngles;
	    if (axis == Axis.X)
        {
            // With speed 10 and offset 5, at 2 seconds this adds 25 degrees to the start angle.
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
        transform.rotation = Quaternion.Euler(rotation);
    }
}
