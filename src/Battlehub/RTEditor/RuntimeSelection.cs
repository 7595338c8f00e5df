/*
 * Declares a selection-change callback that receives the array of objects just unselected.
 */
using UnityEngine;

namespace Battlehub.RTEditor
{
    public delegate void RuntimeSelectionChanged(Object[] unselectedObjects);
}
