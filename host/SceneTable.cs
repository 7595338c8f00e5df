using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// What each scene that the game loads by name holds: a main camera and the game's components.
public static class SceneTable
{
	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
	{
		{ "IntroSplash", new[] { typeof(IntroSplash) } },
		{ "IxriLioSplash", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(AudioSource), typeof(IxriLioSplash) } },
		{ "MainMenu", new[] { typeof(MainMenu) } },
		{ "LevelSelector", new[] { typeof(Game), typeof(LevelSelector) } },
		{ "Game", new[] { typeof(Game) } },
		{ "EndlessMode", new[] { typeof(Game) } },
		{ "Speedrun", new[] { typeof(Game) } },
		{ "LevelEditor", new[] { typeof(LevelEditor) } },
		{ "StripIntro", new[] { typeof(Strip) } },
		{ "StripOutro1", new[] { typeof(Strip) } },
		{ "StripOutro2", new[] { typeof(Strip) } },
		{ "DLC1Intro", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(AudioSource), typeof(DLCIntroOutro) } },
		{ "DLC1Outro", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(AudioSource), typeof(DLCIntroOutro) } },
	};

	public static IEnumerable<string> Names => scenes.Keys;

	// Builds the scene's root objects; any other name that names one of the game's MonoBehaviours
	// gives a scene holding just that component.
	public static bool Build(string name)
	{
		Type[] components;
		if (!scenes.TryGetValue(name, out components))
		{
			Type type = typeof(Game).Assembly.GetType(name);
			if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type) || type.IsAbstract)
				return false;
			components = new[] { type };
		}
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		GameObject root = new GameObject(name);
		foreach (Type type in components)
			root.AddComponent(type);
		return true;
	}
}
