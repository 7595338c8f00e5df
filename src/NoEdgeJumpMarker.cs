/*
 * Carries no data and no behaviour; both Unity callbacks are empty.
 */
using UnityEngine;

public class NoEdgeJumpMarker : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
