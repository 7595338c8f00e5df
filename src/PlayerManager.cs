/*
 * Holds the game's settings and keybindings as static objects loaded from two binary files in the
 * persistent data folder and written back by flushData. init loads each object only while it is
 * still null, through a binder that admits only the settings types and string arrays. A missing,
 * unreadable or unexpected file gives fresh defaults instead of an error. reset replaces both with
 * defaults and saves them at once; code reading settings, including the language checks, needs
 * init to have run.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

public class GameSettings : MonoBehaviour
{
	static public Settings settings;
	static public Keybindings keybindings;

	public const float DEFAULT_MOUSE_SENSITIVITY = 2.0f;
	public const float DEFAULT_MOUSE_LOOK_MODIFIER_Y = 1.0f;
	public const int DEFAULT_CROSSHAIR_INDEX = 0;
	public const float DEFAULT_EXPOSURE_FACTOR = 4.0f;

	/// <summary>
	/// Equals 0, the value Settings.handPosition holds by default.
	/// </summary>
	public const int DEFAULT_HAND_POSITION = (int)HandModels.NORMAL;

	public const bool DEFAULT_INTERPOLATION_ENABLED = true;
	public const bool DEFAULT_VSYNC = false;
	public const bool DEFAULT_FULLSCREEN = true;
	public const float DEFAULT_FOV = 70.0f;
	public const int DEFAULT_QUALITY_LEVEL = 2;
	public const bool DEFAULT_SCREENSHAKE = true;
	public const bool DEFAULT_FULLSCREEN_EFFECTS = true;

	public const float DEFAULT_MASTER_VOLUME = 0.9f;
	public const float DEFAULT_MUSIC_VOLUME = 0.75f;
	public const float DEFAULT_SOUNDS_VOLUME = 0.8f;
	public const float DEFAULT_VOICES_VOLUME = 0.8f;
	public const bool DEFAULT_MUTE_MASTER = false;
	public const bool DEFAULT_MUTE_MUSIC = false;
	public const bool DEFAULT_MUTE_SOUNDS = false;
	public const bool DEFAULT_MUTE_VOICES = false;
	public const bool DEFAULT_DISPLAY_SUBTITLES = false;

	public const float DEFAULT_CONTROLLER_SPEEDX = 1.0f;
	public const float DEFAULT_CONTROLLER_SPEEDY = 0.9f;
	public const bool DEFAULT_CONTROLLER_USEBULLETTIME = true;
	public const bool DEFAULT_CONTROLLER_INVERTX = false;
	public const bool DEFAULT_CONTROLLER_INVERTY = false;
	public const bool DEFAULT_CONTROLLER_USEFORCEFEEDBACK = true;

	public const bool DEFAULT_SHOW_GLASSES = false;
	public const bool DEFAULT_DRUNK_MODE = false;
	public const bool DEFAULT_HELLIUM = false;
	public const int DEFAULT_SELECTED_HAND = 0;
	public const int DEFAULT_LANGUAGE = 0;

	public enum HandModels
	{	
		NORMAL = 0,
		NOHAND = 1,
		OLDSCHOOL = 2,
		CANNON = 3,
		TANK = 4,
		GIRL = 5
	}

	/// <summary>
	/// Two files, so settings and keybindings load and fall back to defaults independently.
	/// </summary>
	private static string saveDataPath = Application.persistentDataPath + "/SeumSettings-v13v.bin";
	private static string keybindingsSaveDataPath = Application.persistentDataPath + "/SeumKeybindings-v1v.bin";

	/// <summary>
	/// Resolves type names while reading; any other type throws SerializationException, which init
	/// catches and replaces with defaults.
	/// </summary>
	private sealed class SettingsBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(Settings).FullName) return typeof(Settings);
			if (typeName == typeof(Keybindings).FullName) return typeof(Keybindings);
			if (typeName == typeof(string[]).FullName) return typeof(string[]);
			throw new SerializationException("Unexpected type in settings file: " + typeName);
		}
	}

	public static void init ()
	{
		if (settings == null)
		{
			if (File.Exists(saveDataPath))
			{
				var binaryFormatter = new BinaryFormatter();
				binaryFormatter.Binder = new SettingsBinder();
				var file = File.OpenRead(saveDataPath);
				// Any read or cast failure, including a rejected type, leaves defaults, and the
				// file is closed afterward either way.
				try
				{
					settings = (Settings) binaryFormatter.Deserialize(file);
				}
				catch
				{
					settings = new Settings();
				}
				file.Close();
			}
			else
			{
				settings = new Settings();
			}
		}
		
		if (keybindings == null)
		{
			if (File.Exists(keybindingsSaveDataPath))
			{
				var binaryFormatterKb = new BinaryFormatter();
				binaryFormatterKb.Binder = new SettingsBinder();
				var fileKb = File.OpenRead(keybindingsSaveDataPath);
				try
				{
					keybindings = (Keybindings)binaryFormatterKb.Deserialize(fileKb);
				}
				catch
				{
					keybindings = new Keybindings();
				}
				fileKb.Close();
			}
			else
			{
				keybindings = new Keybindings();
			}
		}
	}

	/// <summary>
	/// Serializes both objects as they stand, so init or reset must have set them first.
	/// </summary>
	public static void flushData ()
	{
		var binaryFormatter = new BinaryFormatter();
		var file = System.IO.File.OpenWrite(saveDataPath);
		binaryFormatter.Serialize(file, settings);
		file.Close();

		var binaryFormatterKb = new BinaryFormatter();
		var fileKb = System.IO.File.OpenWrite(keybindingsSaveDataPath);

		binaryFormatterKb.Serialize(fileKb, keybindings);
		fileKb.Close();
	}

	public static void reset()
	{
		settings = new Settings();
		keybindings = new Keybindings();
		flushData();
	}

	public static bool isRussianLanguage()
	{
		// Indexes Strings.supportedLanguages by the stored language, which must be in range.
		return Strings.supportedLanguages[GameSettings.settings.language] == "russian";
	}

	public static bool isJapaneseLanguage()
	{
		return Strings.supportedLanguages[GameSettings.settings.language] == "japanese";
	}
}

/// <summary>
/// Field initializers give a new instance its defaults; crosshairIndex, handPosition and vSync have
/// none and stay 0 and false, matching their DEFAULT constants.
/// </summary>
[Serializable]
public class Settings
{
	public float mouseSensitivity = GameSettings.DEFAULT_MOUSE_SENSITIVITY;
	public float mouseLookModifierY = GameSettings.DEFAULT_MOUSE_LOOK_MODIFIER_Y;
	public int crosshairIndex;
	public string keyboardBindings = string.Empty;
	public string[] bindingIdentifiers;
	public string mouseBindings = string.Empty;
	public float brightness = GameSettings.DEFAULT_EXPOSURE_FACTOR;
	public int handPosition;
	public bool interpolationEnabled = GameSettings.DEFAULT_INTERPOLATION_ENABLED;
	public bool vSync;
	public bool fullscreen = GameSettings.DEFAULT_FULLSCREEN;
	public float fov = GameSettings.DEFAULT_FOV;
	public int qualityLevel = GameSettings.DEFAULT_QUALITY_LEVEL;
	public bool screenshake = GameSettings.DEFAULT_SCREENSHAKE;
	public bool fullscreenEffects = GameSettings.DEFAULT_FULLSCREEN_EFFECTS;

	public float masterVolume = GameSettings.DEFAULT_MASTER_VOLUME;
	public float musicVolume = GameSettings.DEFAULT_MUSIC_VOLUME;
	public float soundsVolume = GameSettings.DEFAULT_SOUNDS_VOLUME;
	public float voicesVolume = GameSettings.DEFAULT_VOICES_VOLUME;

	public bool muteMaster = GameSettings.DEFAULT_MUTE_MASTER;
	public bool muteMusic = GameSettings.DEFAULT_MUTE_MUSIC;
	public bool muteSounds = GameSettings.DEFAULT_MUTE_SOUNDS;
	public bool muteVoices = GameSettings.DEFAULT_MUTE_VOICES;
	public bool displaySubtitles = GameSettings.DEFAULT_DISPLAY_SUBTITLES;

	/// <summary>
	/// OptionalField lets a file written without this field still load; BinaryFormatter skips
	/// constructors, so a missing field is left at false or 0, not the initializer shown.
	/// </summary>
	[OptionalField]
	public bool showGlasses = GameSettings.DEFAULT_SHOW_GLASSES;

	[OptionalField]
	public bool drunkMode = GameSettings.DEFAULT_DRUNK_MODE;

	[OptionalField]
	public bool hellium = GameSettings.DEFAULT_HELLIUM;

	[OptionalField]
	public int selectedHand = GameSettings.DEFAULT_SELECTED_HAND;

	[OptionalField]
	public int language = GameSettings.DEFAULT_LANGUAGE;

	[OptionalField]
	public bool settingLanguageFirstTime = true;

	[OptionalField]
	public int languageSteam;
}

/// <summary>
/// Stored in its own file, with the same binding fields as Settings.
/// </summary>
[Serializable]
public class Keybindings
{
	public string keyboardBindings = string.Empty;
	public string[] bindingIdentifiers;
	public string mouseBindings = string.Empty;
}
