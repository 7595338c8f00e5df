/*
 * Stores on an original object the copy made by duplicateGameObjectViewHierarchy.
 */
using UnityEngine;

public class TransformInterpolationLink : MonoBehaviour
{
    public GameObject link;
}
