// Stand-in for UnityEngine.GUIContent: the text of a control.
namespace UnityEngine
{
	public class GUIContent
	{
		internal string text;

		public GUIContent(string text)
		{
			this.text = text ?? "";
		}
	}
}
