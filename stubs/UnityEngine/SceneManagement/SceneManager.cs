// Stand-in for UnityEngine.SceneManagement: scenes are built by the host's scene table through the Engine.
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0
	}

	public struct Scene
	{
		readonly string sceneName;

		internal Scene(string name)
		{
			sceneName = name;
		}

		public string name => sceneName ?? "";
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene(Engine.activeSceneName);

		public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

		/// <summary>
		/// The mode is ignored; every load is single.
		/// </summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.LoadScene(sceneName);

		public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadSceneAsync(sceneName);
	}
}
