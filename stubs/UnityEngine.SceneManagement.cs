// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): loading a scene makes it the
// active one and raises activeSceneChanged; the host builds the scene's objects itself.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		private static Scene s_active;

		public static event Action<Scene, Scene> activeSceneChanged;

		public static Scene GetActiveScene()
		{
			return s_active;
		}

		public static void LoadScene(string sceneName)
		{
			Scene previous = s_active;
			s_active = new Scene { name = sceneName };
			if (activeSceneChanged != null)
				activeSceneChanged(previous, s_active);
		}

		internal static void Reset()
		{
			s_active = new Scene();
			activeSceneChanged = null;
		}
	}
}
