// Stand-in for Unity Gaming Services (Core, Authentication, Remote Config): in memory, everything completes at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace Unity.Services.Core
{
	public static class UnityServices
	{
		public static Task InitializeAsync()
		{
			return Task.CompletedTask;
		}
	}
}

namespace Unity.Services.Authentication
{
	public class SignInOptions
	{
	}

	public interface IAuthenticationService
	{
		bool IsSignedIn { get; }
		Task SignInAnonymouslyAsync(SignInOptions options = null);
	}

	public static class AuthenticationService
	{
		private static StandInAuthentication instance = new StandInAuthentication();

		public static IAuthenticationService Instance
		{
			get { return instance; }
		}

		internal static void StandInReset()
		{
			instance = new StandInAuthentication();
		}

		private class StandInAuthentication : IAuthenticationService
		{
			public bool IsSignedIn { get; private set; }

			public Task SignInAnonymouslyAsync(SignInOptions options = null)
			{
				// Signs in at once, even if InitializeAsync was never called. The real service
				// needs initialization first and makes a network call.
				IsSignedIn = true;
				return Task.CompletedTask;
			}
		}
	}
}

namespace Unity.Services.RemoteConfig
{
	public struct ConfigResponse
	{
	}

	public class RuntimeConfig
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public void SetStandInValue(string key, object value)
		{
			values[key] = value;
		}

		public bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public int GetInt(string key, int defaultValue = 0)
		{
			if (values.TryGetValue(key, out object value) && value != null)
			{
				try
				{
					return Convert.ToInt32(value, CultureInfo.InvariantCulture);
				}
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
				{
				}
			}
			return defaultValue;
		}
	}

	public class ConfigManagerImpl
	{
		public RuntimeConfig appConfig { get; } = new RuntimeConfig();

		public event Action<ConfigResponse> FetchCompleted;

		public void FetchConfigs<TUserAttributes, TAppAttributes>(TUserAttributes userAttributes, TAppAttributes appAttributes) where TUserAttributes : struct where TAppAttributes : struct
		{
			// Raises FetchCompleted before returning, with an empty response, and leaves appConfig
			// unchanged. The real service fetches the values from its server.
			FetchCompleted?.Invoke(new ConfigResponse());
		}
	}

	public static class RemoteConfigService
	{
		private static ConfigManagerImpl instance = new ConfigManagerImpl();

		public static ConfigManagerImpl Instance
		{
			get { return instance; }
		}

		internal static void StandInReset()
		{
			instance = new ConfigManagerImpl();
		}
	}
}
