/*
 * Records the pose of other each fixed step and, every LateUpdate, places this object at the
 * blended pose, or at the latest one when interpolation is off.
 */
using UnityEngine;

public class TransformInterpolationComponent : MonoBehaviour
{
    public GameObject other;

    void Start()
    {
        if (other)
        {
            TransformInterpolation.initTo(interpolation, other.transform);
        }
    }

    void FixedUpdate()
    {
        if (other)
        {
            TransformInterpolation.addFixedUpdate(interpolation, other.transform);
        }
    }

    void LateUpdate()
    {
        TransformInterpolation.interpolateTo(interpolation, transform);
    }

    TransformInterpolation interpolation = new TransformInterpolation();
}
