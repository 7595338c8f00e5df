// Stand-in for UnityEngine.GUILayout and GUILayoutOption: controls stacked top to bottom from the screen's top-left corner.
namespace UnityEngine
{
	public class GUILayout
	{
		static float s_Y;

		/// <summary>
		/// Options are ignored here, unlike Unity, which sizes the label by them.
		/// </summary>
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			GUIContent content = new GUIContent(text);
			style = style ?? GUI.skin.label;
			float width = Screen.width;
			float height = style.CalcHeight(content, width);
			Rect position = new Rect(0f, s_Y, width, height);
			s_Y += height;
			if (Event.current.type == EventType.Repaint)
			{
				style.Draw(position, content, 0);
			}
		}

		public static void Space(float pixels)
		{
			s_Y += pixels;
		}

		internal static void Begin()
		{
			s_Y = 0f;
		}
	}

	public sealed class GUILayoutOption
	{
		internal GUILayoutOption()
		{
		}
	}
}
