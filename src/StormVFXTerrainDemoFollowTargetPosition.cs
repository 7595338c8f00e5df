/*
 * Snaps to the target's position in LateUpdate, after Update-driven movement has run.
 */
using UnityEngine;

public class StormVFXTerrainDemoFollowTargetPosition : MonoBehaviour
{
    public Transform target;

	void Start ()
    {
	
	}
	
	void Update ()
    {
	    
	}

    void LateUpdate ()
    {
        transform.position = target.position;
    }
}
