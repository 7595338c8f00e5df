// Stand-in for the player's input devices: the host queues keys, mouse, wheel, text and Rewired actions, applied at the start of the next frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine.StandIn
{
	public static class HostInput
	{
		enum Kind { KeyDown, KeyUp, MouseMove, MouseDown, MouseUp, Scroll, Type, Action }

		sealed class Entry
		{
			public Kind kind;
			public KeyCode key;
			public float x, y;
			public string text;
			public int delay;
		}

		internal sealed class GuiInput
		{
			public EventType type;
			public Vector2 mouse;
			public int button;
			public KeyCode keyCode;
			public char character;
			public Vector2 delta;
		}

		static readonly List<Entry> pending = new List<Entry>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly HashSet<string> actions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly StringBuilder typed = new StringBuilder();
		internal static readonly List<GuiInput> FrameEvents = new List<GuiInput>();
		static Vector2 mouse;
		static Vector2 frameStartMouse;
		static float scroll;

		public static void KeyDown(KeyCode k) => Queue(new Entry { kind = Kind.KeyDown, key = k });

		public static void KeyUp(KeyCode k) => Queue(new Entry { kind = Kind.KeyUp, key = k });

		public static void Key(KeyCode k)
		{
			Queue(new Entry { kind = Kind.KeyDown, key = k });
			Queue(new Entry { kind = Kind.KeyUp, key = k, delay = 1 });
		}

		public static void MouseMove(float x, float y) => Queue(new Entry { kind = Kind.MouseMove, x = x, y = y });

		public static void MouseDown(int b)
		{
			if (b >= 0 && b <= 6)
			{
				Queue(new Entry { kind = Kind.MouseDown, key = KeyCode.Mouse0 + b });
			}
		}

		public static void MouseUp(int b)
		{
			if (b >= 0 && b <= 6)
			{
				Queue(new Entry { kind = Kind.MouseUp, key = KeyCode.Mouse0 + b });
			}
		}

		public static void Click(float x, float y)
		{
			MouseMove(x, y);
			MouseDown(0);
			Queue(new Entry { kind = Kind.MouseUp, key = KeyCode.Mouse0, delay = 1 });
		}

		public static void Scroll(float dy) => Queue(new Entry { kind = Kind.Scroll, y = dy });

		public static void Type(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				Queue(new Entry { kind = Kind.Type, text = text });
			}
		}

		public static void Action(string idOrName)
		{
			if (!string.IsNullOrEmpty(idOrName))
			{
				Queue(new Entry { kind = Kind.Action, text = idOrName });
			}
		}

		public static bool IsActionActive(int id, string name)
		{
			return actions.Contains(id.ToString(CultureInfo.InvariantCulture)) || (!string.IsNullOrEmpty(name) && actions.Contains(name));
		}

		public static bool GetKeyRaw(KeyCode k) => held.Contains(k);

		public static void BeginFrame()
		{
			frameStartMouse = mouse;
			Entry[] entries = pending.ToArray();
			pending.Clear();
			foreach (Entry e in entries)
			{
				if (e.delay > 0)
				{
					e.delay--;
					pending.Add(e);
				}
				else
				{
					Apply(e);
				}
			}
		}

		public static void EndFrame()
		{
			down.Clear();
			up.Clear();
			actions.Clear();
			typed.Clear();
			scroll = 0f;
			FrameEvents.Clear();
			frameStartMouse = mouse;
		}

		public static void Clear()
		{
			pending.Clear();
			held.Clear();
			EndFrame();
			mouse = frameStartMouse = new Vector2(0f, 0f);
			Cursor.Reset();
			Screen.Reset();
			Imgui.Reset();
		}

		internal static Vector2 MouseTopLeft => mouse;
		internal static Vector2 MouseDelta => new Vector2(mouse.x - frameStartMouse.x, mouse.y - frameStartMouse.y);
		internal static float ScrollDelta => scroll;
		internal static string Typed => typed.ToString();
		internal static bool IsDown(KeyCode k) => down.Contains(k);
		internal static bool IsUp(KeyCode k) => up.Contains(k);
		internal static bool AnyDown => down.Count > 0;

		static void Queue(Entry e) => pending.Add(e);

		static bool IsMouseKey(KeyCode k) => k >= KeyCode.Mouse0 && k <= KeyCode.Mouse6;

		static void Apply(Entry e)
		{
			switch (e.kind)
			{
				case Kind.KeyDown:
				case Kind.MouseDown:
					if (IsMouseKey(e.key))
					{
						ApplyMouseDown(e.key);
					}
					else
					{
						ApplyKeyDown(e.key);
					}
					break;
				case Kind.KeyUp:
				case Kind.MouseUp:
					if (IsMouseKey(e.key))
					{
						ApplyMouseUp(e.key);
					}
					else if (held.Remove(e.key))
					{
						up.Add(e.key);
						AddEvent(EventType.KeyUp, e.key, '\0');
					}
					break;
				case Kind.MouseMove:
					Vector2 from = mouse;
					mouse = new Vector2(e.x, e.y);
					for (int b = 0; b < 7; b++)
					{
						if (held.Contains(KeyCode.Mouse0 + b))
						{
							GuiInput drag = AddEvent(EventType.MouseDrag, KeyCode.None, '\0');
							drag.button = b;
							drag.delta = new Vector2(mouse.x - from.x, mouse.y - from.y);
							break;
						}
					}
					break;
				case Kind.Scroll:
					scroll += e.y;
					AddEvent(EventType.ScrollWheel, KeyCode.None, '\0').delta = new Vector2(0f, -e.y * 3f);
					break;
				case Kind.Type:
					typed.Append(e.text);
					foreach (char c in e.text)
					{
						if (c == '\b')
						{
							AddEvent(EventType.KeyDown, KeyCode.Backspace, '\0');
						}
						else if (c == '\n' || c == '\r')
						{
							AddEvent(EventType.KeyDown, KeyCode.Return, '\n');
						}
						else
						{
							AddEvent(EventType.KeyDown, KeyCode.None, c);
						}
					}
					break;
				case Kind.Action:
					actions.Add(e.text);
					break;
			}
		}

		static void ApplyKeyDown(KeyCode k)
		{
			if (held.Add(k))
			{
				down.Add(k);
			}
			bool shift = held.Contains(KeyCode.LeftShift) || held.Contains(KeyCode.RightShift);
			char c = CharFor(k, shift);
			if (k == KeyCode.Backspace)
			{
				typed.Append('\b');
			}
			else if (c != '\0' && c != '\t')
			{
				typed.Append(c);
			}
			AddEvent(EventType.KeyDown, k, c);
		}

		static void ApplyMouseDown(KeyCode k)
		{
			if (held.Add(k))
			{
				down.Add(k);
			}
			GuiInput e = AddEvent(EventType.MouseDown, KeyCode.None, '\0');
			e.button = k - KeyCode.Mouse0;
		}

		static void ApplyMouseUp(KeyCode k)
		{
			if (held.Remove(k))
			{
				up.Add(k);
				GuiInput e = AddEvent(EventType.MouseUp, KeyCode.None, '\0');
				e.button = k - KeyCode.Mouse0;
			}
		}

		static GuiInput AddEvent(EventType type, KeyCode key, char c)
		{
			GuiInput e = new GuiInput
			{
				type = type,
				mouse = mouse,
				keyCode = key,
				character = c
			};
			FrameEvents.Add(e);
			return e;
		}

		static char CharFor(KeyCode k, bool shift)
		{
			if (k >= KeyCode.A && k <= KeyCode.Z)
			{
				char c = (char)('a' + (k - KeyCode.A));
				return shift ? char.ToUpperInvariant(c) : c;
			}
			if (k >= KeyCode.Keypad0 && k <= KeyCode.Keypad9)
			{
				return (char)('0' + (k - KeyCode.Keypad0));
			}
			switch (k)
			{
				case KeyCode.Return:
				case KeyCode.KeypadEnter:
					return '\n';
				case KeyCode.Tab:
					return '\t';
				case KeyCode.KeypadPeriod:
					return '.';
				case KeyCode.KeypadDivide:
					return '/';
				case KeyCode.KeypadMultiply:
					return '*';
				case KeyCode.KeypadMinus:
					return '-';
				case KeyCode.KeypadPlus:
					return '+';
				case KeyCode.KeypadEquals:
					return '=';
			}
			// Only letters respond to Shift here, and only through the A to Z case above. In
			// Unity, Shift with a digit or punctuation key on a real keyboard gives the shifted
			// symbol.
			int v = (int)k;
			return v >= 32 && v < 127 ? (char)v : '\0';
		}
	}
}
