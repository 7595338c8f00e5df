using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs a scene through the host's scene table with its own persistent data folder.
public static class HostRun
{
	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static string Run(string scene, string input = "", int frames = 120, string dataDir = null)
	{
		var output = new StringWriter();
		Program.Run(scene, InputScript.Parse(input.Split('\n')), frames, dataDir ?? NewDataDir(), output);
		return output.ToString();
	}
}
