// Stand-in for UnityEngine.Debug: messages go to the console (log to stdout, warnings and errors to stderr); drawing does nothing.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static string Text(object message) => message?.ToString() ?? "Null";

		public static void Log(object message) => Console.WriteLine(Text(message));

		public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + Text(message));

		public static void LogError(object message) => Console.Error.WriteLine("Error: " + Text(message));

		public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);

		public static void Assert(bool condition)
		{
			if (!condition)
				LogError("Assertion failed");
		}

		public static void Assert(bool condition, object message)
		{
			if (!condition)
				LogError("Assertion failed: " + Text(message));
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
		{
		}
	}
}
