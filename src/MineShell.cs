/*
 * Holds a public reference to an associated mine GameObject, with no behaviour.
 */
using UnityEngine;

public class MineShell : MonoBehaviour
{
     public GameObject mine;

}
