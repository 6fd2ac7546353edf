// Plain stand-in of the Unity engine's scene loading: a load takes effect at the end of the frame.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; }
        public string name { get; }
        internal Scene(int buildIndex, string name) { this.buildIndex = buildIndex; this.name = name; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return Engine.activeScene; }
        public static void LoadScene(int sceneBuildIndex) { Engine.sceneToLoad = sceneBuildIndex; }
        public static void LoadScene(string sceneName)
        {
            LoadScene(Array.FindIndex(Engine.buildScenes, s => s.name == sceneName));
        }
    }
}
