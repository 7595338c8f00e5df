// Stand-in for UnityEngine.Font: plain, text is measured with a fixed metric (see GUIStyle).
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
