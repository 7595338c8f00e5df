// Stand-in for Unity's IMGUI manager: runs OnGUI for each input event of the frame and for the frame's Repaint, and keeps the drawn texts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine.StandIn
{
	public static class Imgui
	{
		static readonly Dictionary<Type, MethodInfo> s_OnGUI = new Dictionary<Type, MethodInfo>();
		static readonly Regex s_RichTag = new Regex(@"</?(?:b|i)>|</?(?:size|color|material)(?:=[^>]*)?>|<quad(?:\s[^>]*)?/?>", RegexOptions.Compiled);
		static List<string> s_ScreenTexts = new List<string>();
		static List<string> s_Building;

		public static IReadOnlyList<string> ScreenTexts => new ReadOnlyCollection<string>(s_ScreenTexts);

		public static void RunOnGUI(IList<MonoBehaviour> behaviours)
		{
			MonoBehaviour[] list = new MonoBehaviour[behaviours == null ? 0 : behaviours.Count];
			behaviours?.CopyTo(list, 0);
			try
			{
				foreach (HostInput.GuiInput input in HostInput.FrameEvents.ToArray())
				{
					Event e = new Event(input.type, input.mouse)
					{
						button = input.button,
						keyCode = input.keyCode,
						character = input.character,
						delta = input.delta
					};
					foreach (MonoBehaviour b in list)
					{
						Dispatch(b, e);
						if (e.type == EventType.Used)
						{
							break;
						}
					}
					if (input.type == EventType.MouseDown && e.type != EventType.Used)
					{
						GUIUtility.keyboardControl = 0;
					}
				}
				s_Building = new List<string>();
				Event repaint = new Event(EventType.Repaint, HostInput.MouseTopLeft);
				foreach (MonoBehaviour b in list)
				{
					Dispatch(b, repaint);
				}
				s_ScreenTexts = s_Building;
			}
			finally
			{
				s_Building = null;
				GUI.EndGUI();
				Event.current = null;
			}
		}

		internal static void Record(string text, bool richText)
		{
			if (s_Building == null || string.IsNullOrEmpty(text))
			{
				return;
			}
			if (richText)
			{
				text = StripRichText(text);
			}
			if (text.Length > 0)
			{
				s_Building.Add(text);
			}
		}

		internal static string StripRichText(string text) => string.IsNullOrEmpty(text) ? "" : s_RichTag.Replace(text, "");

		internal static void Reset()
		{
			s_ScreenTexts = new List<string>();
			s_Building = null;
			GUIUtility.Reset();
			GUI.Reset();
			Event.current = null;
		}

		static void Dispatch(MonoBehaviour b, Event e)
		{
			if (b == null || !b.isActiveAndEnabled)
			{
				return;
			}
			MethodInfo onGUI = FindOnGUI(b.GetType());
			if (onGUI == null)
			{
				return;
			}
			EventType type = e.type;
			// Every behaviour gets a Layout pass before each event, whatever its useGUILayout.
			// Unity sends no Layout event to a behaviour that sets useGUILayout to false.
			e.type = EventType.Layout;
			Invoke(b, onGUI, e);
			e.type = type;
			if (b != null && b.isActiveAndEnabled)
			{
				Invoke(b, onGUI, e);
			}
		}

		static void Invoke(MonoBehaviour b, MethodInfo onGUI, Event e)
		{
			GUI.BeginGUI(b);
			Event.current = e;
			try
			{
				onGUI.Invoke(b, null);
			}
			catch (TargetInvocationException ex)
			{
				Debug.LogError((ex.InnerException ?? ex).ToString());
			}
			finally
			{
				GUI.EndGUI();
			}
		}

		static MethodInfo FindOnGUI(Type type)
		{
			if (!s_OnGUI.TryGetValue(type, out MethodInfo method))
			{
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					method = t.GetMethod("OnGUI", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
					if (method != null)
					{
						break;
					}
				}
				s_OnGUI[type] = method;
			}
			return method;
		}
	}
}
