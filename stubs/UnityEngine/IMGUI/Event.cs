// Stand-in for UnityEngine.Event: the IMGUI event being processed, with Unity's GetTypeForControl and Use rules.
namespace UnityEngine
{
	public class Event
	{
		static Event s_Current = new Event(EventType.Layout, default);

		/// <summary>
		/// Unity exposes mousePosition, keyCode, character and delta as public properties; here
		/// they are internal fields, and mousePosition is only derived from screenMouse through
		/// GUI.ToGuiPoint.
		/// </summary>
		internal Vector2 screenMouse;
		internal KeyCode keyCode;
		internal char character;
		internal Vector2 delta;

		internal Event(EventType type, Vector2 screenMouse)
		{
			this.type = type;
			this.screenMouse = screenMouse;
		}

		public EventType type { get; set; }

		public bool isMouse
		{
			get
			{
				EventType t = type;
				return t == EventType.MouseMove || t == EventType.MouseDown || t == EventType.MouseUp || t == EventType.MouseDrag
					|| t == EventType.ContextClick || t == EventType.MouseEnterWindow || t == EventType.MouseLeaveWindow;
			}
		}

		public int button { get; set; }

		public static Event current
		{
			get => s_Current;
			set => s_Current = value ?? new Event(EventType.Layout, default);
		}

		internal Vector2 mousePosition => GUI.ToGuiPoint(screenMouse);

		public EventType GetTypeForControl(int controlID)
		{
			if (GUIUtility.hotControl == 0)
			{
				return type;
			}
			switch (type)
			{
				case EventType.MouseDown:
				case EventType.MouseUp:
				case EventType.MouseMove:
				case EventType.MouseDrag:
					if (!GUI.enabled)
					{
						return EventType.Ignore;
					}
					return GUI.ClipEnabled || GUIUtility.hotControl == controlID ? type : EventType.Ignore;
				case EventType.KeyDown:
				case EventType.KeyUp:
				case EventType.ScrollWheel:
					if (!GUI.enabled)
					{
						return EventType.Ignore;
					}
					return GUI.ClipEnabled || GUIUtility.hotControl == controlID || GUIUtility.keyboardControl == controlID ? type : EventType.Ignore;
				default:
					return type;
			}
		}

		public void Use()
		{
			if (type == EventType.Repaint || type == EventType.Layout)
			{
				Debug.LogWarning("Event.Use() should not be called for events of type " + type);
			}
			type = EventType.Used;
		}

		internal static Event Layout() => new Event(EventType.Layout, default);
	}
}
