/*
 * Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement). LoadScene only asks
 * for a scene; the host loads it after the current frame, and the last ask of a frame wins.
 */
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public int buildIndex;
        public string name;
        /// <summary>The objects instantiated in the scene.</summary>
        public readonly List<GameObject> objects = new List<GameObject>();
    }

    public static class SceneManager
    {
        /// <summary>The host's part: the build settings' scene names, the loaded scene and the ask.</summary>
        public static List<string> sceneNames = new List<string>();
        public static Scene activeScene = new Scene();
        public static int? requested;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            requested = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            requested = sceneNames.IndexOf(sceneName);
        }
    }
}
