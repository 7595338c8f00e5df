// Stand-in for UnityEngine.Application: paths beside the program, a host-set persistent data path, Quit as a request.
using System;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isEditor => false;

		public static int targetFrameRate { get; set; } = -1;

		public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Assets");

		public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");

		public static string persistentDataPath { get; internal set; } = Path.Combine(Directory.GetCurrentDirectory(), "host-data");

		public static string unityVersion => "2021.3.45f1";

		public static string version => "1.0";

		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);

		public static void Quit() => Engine.RequestQuit();
	}
}
