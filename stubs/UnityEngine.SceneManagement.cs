// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): it tells the host which scene to build.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Raised with the scene's index once Application.LoadLevel has taken effect; the host builds its objects.
		public static event Action<int> sceneLoaded;

		internal static void Loaded(int level) => sceneLoaded?.Invoke(level);
	}
}
