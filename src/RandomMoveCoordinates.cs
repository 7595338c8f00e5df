/*
 * Which axes a random move uses: none, one axis pair, or all three; None is 0.
 */
using UnityEngine;

public enum RandomMoveCoordinates
{
	None,
	XY,
	XZ,
	YZ,
	XYZ
}
