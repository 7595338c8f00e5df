// Stand-in for the Discord GameSDK parts src/Discord lacks: the client isn't here; calls succeed and do nothing.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Discord
{
	public enum Result
	{
		Ok = 0
	}

	public enum Status
	{
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct User
	{
	}

	public class Discord
	{
		private readonly ActivityManager activityManager = new ActivityManager();

		public Discord(long clientId, ulong flags)
		{
		}

		public ActivityManager GetActivityManager()
		{
			return activityManager;
		}

		public void RunCallbacks()
		{
			activityManager.RunCallbacks();
		}

		public void Dispose()
		{
		}
	}

	public class ActivityManager
	{
		public delegate void UpdateActivityHandler(Result result);

		private readonly List<UpdateActivityHandler> pending = new List<UpdateActivityHandler>();

		// activity is the game's own Discord.Activity (src/Discord), which this assembly can't name.
		public void UpdateActivity(object activity, UpdateActivityHandler callback)
		{
			if (callback != null)
			{
				pending.Add(callback);
			}
		}

		internal void RunCallbacks()
		{
			UpdateActivityHandler[] due = pending.ToArray();
			pending.Clear();
			foreach (UpdateActivityHandler callback in due)
			{
				callback(Result.Ok);
			}
		}
	}
}
