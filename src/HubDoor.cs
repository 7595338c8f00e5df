/*
 * Stores a level index on a door object, defaulting to -1 unless set in the Inspector.
 */
using UnityEngine;

public class HubDoor : MonoBehaviour
{
    public int levelIndex = -1;
}
