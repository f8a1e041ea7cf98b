// Stand-in for the Unity engine's scene loading (not the engine itself): only the members that the
// scripts, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public readonly string name;
        public readonly int buildIndex;
        internal readonly List<GameObject> objects = new List<GameObject>();

        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public GameObject[] GetRootGameObjects() => objects.ToArray();
    }

    public static class SceneManager
    {
        /// <summary>The build list, set by the host.</summary>
        public static string[] Scenes_In_Build = new string[0];

        /// <summary>Raised once a scene is the active one, so that the host builds it.</summary>
        public static event Action<Scene> sceneLoaded;

        private static Scene active_Scene;

        public static Scene GetActiveScene() => active_Scene;

        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(Scenes_In_Build, sceneName);
            if (index < 0)
                Console.Error.WriteLine("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
            else
                LoadScene(index);
        }

        /// <summary>The scene before ends, and its objects with it.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            active_Scene = new Scene(Scenes_In_Build[sceneBuildIndex], sceneBuildIndex);
            Console.WriteLine("Loaded scene " + active_Scene.name);
            sceneLoaded?.Invoke(active_Scene);
        }
    }
}
