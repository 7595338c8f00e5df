// Stand-in for UnityEngine.GUIStyle and GUIStyleState: style settings; text is measured with a fixed metric and drawing keeps the text.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class GUIStyle
	{
		static GUIStyle s_None;
		readonly GUIStyleState m_Normal = new GUIStyleState();

		/// <summary>
		/// Unity has a public font property; here it is an internal field.
		/// </summary>
		internal Font font;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			if (other == null)
			{
				return;
			}
			m_Normal.CopyFrom(other.m_Normal);
			alignment = other.alignment;
			clipping = other.clipping;
			richText = other.richText;
			wordWrap = other.wordWrap;
			fontSize = other.fontSize;
			font = other.font;
		}

		public GUIStyleState normal
		{
			get => m_Normal;
			set => m_Normal.CopyFrom(value);
		}

		public TextAnchor alignment { get; set; }

		public TextClipping clipping { get; set; }

		public bool richText { get; set; }

		public bool wordWrap { get; set; }

		public int fontSize { get; set; }

		public static GUIStyle none => s_None ?? (s_None = new GUIStyle());

		internal float LineHeight => EffectiveFontSize * 1.2f;

		float EffectiveFontSize => fontSize > 0 ? fontSize : 13f;

		/// <summary>
		/// Unity's CalcSize and CalcHeight are public and measure the real font; here they are
		/// internal, and each character takes half the font size in width.
		/// </summary>
		internal Vector2 CalcSize(GUIContent content)
		{
			string[] lines = VisibleText(content).Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = Math.Max(longest, line.Length);
			}
			return new Vector2(longest * EffectiveFontSize * 0.5f, lines.Length * LineHeight);
		}

		internal float CalcHeight(GUIContent content, float width)
		{
			if (!wordWrap || width <= 0f)
			{
				return CalcSize(content).y;
			}
			int perLine = Math.Max(1, (int)(width / (EffectiveFontSize * 0.5f)));
			int count = 0;
			foreach (string line in VisibleText(content).Split('\n'))
			{
				count += Math.Max(1, (line.Length + perLine - 1) / perLine);
			}
			return count * LineHeight;
		}

		internal void Draw(Rect position, GUIContent content, int controlID)
		{
			if (Event.current.type == EventType.Repaint && content != null)
			{
				Imgui.Record(content.text, richText);
			}
		}

		string VisibleText(GUIContent content) => content == null ? "" : richText ? Imgui.StripRichText(content.text) : content.text;
	}

	public class GUIStyleState
	{
		public GUIStyleState()
		{
		}

		public Color textColor { get; set; }

		public Texture2D background { get; set; }

		internal void CopyFrom(GUIStyleState other)
		{
			if (other != null)
			{
				textColor = other.textColor;
				background = other.background;
			}
		}
	}
}
