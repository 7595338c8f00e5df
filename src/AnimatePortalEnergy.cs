using UnityEngine;

public class AnimatePortalEnergy : MonoBehaviour
{
    Material material;

    // Use this for initialization
    void Start()
    {
        // The materials property hands back instances, so only this renderer's texture scrolls.
        material = GetComponent<MeshRenderer>().materials[0];
    }

    // Update is called once per frame
    void Update()
    {
        material.mainTextureOffset = new Vector2(0.0f, -Time.time);
    }
}
