// Stand-in for UnityEngine.GUISkin: the styles GUI controls use by default.
namespace UnityEngine
{
	public class GUISkin : ScriptableObject
	{
		/// <summary>
		/// Unity exposes button, textField and textArea as public properties; here they are
		/// internal fields.
		/// </summary>
		internal GUIStyle button = new GUIStyle();
		internal GUIStyle textField = new GUIStyle();
		internal GUIStyle textArea = new GUIStyle();

		internal GUISkin()
		{
		}

		public Font font { get; set; }

		public GUIStyle box { get; set; } = new GUIStyle();

		public GUIStyle label { get; set; } = new GUIStyle();

		internal static GUISkin CreateDefault()
		{
			GUISkin skin = new GUISkin();
			skin.label.alignment = TextAnchor.UpperLeft;
			skin.label.wordWrap = true;
			skin.label.richText = true;
			skin.box.alignment = TextAnchor.UpperCenter;
			skin.box.wordWrap = true;
			skin.box.richText = true;
			skin.button.alignment = TextAnchor.MiddleCenter;
			skin.button.richText = true;
			skin.textField.alignment = TextAnchor.UpperLeft;
			skin.textField.clipping = TextClipping.Clip;
			skin.textArea.alignment = TextAnchor.UpperLeft;
			skin.textArea.wordWrap = true;
			skin.textArea.clipping = TextClipping.Clip;
			return skin;
		}
	}
}
