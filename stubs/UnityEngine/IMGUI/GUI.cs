// Stand-in for UnityEngine.GUI: immediate-mode controls following Unity's event cycle; nothing is drawn, drawn texts are kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		struct Clip
		{
			public Vector2 offset;
			public Rect rect;
		}

		sealed class ScrollViewState
		{
			public Rect position;
			public Rect viewRect;
			public Vector2 scrollPosition;
			public bool apply;
		}

		sealed class TextEditState
		{
			public int cursor;
		}

		const int ButtonHint = 0x1B9E5A3;
		const int BoxHint = 0x2C6A4F1;
		const int TextFieldHint = 0x3D1F7C9;
		const int ScrollViewHint = 0x4E8B2D5;

		static readonly List<Clip> s_Clips = new List<Clip>();
		static readonly List<ScrollViewState> s_ScrollViews = new List<ScrollViewState>();
		static GUISkin s_Skin;
		static GUISkin s_DefaultSkin;
		/// <summary>
		/// Unity exposes enabled as a public static property; here it is an internal field.
		/// </summary>
		internal static bool enabled = true;

		public static Color backgroundColor { get; set; } = Color.white;

		public static Color color { get; set; } = Color.white;

		public static GUISkin skin
		{
			get => s_Skin ?? (s_DefaultSkin ?? (s_DefaultSkin = GUISkin.CreateDefault()));
			set => s_Skin = value;
		}

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		public static bool changed { get; set; }

		/// <summary>
		/// alwaysShowHorizontal, alwaysShowVertical and both scrollbar styles are ignored: no
		/// scrollbars are drawn or take room from the clip rect, unlike Unity.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			int id = GUIUtility.GetControlID(ScrollViewHint, FocusType.Passive);
			ScrollViewState state = (ScrollViewState)GUIUtility.GetStateObject(typeof(ScrollViewState), id);
			if (state.apply)
			{
				scrollPosition = state.scrollPosition;
				state.apply = false;
			}
			state.position = position;
			state.viewRect = viewRect;
			state.scrollPosition = scrollPosition;
			s_ScrollViews.Add(state);
			PushClip(position, new Vector2(-scrollPosition.x - viewRect.x, -scrollPosition.y - viewRect.y));
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			if (s_ScrollViews.Count == 0)
			{
				return;
			}
			ScrollViewState state = s_ScrollViews[s_ScrollViews.Count - 1];
			s_ScrollViews.RemoveAt(s_ScrollViews.Count - 1);
			PopClip();
			Event e = Event.current;
			if (e.type == EventType.ScrollWheel && ClipEnabled && state.position.Contains(e.mousePosition))
			{
				float maxX = Math.Max(0f, state.viewRect.width - state.position.width);
				float maxY = Math.Max(0f, state.viewRect.height - state.position.height);
				state.scrollPosition = new Vector2(
					Math.Clamp(state.scrollPosition.x + e.delta.x * 20f, 0f, maxX),
					Math.Clamp(state.scrollPosition.y + e.delta.y * 20f, 0f, maxY));
				state.apply = true;
				e.Use();
			}
		}

		public static bool Button(Rect position, GUIContent content) => DoButton(position, content, skin.button);

		public static bool Button(Rect position, string text) => DoButton(position, new GUIContent(text), skin.button);

		public static string TextArea(Rect position, string text, GUIStyle style) => DoTextField(position, text, true, style ?? skin.textArea);

		public static string TextField(Rect position, string text, GUIStyle style) => DoTextField(position, text, false, style ?? skin.textField);

		public static void Box(Rect position, string text)
		{
			int id = GUIUtility.GetControlID(BoxHint, FocusType.Passive);
			if (Event.current.type == EventType.Repaint)
			{
				skin.box.Draw(position, new GUIContent(text), id);
			}
		}

		/// <summary>
		/// Draws nothing in this stub, where Unity draws the texture into position; the same holds
		/// for DrawTextureWithTexCoords.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
		}

		public static void Label(Rect position, string text)
		{
			if (Event.current.type == EventType.Repaint)
			{
				skin.label.Draw(position, new GUIContent(text), 0);
			}
		}

		public static void SetNextControlName(string name)
		{
			GUIUtility.s_NextControlName = name;
		}

		internal static Vector2 ToGuiPoint(Vector2 screen)
		{
			Vector2 p = RootPoint(screen);
			Vector2 o = ClipOffset;
			return new Vector2(p.x - o.x, p.y - o.y);
		}

		internal static bool ClipEnabled
		{
			get
			{
				if (s_Clips.Count == 0)
				{
					return true;
				}
				Event e = Event.current;
				return s_Clips[s_Clips.Count - 1].rect.Contains(RootPoint(e == null ? default : e.screenMouse));
			}
		}

		internal static void BeginGUI(object owner)
		{
			color = Color.white;
			backgroundColor = Color.white;
			matrix = Matrix4x4.identity;
			enabled = true;
			changed = false;
			s_Skin = null;
			s_Clips.Clear();
			s_ScrollViews.Clear();
			GUILayout.Begin();
			GUIUtility.BeginPass(owner);
		}

		internal static void EndGUI()
		{
			s_Clips.Clear();
			s_ScrollViews.Clear();
		}

		internal static void Reset()
		{
			BeginGUI(null);
			s_DefaultSkin = null;
		}

		static Vector2 ClipOffset => s_Clips.Count == 0 ? new Vector2(0f, 0f) : s_Clips[s_Clips.Count - 1].offset;

		static Vector2 RootPoint(Vector2 screen)
		{
			Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(screen.x, screen.y, 0f));
			return new Vector2(p.x, p.y);
		}

		static void PushClip(Rect position, Vector2 contentOffset)
		{
			Vector2 parent = ClipOffset;
			float x = position.x + parent.x;
			float y = position.y + parent.y;
			float xMax = x + position.width;
			float yMax = y + position.height;
			if (s_Clips.Count > 0)
			{
				Rect p = s_Clips[s_Clips.Count - 1].rect;
				x = Math.Max(x, p.x);
				y = Math.Max(y, p.y);
				xMax = Math.Min(xMax, p.x + p.width);
				yMax = Math.Min(yMax, p.y + p.height);
			}
			s_Clips.Add(new Clip
			{
				offset = new Vector2(position.x + parent.x + contentOffset.x, position.y + parent.y + contentOffset.y),
				rect = new Rect(x, y, Math.Max(0f, xMax - x), Math.Max(0f, yMax - y))
			});
		}

		static void PopClip()
		{
			if (s_Clips.Count > 0)
			{
				s_Clips.RemoveAt(s_Clips.Count - 1);
			}
		}

		static bool HitTest(Rect position, Event e) => ClipEnabled && position.Contains(e.mousePosition);

		static bool DoButton(Rect position, GUIContent content, GUIStyle style)
		{
			int id = GUIUtility.GetControlID(ButtonHint, FocusType.Passive);
			Event e = Event.current;
			switch (e.GetTypeForControl(id))
			{
				case EventType.MouseDown:
					if (HitTest(position, e))
					{
						GUIUtility.hotControl = id;
						e.Use();
					}
					break;
				case EventType.MouseUp:
					if (GUIUtility.hotControl == id)
					{
						GUIUtility.hotControl = 0;
						e.Use();
						if (HitTest(position, e))
						{
							changed = true;
							return true;
						}
					}
					break;
				case EventType.MouseDrag:
					if (GUIUtility.hotControl == id)
					{
						e.Use();
					}
					break;
				case EventType.Repaint:
					style.Draw(position, content, id);
					break;
			}
			return false;
		}

		static string DoTextField(Rect position, string text, bool multiline, GUIStyle style)
		{
			int id = GUIUtility.GetControlID(TextFieldHint, FocusType.Keyboard);
			text = text ?? "";
			Event e = Event.current;
			TextEditState state = (TextEditState)GUIUtility.GetStateObject(typeof(TextEditState), id);
			string result = text;
			switch (e.GetTypeForControl(id))
			{
				case EventType.MouseDown:
					if (HitTest(position, e))
					{
						GUIUtility.hotControl = id;
						if (GUIUtility.keyboardControl != id)
						{
							GUIUtility.keyboardControl = id;
							state.cursor = text.Length;
						}
						e.Use();
					}
					break;
				case EventType.MouseDrag:
					if (GUIUtility.hotControl == id)
					{
						e.Use();
					}
					break;
				case EventType.MouseUp:
					if (GUIUtility.hotControl == id)
					{
						GUIUtility.hotControl = 0;
						e.Use();
					}
					break;
				case EventType.KeyDown:
					if (GUIUtility.keyboardControl == id && EditText(e, state, ref result, multiline))
					{
						e.Use();
					}
					break;
				case EventType.Repaint:
					style.Draw(position, new GUIContent(text), id);
					break;
			}
			if (result != text)
			{
				changed = true;
			}
			return result;
		}

		/// <summary>
		/// Only Backspace, Delete, Left, Right, Home, End and typed characters are handled; Unity's
		/// text editing also covers selection, clipboard shortcuts and up/down movement, which this
		/// stub does not.
		/// </summary>
		static bool EditText(Event e, TextEditState state, ref string text, bool multiline)
		{
			int cursor = Math.Clamp(state.cursor, 0, text.Length);
			switch (e.keyCode)
			{
				case KeyCode.Backspace:
					if (cursor > 0)
					{
						text = text.Remove(cursor - 1, 1);
						cursor--;
					}
					state.cursor = cursor;
					return true;
				case KeyCode.Delete:
					if (cursor < text.Length)
					{
						text = text.Remove(cursor, 1);
					}
					state.cursor = cursor;
					return true;
				case KeyCode.LeftArrow:
					state.cursor = Math.Max(0, cursor - 1);
					return true;
				case KeyCode.RightArrow:
					state.cursor = Math.Min(text.Length, cursor + 1);
					return true;
				case KeyCode.Home:
					state.cursor = 0;
					return true;
				case KeyCode.End:
					state.cursor = text.Length;
					return true;
			}
			char c = e.character;
			if (c == '\t' || (c == '\n' && !multiline))
			{
				return false;
			}
			if (c == '\n' || c >= ' ')
			{
				text = text.Insert(cursor, c.ToString());
				state.cursor = cursor + 1;
				return true;
			}
			return c == '\0';
		}
	}
}
