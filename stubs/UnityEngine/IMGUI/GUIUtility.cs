// Stand-in for UnityEngine.GUIUtility: control ids per OnGUI pass of each behaviour, hot and keyboard control, state objects.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class GUIUtility
	{
		sealed class IdList
		{
			public readonly List<KeyValuePair<int, int>> ids = new List<KeyValuePair<int, int>>();
			public int index;
		}

		static ConditionalWeakTable<object, IdList> s_Lists = new ConditionalWeakTable<object, IdList>();
		static IdList s_Default = new IdList();
		static IdList s_Current = s_Default;
		static readonly Dictionary<int, object> s_StateObjects = new Dictionary<int, object>();
		static readonly Dictionary<string, int> s_Names = new Dictionary<string, int>();
		static int s_NextId = 1;
		internal static string s_NextControlName;

		public static int hotControl { get; set; }

		public static int keyboardControl { get; set; }

		public static int GetControlID(FocusType focus) => GetControlID(0, focus);

		public static int GetControlID(int hint, FocusType focus)
		{
			IdList list = s_Current;
			int id;
			if (list.index < list.ids.Count && list.ids[list.index].Key == hint)
			{
				id = list.ids[list.index].Value;
			}
			else
			{
				id = s_NextId++;
				KeyValuePair<int, int> entry = new KeyValuePair<int, int>(hint, id);
				if (list.index < list.ids.Count)
				{
					list.ids[list.index] = entry;
				}
				else
				{
					list.ids.Add(entry);
				}
			}
			list.index++;
			if (focus == FocusType.Keyboard && s_NextControlName != null)
			{
				s_Names[s_NextControlName] = id;
				s_NextControlName = null;
			}
			return id;
		}

		public static object GetStateObject(Type t, int controlID)
		{
			if (!s_StateObjects.TryGetValue(controlID, out object state) || state == null || state.GetType() != t)
			{
				state = Activator.CreateInstance(t, true);
				s_StateObjects[controlID] = state;
			}
			return state;
		}

		internal static void BeginPass(object owner)
		{
			s_Current = owner == null ? s_Default : s_Lists.GetValue(owner, _ => new IdList());
			s_Current.index = 0;
			s_NextControlName = null;
		}

		internal static void Reset()
		{
			s_Lists = new ConditionalWeakTable<object, IdList>();
			s_Default = new IdList();
			s_Current = s_Default;
			s_StateObjects.Clear();
			s_Names.Clear();
			s_NextControlName = null;
			s_NextId = 1;
			hotControl = 0;
			keyboardControl = 0;
		}
	}
}
