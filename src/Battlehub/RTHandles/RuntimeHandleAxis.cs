/*
 * Handle axes: none, single axes, axis pairs, screen and free; None is 0.
 */
using UnityEngine;

namespace Battlehub.RTHandles
{
    public enum RuntimeHandleAxis
    {
        None,
        X,
        Y,
        Z,
        XY,
        XZ,
        YZ,
        Screen,
        Free
    }
}
