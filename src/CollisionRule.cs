/*
 * Collects collision and trigger reports into a shared static buffer that other code reads and
 * then clears. Each instance's trigger, collision and character-controller callbacks, plus any
 * direct calls, go through reportCollision. That method stores nothing unless collectReports is
 * set, and it skips self-pairs. A consumer brackets its pass with beginProcessing and
 * endProcessing: inside the bracket new reports are rejected with an error, and endProcessing
 * empties the buffer by resetting pairCount. hasCollision and generateCollisionReport read the
 * entries recorded since the last endProcessing.
 */
using UnityEngine;

public class CollisionRule : MonoBehaviour
{
    public int exitLocation = -1;
    public bool canKill;
    public bool isExit;
    public bool isTrigger;
    public bool isTeleport;
    public bool isCracked;
    public bool isSpawnedPlatform;
    public bool isProjectilePlatform;
    public bool isGhostPlatform;
    public bool isRocket;
    public bool isRocketSpeedup;
    public float bounceFactor = 1;
    public float bounceFactorProjectile = 1;
    public bool removesPowerup;
    public CollectibleType collectible;
    public bool isBounce;

    /// <summary>
    /// Values stored in Pair.type. Trigger callbacks use ENTER and EXIT; contact callbacks use
    /// COLLISION.
    /// </summary>
    public const int TYPE_COLLISION = 0;
    public const int TYPE_ENTER = 1;
    public const int TYPE_EXIT = 2;
    public const int TYPE_STAY = 3;

    /// <summary>
    /// True between beginProcessing and endProcessing.
    /// </summary>
    private static bool pause = false;

    public struct Pair
    {
        public GameObject first;
        public GameObject second;
        public Vector3 normal;
        public Vector3 location;

        public int type;

        public string DEBUG;
    };

    /// <summary>
    /// Fixed-size storage reused every cycle. Only the first pairCount entries are valid, and old
    /// entries are overwritten rather than cleared.
    /// </summary>
    public static Pair[] pairs = new Pair[1000];

    public static int pairCount = 0;

    public static bool collectReports = false;

    void OnTriggerEnter(Collider other)
    {
        // Triggers carry no contact point, so the other object's position is recorded along with a
        // zero normal.
        reportCollision("OnTriggerEnter", gameObject, other.gameObject, other.gameObject.transform.position, Vector3.zero, TYPE_ENTER);
    }

    void OnTriggerExit(Collider other)
    {
        reportCollision("OnTriggerExit", gameObject, other.gameObject, other.gameObject.transform.position, Vector3.zero, TYPE_EXIT);
    }

    void OnCollisionEnter(Collision collision)
    {
        // Only the first contact point is recorded.
        ContactPoint contact = collision.contacts[0];
        reportCollision("OnCollisionEnter", gameObject, collision.gameObject, contact.point, contact.normal, TYPE_COLLISION);
    }

    void OnControllerColliderHit(ControllerColliderHit other)
    {
        reportCollision("OnControllerColliderHit", gameObject, other.gameObject, other.point, other.normal, TYPE_COLLISION);
    }

    public static bool hasCollision(GameObject first, GameObject second)
    {
        // Order matters: a report of (A, B) does not match a query for (B, A).
        for (int i = 0; i < pairCount; i++)
        {
            if ((pairs[i].first == first && pairs[i].second == second))
            {
                return true;
            }
        }

        return false;
    }

    public static void reportCollision(string DEBUG, GameObject source, GameObject other, Vector3 location, Vector3 normal, int type = TYPE_COLLISION, bool allowSelfCollision = false)
    {
        if (!collectReports)
        {
            return;
        }
        //NOTE: This does not happen in practice but we have this check for safety.
        //To check for conditions that shouldn't happen in practice we can use the debugger and set a breakpoint
        //at LogError. If it stops executing we have some "undefined" behaviour as Unity docs call it.
        if (!allowSelfCollision && source == other)
        {
            return;
        }
        if (pause)
        {
            Debug.LogError("Reporting collisions inside of the begin/endProcessing block.");
            return;
        }

        pairs[pairCount].DEBUG = "Custom - " + DEBUG;

        pairs[pairCount].first = source;
        pairs[pairCount].second = other;

        pairs[pairCount].normal = normal;
        pairs[pairCount].location = location;
        pairs[pairCount].type = type;
        // Unity's bool conversion is false for null or destroyed objects. The entry is still
        // stored and counted.
        if (!source || !other)
        {
            Debug.Log("NOTE(Jordan): Undefined collision behaviour - missing one part of a pair.");
        }
        pairCount++;
    }

    // NOTE: Reporting is allowed outside of this block but would be true undefined behaviour.
    public static void beginProcessing()
    {
        if (pause)
        {
            Debug.LogError("beginProcessing is already in effect, there is inconsitency with collision code.");
        }
        pause = true;
    }

    public static void endProcessing()
    {
        pause = false;
        // Resetting the count discards all entries at once.
        pairCount = 0;
    }

    public static string generateCollisionReport()
    {
        // An empty buffer gives an empty string.
        if (pairCount == 0)
        {
            return "";
        }
        string contents = "Collision Report (" + pairCount + "):\n";
        for (int i = 0; i < pairCount; i++)
        {
            Pair p = pairs[i];

            string a = (p.first ? p.first.name + " {" + p.first.GetInstanceID() + "}" :"NULL");
            string b = (p.second ? p.second.name + " {" + p.second.GetInstanceID() + "}" :"NULL");
            // Argument 5 is the reporter text and argument 6 is the type, matching the labels in
            // the format.
            contents += string.Format("{0}. {1} vs. {2} P={3} N={4} T={6} Reporter={5}\n", i, a, b, p.location, p.normal, p.DEBUG, p.type);
        }
        //NOTE: Check for duplicates.
        for (int i = 0; i < pairCount; i++)
        {
            Pair p = pairs[i];

            for (int j = i+1; j < pairCount; j++)
            {
                Pair otherP = pairs[j];
                // A pair in reversed order also counts as a duplicate. For example, entries 0 (A,
                // B) and 3 (B, A) add one DUPLICATE line for entry 0. The break stops the search
                // after the first later match.
                if ((p.first == otherP.first && p.second == otherP.second) ||
                    (p.second == otherP.first && p.first == otherP.second))
                {
                    string a = (p.first ? p.first.name + " {" + p.first.GetInstanceID() + "}" :"NULL");
                    string b = (p.second ? p.second.name + " {" + p.second.GetInstanceID() + "}" :"NULL");
                    contents += string.Format("DUPLICATE: {0}. {1} vs. {2} P={3} N={4} T={6} Reporter={5}\n", 
                        i, a, b, p.location, p.normal, p.DEBUG, p.type);
                    break;
                }
            }
        }

        return contents;
    }
}
