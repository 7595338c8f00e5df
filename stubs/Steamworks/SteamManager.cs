// Stand-in for the SteamManager sample script Steamworks.NET ships: creates itself on first use, initialises Steam and runs its callbacks each frame.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	private static SteamManager instance;

	private bool initialized;

	public static bool Initialized
	{
		get
		{
			if (instance == null)
				instance = new GameObject("SteamManager").AddComponent<SteamManager>();
			return instance.initialized;
		}
	}

	private void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		initialized = SteamAPI.Init();
	}

	private void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	private void Update()
	{
		if (initialized)
			SteamAPI.RunCallbacks();
	}
}
