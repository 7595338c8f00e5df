// Stand-in for the Battlehub runtime editor parts src/Battlehub lacks: plain components and a handle that draws nothing.
using UnityEngine;

namespace Battlehub.RTEditor
{
	public class ExposeToEditor : MonoBehaviour
	{
	}
}

namespace Battlehub.UIControls
{
	public class ItemContainer : MonoBehaviour
	{
	}
}

namespace Battlehub.RTHandles
{
	public static class RuntimeHandles
	{
		// selectedAxis is the game's own RuntimeHandleAxis (src/Battlehub), which this assembly can't name.
		// The handle isn't drawn; dragging is the game's PositionGizmo's business, so the position comes back as it was.
		public static Vector3 DoPositionHandle(Vector3 position, Quaternion rotation, System.Enum selectedAxis)
		{
			return position;
		}
	}
}
