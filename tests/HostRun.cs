using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs a scene through the host's scene table with its own persistent data folder.
public static class HostRun
{
	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		// The daily-level server is this machine's stand-in, also for tests that start the game without the host.
		File.WriteAllText(Path.Combine(dir, "Config.yaml"), "dailyServer: \"http://127.0.0.1:8642/\"\n");
		return dir;
	}

	// Runs the host in a load context of its own, so the game's statics start fresh as on a real
	// start; started gets the context's stand-in assembly after the engine reset, before the scene loads.
	public static string Run(string scene, string input = "", int frames = 120, string dataDir = null, Action<Assembly> started = null)
	{
		var context = new IsolatedRun();
		// Type lookups by name (BinaryFormatter's, for saves) resolve in the run's own context.
		using var reflection = context.EnterContextualReflection();
		try
		{
			Assembly host = context.LoadFromAssemblyName(new AssemblyName("Host"));
			Assembly stubs = context.LoadFromAssemblyName(new AssemblyName("UnityEngine"));
			object events = host.GetType("InputScript").GetMethod("Parse").Invoke(null, new object[] { input.Split('\n') });
			var output = new StringWriter();
			Action begin = started == null ? null : () => started(stubs);
			host.GetType("Program").GetMethod("Run").Invoke(null, new object[] { scene, events, frames, dataDir ?? NewDataDir(), output, begin });
			return output.ToString();
		}
		finally
		{
			context.Unload();
		}
	}

	class IsolatedRun : AssemblyLoadContext
	{
		public IsolatedRun() : base(isCollectible: true) { }

		protected override Assembly Load(AssemblyName name)
		{
			if (name.Name != "Host" && name.Name != "Assembly-CSharp" && name.Name != "UnityEngine")
				return null;
			return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
		}
	}

	// Runs the host in a process of its own, as the start command does, so the game's statics start
	// fresh as they do on a real start; returns what it printed.
	public static string RunProcess(string scene, string input, int frames, string dataDir)
	{
		string inputFile = Path.GetTempFileName();
		File.WriteAllText(inputFile, input);
		var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
		{
			RedirectStandardOutput = true,
			WorkingDirectory = dataDir,
		};
		foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Host.dll"), scene, "--input", inputFile, "--frames", frames.ToString(), "--data", dataDir })
			start.ArgumentList.Add(arg);
		using Process process = Process.Start(start);
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		File.Delete(inputFile);
		return output;
	}
}
