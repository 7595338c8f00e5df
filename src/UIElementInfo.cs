/*
 * Holds two hover flags for a UI element, both false by default.
 */
using UnityEngine;
using Rnd = UnityEngine.Random;

class UIElementInfo
{
    public bool wasHovered;
	public bool wasHovered2;
}
