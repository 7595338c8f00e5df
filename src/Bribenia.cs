using UnityEngine;

public class Bribenia : MonoBehaviour
{

    bool lastStateBribenia = false;

    // Start is called before the first frame update
    void Start()
    {
        // Walls always start uncracked, whatever the prefab held.
        GetComponent<CollisionRule>().isCracked = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Bit 1 of tauntExtended marks the challenge as met; the flag makes the material swap and
        // the crack happen only once per scene.
        if ((Game.getCurrentLevelData().tauntExtended & 1) == 1 && !lastStateBribenia)
        {
            Material newMat = Resources.Load<Material>("Levels/Materials/WallBribeniaActive");
            GetComponent<MeshRenderer>().material = newMat;
            GetComponent<CollisionRule>().isCracked = true;
            lastStateBribenia = true;
        }
    }
}
