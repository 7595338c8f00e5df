/*
 * Holds a player index, a local-trigger flag and a list of renderers for one object. sync has an
 * empty body, so calling it changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoopPlayerSpecificObject : MonoBehaviour
{
    public int playerIndexToUse = -1;
    public bool canBeTriggeredLocally;
    public List<MeshRenderer> renderersToChange;

    static Material shadowWorldOff;

    public void sync(int localPlayer)
    {
    }
}
