// Stand-in for the UnityEngine.Rendering namespace: imported by the game but none of its types are used.
namespace UnityEngine.Rendering
{
	internal static class NamespaceMarker
	{
	}
}
