// Stand-in for Rewired.Dev (the attribute on the game's action id constants) and Rewired.Integration.UnityUI.
namespace Rewired.Dev
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class ActionIdFieldInfo : System.Attribute
	{
		public string categoryName { get; set; }
		public string friendlyName { get; set; }
	}
}

namespace Rewired.Integration.UnityUI
{
	internal static class Placeholder
	{
	}
}
