// Stand-in for the UnityEngine.Windows.Speech namespace: imported by the game but none of its types are used.
namespace UnityEngine.Windows.Speech
{
	internal static class NamespaceMarker
	{
	}
}
