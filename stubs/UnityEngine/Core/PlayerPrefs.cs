// Stand-in for UnityEngine.PlayerPrefs: values kept in PlayerPrefs.json under the persistent data path, written on Save and on quit.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;

		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					try
					{
						// Unity keeps prefs in a platform store, such as the registry or a plist,
						// not in a JSON file under the persistent data path.
						if (File.Exists(FilePath))
							values = JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath)) ?? values;
					}
					catch (JsonException e)
					{
						Debug.LogWarning("PlayerPrefs: " + e.Message);
					}
				}
				return values;
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value) => Values[key] = value;

		public static void Save()
		{
			if (values == null)
				return;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
		}

		internal static void Clear() => values = null;
	}
}
