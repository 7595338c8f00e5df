/*
 * Moves a spiked crusher along z toward the player while the shared isPlayerRunning flag is set,
 * and spins its three barrels every frame. Start takes the character from CharacterView.instance,
 * so that instance must already exist.
 */
using Rewired;
using UnityEngine;

public class Crusher : MonoBehaviour
{
    private Transform upperBarrel;
    private Transform midBarrel;
    private Transform lowerBarrel;

    private float crusherRotationSpeed = 500;

    /// <summary>
    /// Static and shared by all crushers. distanceFromCharacter holds the value from whichever
    /// crusher updated last.
    /// </summary>
    public static bool isPlayerRunning;

    public static float distanceFromCharacter;

    private Collider crusherCollider;
    private Transform character;

    void Awake()
    {
        upperBarrel = transform.Find("BarrelSpikesRotDown");
        midBarrel = transform.Find("BarrelSpikesRotMid");
        lowerBarrel = transform.Find("BarrelSpikesRotTop");
        crusherCollider = GetComponent<Collider>();
    }

    void Start() {
        character = CharacterView.instance.transform;
    }

    void Update()
    {
        distanceFromCharacter = Vector3.Distance(crusherCollider.ClosestPointOnBounds(character.position), character.position);
        // Base speed rises from 4 at z = 0 to 8 at |z| = 1000 and stays there. At z = 500 with a
        // distance of 10, the crusher moves 6 + 5 = 11 units per second.
        float extraSpeed = Mathf.Lerp(4f, 8f, Mathf.Abs(character.position.z) / 1000);
        if (isPlayerRunning)
        {
            Vector3 forwardMovementSpeed = new Vector3(0, 0, Time.deltaTime * (extraSpeed + (distanceFromCharacter / 2)));
            // Beyond 7000 units, the crusher jumps to 200 units behind the character on z before
            // this frame's step.
            if (distanceFromCharacter > 7000)
            {
                Vector3 referencePosition = transform.position;
                referencePosition.z = character.position.z - 200;
                transform.position = referencePosition;
            }
            transform.localPosition += forwardMovementSpeed;
        }
        // Each barrel turns at 500 degrees per second; the middle barrel turns the opposite way.
        upperBarrel.Rotate(Vector3.up, Time.deltaTime * crusherRotationSpeed);
        midBarrel.Rotate(Vector3.up * -1, Time.deltaTime * crusherRotationSpeed);
        lowerBarrel.Rotate(Vector3.up, Time.deltaTime * crusherRotationSpeed);
    }
}
