// Stand-in for the Unity engine's scene manager: a load takes effect at the end of the frame, when
// Host builds the named scene.
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;

		public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);

		public static Scene GetActiveScene() => new Scene { name = Host.scene };
	}
}
