/*
 * Stores a target level number on a gate object, defaulting to zero unless set in the Inspector.
 */
using UnityEngine;

public class BribeniaGate : MonoBehaviour
{ 
    public int targetLevel = 0;
}
