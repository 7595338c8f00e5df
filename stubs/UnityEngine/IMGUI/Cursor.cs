// Stand-in for UnityEngine.Cursor and CursorLockMode: the state is kept, there is no OS pointer.
namespace UnityEngine
{
	public static class Cursor
	{
		public static CursorLockMode lockState { get; set; }

		public static bool visible { get; set; } = true;

		internal static void Reset()
		{
			lockState = CursorLockMode.None;
			visible = true;
		}
	}

	public enum CursorLockMode
	{
		None = 0,
		Locked = 1,
		Confined = 2
	}
}
