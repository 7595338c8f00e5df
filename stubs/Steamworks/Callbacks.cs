// Stand-in for Steamworks.NET's Callback<T>, CallResult<T> and callback dispatch: in memory, delivered by SteamAPI.RunCallbacks.
using System;
using System.Collections.Generic;

namespace Steamworks
{
	internal interface IStandInReceiver
	{
		Type ResultType { get; }
		void Receive(object value);
	}

	public sealed class Callback<T> : IStandInReceiver, IDisposable
	{
		public delegate void DispatchDelegate(T param);

		private DispatchDelegate m_Func;

		private Callback(DispatchDelegate func)
		{
			m_Func = func;
		}

		public static Callback<T> Create(DispatchDelegate func)
		{
			Callback<T> callback = new Callback<T>(func);
			SteamStandIn.Listen(callback);
			return callback;
		}

		public void Dispose()
		{
			SteamStandIn.StopListening(this);
		}

		Type IStandInReceiver.ResultType => typeof(T);

		void IStandInReceiver.Receive(object value)
		{
			m_Func?.Invoke((T)value);
		}
	}

	public sealed class CallResult<T> : IStandInReceiver, IDisposable
	{
		public delegate void APIDispatchDelegate(T param, bool bIOFailure);

		private APIDispatchDelegate m_Func;
		private SteamAPICall_t m_hAPICall = SteamAPICall_t.Invalid;

		private CallResult(APIDispatchDelegate func)
		{
			m_Func = func;
		}

		public static CallResult<T> Create(APIDispatchDelegate func = null)
		{
			return new CallResult<T>(func);
		}

		public void Set(SteamAPICall_t hAPICall, APIDispatchDelegate func = null)
		{
			if (func != null)
				m_Func = func;
			if (m_Func == null)
				throw new Exception("CallResult function was null, you must either set it in the CallResult Constructor or via Set()");
			SteamStandIn.Unexpect(m_hAPICall, this);
			m_hAPICall = hAPICall;
			SteamStandIn.Expect(hAPICall, this);
		}

		public void Dispose()
		{
			SteamStandIn.Unexpect(m_hAPICall, this);
			m_hAPICall = SteamAPICall_t.Invalid;
		}

		Type IStandInReceiver.ResultType => typeof(T);

		void IStandInReceiver.Receive(object value)
		{
			m_hAPICall = SteamAPICall_t.Invalid;
			// Failure is reported only when the delivered result is not a T, and then with a
			// default value; in Steamworks.NET the flag comes from the Steam client's own fetch of
			// the call's result.
			if (value is T result)
				m_Func(result, false);
			else
				m_Func(default, true);
		}
	}

	// The stand-in's own entry point for tests: Reset clears everything Steam keeps in memory and any
	// results not yet delivered. Callback<T> registrations stay: they belong to the code that made them.
	// UploadScoreAs puts another user's score on a board, as that user's game would; the game never calls it.
	public static class SteamStandIn
	{
		private static readonly List<KeyValuePair<ulong, object>> queue = new List<KeyValuePair<ulong, object>>();
		private static readonly Dictionary<ulong, List<IStandInReceiver>> expected = new Dictionary<ulong, List<IStandInReceiver>>();
		private static readonly List<IStandInReceiver> listeners = new List<IStandInReceiver>();
		private static ulong lastCall;

		public static void Reset()
		{
			queue.Clear();
			expected.Clear();
			SteamFriends.Reset();
			SteamUserStats.Reset();
			SteamRemoteStorage.Reset();
			SteamUGC.Reset();
		}

		public static void UploadScoreAs(ulong user, string name, string board, int score)
		{
			SteamFriends.names[user] = name;
			SteamUserStats.UploadAs(new CSteamID(user), board, score);
		}

		internal static SteamAPICall_t Post(object result)
		{
			// Handles here count up from 1, so none equals SteamAPICall_t.Invalid, which is 0 in
			// Steamworks.NET, or the key 0 that Broadcast uses; real handles are issued by the
			// Steam client.
			SteamAPICall_t call = new SteamAPICall_t(++lastCall);
			queue.Add(new KeyValuePair<ulong, object>(call.m_SteamAPICall, result));
			return call;
		}

		internal static void Broadcast(object value)
		{
			queue.Add(new KeyValuePair<ulong, object>(0, value));
		}

		internal static void Listen(IStandInReceiver receiver)
		{
			if (!listeners.Contains(receiver))
				listeners.Add(receiver);
		}

		internal static void StopListening(IStandInReceiver receiver)
		{
			listeners.Remove(receiver);
		}

		internal static void Expect(SteamAPICall_t call, IStandInReceiver receiver)
		{
			if (call == SteamAPICall_t.Invalid)
				return;
			if (!expected.TryGetValue(call.m_SteamAPICall, out List<IStandInReceiver> receivers))
				expected[call.m_SteamAPICall] = receivers = new List<IStandInReceiver>();
			receivers.Add(receiver);
		}

		internal static void Unexpect(SteamAPICall_t call, IStandInReceiver receiver)
		{
			if (expected.TryGetValue(call.m_SteamAPICall, out List<IStandInReceiver> receivers))
			{
				receivers.Remove(receiver);
				if (receivers.Count == 0)
					expected.Remove(call.m_SteamAPICall);
			}
		}

		// Delivers what was queued before this call; anything queued by the handlers waits for the next one.
		// A result nobody has Set a CallResult for by then is dropped, as Steam drops it.
		internal static void RunCallbacks()
		{
			if (queue.Count == 0)
				return;
			KeyValuePair<ulong, object>[] due = queue.ToArray();
			queue.Clear();
			foreach (KeyValuePair<ulong, object> item in due)
			{
				if (item.Key == 0)
				{
					Type type = item.Value.GetType();
					foreach (IStandInReceiver listener in listeners.ToArray())
					{
						if (listener.ResultType == type && listeners.Contains(listener))
							Deliver(listener, item.Value);
					}
				}
				else if (expected.Remove(item.Key, out List<IStandInReceiver> receivers))
				{
					foreach (IStandInReceiver receiver in receivers)
						Deliver(receiver, item.Value);
				}
			}
		}

		private static void Deliver(IStandInReceiver receiver, object value)
		{
			try
			{
				receiver.Receive(value);
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogError(e);
			}
		}
	}
}
