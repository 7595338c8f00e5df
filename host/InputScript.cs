using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.StandIn;

// The input file: one event a line, `<frame> key|down|up <KeyCode>`, `<frame> click|mouse <x> <y>`,
// `<frame> action <id or name>`, `<frame> type <text>`, `<frame> screen`.
public static class InputScript
{
	public class Entry
	{
		public int frame;
		public string verb;
		public string[] args;

		// Feeds the event to the host input; false for `screen`, which the caller prints.
		public bool Apply()
		{
			switch (verb)
			{
				case "key": HostInput.Key(KeyOf(args[0])); break;
				case "down": HostInput.KeyDown(KeyOf(args[0])); break;
				case "up": HostInput.KeyUp(KeyOf(args[0])); break;
				case "click": HostInput.Click(Num(args[0]), Num(args[1])); break;
				case "mouse": HostInput.MouseMove(Num(args[0]), Num(args[1])); break;
				case "action": HostInput.Action(args[0]); break;
				case "type": HostInput.Type(string.Join(" ", args)); break;
				case "screen": return false;
				default: throw new FormatException("unknown input event: " + verb);
			}
			return true;
		}
	}

	static KeyCode KeyOf(string name) => (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
	static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	public static List<Entry> Parse(IEnumerable<string> lines)
	{
		var list = new List<Entry>();
		foreach (string raw in lines)
		{
			string line = raw.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			list.Add(new Entry { frame = int.Parse(parts[0]), verb = parts[1], args = parts[2..] });
		}
		return list;
	}

	public static void PrintScreen(TextWriter output, int frame)
	{
		output.WriteLine("--- screen at frame " + frame + " ---");
		string last = null;
		foreach (string text in Imgui.ScreenTexts)
		{
			// Outlined labels draw their text several times over; print it once.
			if (text != last)
				output.WriteLine(text);
			last = text;
		}
	}
}
