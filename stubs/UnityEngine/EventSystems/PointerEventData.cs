// Stand-in for UnityEngine.EventSystems.PointerEventData: plain, only named in delegate signatures; no event system runs.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
