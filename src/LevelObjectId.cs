/*
 * Attaches a public integer id to a GameObject as a component.
 */
using UnityEngine;

public class LevelObjectId : MonoBehaviour
{
    public int id;
}
