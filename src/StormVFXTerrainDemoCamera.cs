/*
 * Moves the camera over terrain at a set hover height, steering with raw axis input and easing
 * velocity with separate acceleration and deceleration rates.
 */
using UnityEngine;

public class StormVFXTerrainDemoCamera : MonoBehaviour
{
    public float moveSpeed = 5;
    public float height = 2;

    [Space]

    public float acceleration = 10;
    public float deceleration = 5;

    private Vector3 velocity;

    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector2 input;
		input.x = Input.GetAxisRaw("Horizontal");
		input.y = Input.GetAxisRaw("Vertical");

        bool hasInput = input != Vector2.zero;

        Vector3 newVelocity = Vector3.zero;

        RaycastHit hit;
        // Nothing hit below means no vertical correction this frame.
        bool hitRay = Physics.Raycast(transform.position, Vector3.down, out hit);
        if (hitRay)
        {
            newVelocity.y = hit.point.y + height - transform.position.y;
        }


        if (hasInput)
        {
            newVelocity += transform.right * input.x;
            newVelocity += transform.forward * input.y;
            // Normalizing after adding the height correction caps the whole vector, so height and
            // steering share moveSpeed.
            newVelocity.Normalize();
            newVelocity *= moveSpeed;

            velocity = Vector3.MoveTowards(velocity, newVelocity, Time.deltaTime * acceleration);
        }
        else
        {
            // Without input, velocity eases toward only the height correction.
            velocity = Vector3.MoveTowards(velocity, newVelocity, Time.deltaTime * deceleration);
        }

        Vector3 move = velocity * Time.deltaTime;



        transform.position += move;


    }
}
