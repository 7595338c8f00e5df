// Stand-in for the UnityEngine.UI namespace: imported by the game but none of its types are used (the UI is IMGUI).
namespace UnityEngine.UI
{
	internal static class NamespaceMarker
	{
	}
}
