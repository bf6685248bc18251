// Stand-in for the Unity engine's SceneManager: a load takes effect after the current frame, and
// sceneLoaded tells the host which scene to build.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static Scene active_scene;
        public static System.Action<Scene> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pending_scene = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return active_scene;
        }
    }
}

