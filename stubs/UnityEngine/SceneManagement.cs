// Stand-in for Unity's scene loading (UnityEngine.SceneManagement), and the two namespaces that the
// scripts import without using (UnityEngine.Events, UnityEngine.Serialization). The scenes are built
// by the builders that the start registers with Engine.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the next frame: every object not kept by DontDestroyOnLoad is unloaded.
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent { }
}

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : System.Attribute { }
}
