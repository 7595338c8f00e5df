/*
 * Copies renderQueue onto the renderer's material whenever the field changes; both fields start at
 * -1, so nothing is applied until renderQueue is set to another value.
 */
using UnityEngine;

public class MaterialRenderQueue : MonoBehaviour
{
    public int renderQueue = -1;

    int renderQueueLast = -1;

    void Update()
    {
        if (renderQueue != renderQueueLast)
        {
            if (GetComponent<MeshRenderer>())
                GetComponent<MeshRenderer>().material.renderQueue = renderQueue;
            else if (GetComponent<Renderer>())
                GetComponent<Renderer>().material.renderQueue = renderQueue;

            renderQueueLast = renderQueue;
        }
    }
}
