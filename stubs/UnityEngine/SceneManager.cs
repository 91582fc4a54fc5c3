// Stand-in for Unity's SceneManager: a load takes effect at the end of the frame, so the active
// scene stays the old one until then.
namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; }
		public int buildIndex { get; }

		public Scene (string name, int buildIndex) {
			this.name = name;
			this.buildIndex = buildIndex;
		}
	}

	public static class SceneManager {
		public static Scene GetActiveScene () {
			return Host.active;
		}

		public static void LoadScene (string sceneName) {
			LoadScene (Host.build.FindIndex (scene => scene.Key == sceneName));
		}

		public static void LoadScene (int sceneBuildIndex) {
			Host.Load (sceneBuildIndex, false);
		}
	}
}
