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
		{ "LevelSelector", new[] { typeof(Game), typeof(LevelSelector), typeof(Hud) } },
		{ "Game", new[] { typeof(Game), typeof(Hud) } },
		{ "EndlessMode", new[] { typeof(Game), typeof(Hud) } },
		{ "Speedrun", new[] { typeof(Game), typeof(Hud) } },
		{ "LevelEditor", new[] { typeof(LevelEditor) } },
		{ "StripIntro", new Type[0] },
		{ "StripOutro1", new Type[0] },
		{ "StripOutro2", new Type[0] },
		{ "DLC1Intro", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(AudioSource), typeof(DLCIntroOutro) } },
		{ "DLC1Outro", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(AudioSource), typeof(DLCIntroOutro) } },
		{ "EnterName", new[] { typeof(UnityEngine.Video.VideoPlayer), typeof(EnterName) } },
		{ "AudioVisualEditor", new[] { typeof(AudioSource), typeof(PropsDebug), typeof(AudioVisualEditor) } },
	};

	// What a scene's file sets beyond its components: field values, references and the objects placed in it.
	static readonly Dictionary<string, Action<GameObject, GameObject>> setups = new Dictionary<string, Action<GameObject, GameObject>>
	{
		{ "LevelSelector", levelSelector },
		{ "LevelEditor", levelEditor },
		{ "StripIntro", strip },
		{ "StripOutro1", strip },
		{ "StripOutro2", strip },
		{ "IxriLioSplash", (camera, root) => root.GetComponent<IxriLioSplash>().videoPlayer = video(root, "IxriLio") },
		{ "DLC1Intro", (camera, root) => root.GetComponent<DLCIntroOutro>().player = video(root, "DLCIntroFinalYoutube") },
		{ "DLC1Outro", (camera, root) => root.GetComponent<DLCIntroOutro>().player = video(root, "DLCOutro") },
		{ "EnterName", enterName },
		{ "AudioVisualEditor", (camera, root) => root.GetComponent<AudioVisualEditor>().LinesMaterial = new Material(Shader.Find("Hidden/Internal-Colored")) },
		{ "Screenshots", (camera, root) => root.GetComponent<Screenshots>().screenshotCamera = camera },
		{ "TransformTest", transformTest },
		{ "StormVFXTerrainDemoFollowTargetPosition", (camera, root) => root.GetComponent<StormVFXTerrainDemoFollowTargetPosition>().target = camera.AddComponent<StormVFXTerrainDemoCamera>().transform },
	};

	public static IEnumerable<string> Names => scenes.Keys;

	// The map's Game loads the hub itself, and its camera has the image effects it switches by quality.
	static void levelSelector(GameObject camera, GameObject root)
	{
		root.GetComponent<Game>().autoLoadLevel = false;
		camera.AddComponent<Smaa.SMAA>();
		camera.AddComponent<SSAOPro>();
		root.GetComponent<LevelSelector>().selectorCamera = camera;
	}

	// The editor's camera under "CameraRoot", looking down at the grid (a 1000-unit plane with a collider that placing
	// aims at), and the empty containers for the placed objects and their selection highlights.
	static void levelEditor(GameObject camera, GameObject root)
	{
		GameObject cameraRoot = new GameObject("CameraRoot");
		cameraRoot.transform.position = new Vector3(0f, 12f, -20f);
		camera.transform.SetParent(cameraRoot.transform, false);
		camera.transform.localRotation = Quaternion.Euler(30f, 0f, 0f);
		Mesh plane = new Mesh();
		plane.vertices = new[] { new Vector3(-500f, 0f, -500f), new Vector3(500f, 0f, -500f), new Vector3(-500f, 0f, 500f), new Vector3(500f, 0f, 500f) };
		LevelEditor editor = root.GetComponent<LevelEditor>();
		editor.grid = new GameObject("Grid", typeof(MeshFilter), typeof(MeshRenderer), typeof(MeshCollider));
		editor.grid.GetComponent<MeshFilter>().sharedMesh = plane;
		editor.grid.GetComponent<MeshCollider>().sharedMesh = plane;
		editor.level = new GameObject("Level");
		editor.selectionContainer = new GameObject("SelectionContainer");
	}

	// A comic is its Strip on a camera, with its pages (Resources Strips/<scene>).
	static void strip(GameObject camera, GameObject root)
	{
		UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Strips/" + root.name));
	}

	// A video scene's player, on the scene's object, with its clip.
	static UnityEngine.Video.VideoPlayer video(GameObject root, string clip)
	{
		UnityEngine.Video.VideoPlayer player = root.GetComponent<UnityEngine.Video.VideoPlayer>();
		player.clip = new UnityEngine.Video.VideoClip { name = clip };
		return player;
	}

	// The name screen opens on its intro clip, then loops the second one.
	static void enterName(GameObject camera, GameObject root)
	{
		video(root, "EnterNameIntro");
		root.GetComponent<EnterName>().loopVideoClip = new UnityEngine.Video.VideoClip { name = "EnterNameLoop" };
	}

	// The transform test's platform and the two containers it is parented to, each placed and scaled differently.
	static void transformTest(GameObject camera, GameObject root)
	{
		TransformTest test = root.GetComponent<TransformTest>();
		test.platform = new GameObject("Platform");
		test.platform.transform.position = new Vector3(1f, 2f, 3f);
		test.container1 = new GameObject("Container1");
		test.container1.transform.position = new Vector3(10f, 0f, 0f);
		test.container1.transform.localScale = new Vector3(2f, 2f, 2f);
		test.container2 = new GameObject("Container2");
		test.container2.transform.position = new Vector3(0f, 5f, 0f);
		test.container2.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
	}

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
		Action<GameObject, GameObject> setup;
		if (setups.TryGetValue(name, out setup))
			setup(camera, root);
		return true;
	}
}
