using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;

// Does the Unity player's part: loads a scene from the scene table, feeds the input file's events
// frame by frame, and prints the texts of the screen.
public static class Program
{
	const string LocalDailyServer = "http://127.0.0.1:8642/";

	public static int Main(string[] args)
	{
		string scene = "IntroSplash", inputFile = null, dataDir = Path.Combine(Directory.GetCurrentDirectory(), "host-data");
		int frames = 600;
		for (int i = 0; i < args.Length; i++)
		{
			switch (args[i])
			{
				case "--input": inputFile = args[++i]; break;
				case "--frames": frames = int.Parse(args[++i]); break;
				case "--data": dataDir = Path.GetFullPath(args[++i]); break;
				default: scene = args[i]; break;
			}
		}
		Directory.CreateDirectory(dataDir);
		var events = inputFile == null ? new List<InputScript.Entry>() : InputScript.Parse(File.ReadAllLines(inputFile));
		Run(scene, events, frames, dataDir, Console.Out);
		return 0;
	}

	public static void Run(string scene, List<InputScript.Entry> events, int frames, string dataDir, TextWriter output, Action started = null)
	{
		Engine.SceneBuilder = SceneTable.Build;
		Engine.Reset(dataDir);
		// The daily-level server is the stand-in on this machine (stubs/DailyServer): the game's address
		// until DebugHud.init reads Config.yaml, and there a server the game's parser reads that isn't on
		// this machine is pointed at it.
		DailyLevel.seumDailyLevelServer = LocalDailyServer;
		string config = Path.Combine(dataDir, "Config.yaml");
		Dictionary<string, string> settings = File.Exists(config) ? DebugHud.parseYaml(File.ReadAllText(config), Path.Combine(dataDir, "Config")) : null;
		if (settings != null && settings.TryGetValue("dailyServer", out string server) && !(Uri.TryCreate(server, UriKind.Absolute, out Uri uri) && uri.IsLoopback))
		{
			settings["dailyServer"] = LocalDailyServer;
			File.WriteAllLines(config, settings.Select(s => s.Key + ": \"" + s.Value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\""));
		}
		started?.Invoke();
		Engine.LoadScene(scene);
		int frame = 0;
		for (; frame < frames && !Engine.QuitRequested; frame++)
		{
			foreach (var e in events)
			{
				if (e.frame == frame && !e.Apply())
					InputScript.PrintScreen(output, frame);
			}
			Engine.RunFrame();
		}
		if (Engine.QuitRequested)
			output.WriteLine("[quit at frame " + frame + "]");
		InputScript.PrintScreen(output, frame);
	}
}
