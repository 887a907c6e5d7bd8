// Stand-in for UnityEngine.SceneManagement: scenes are names; loading marks a scene loaded, raises sceneLoaded (the host builds its objects there) and completes at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Always true here, unlike Unity, where an async scene load finishes over later frames.
        /// </summary>
        public bool isDone => true;

        public float progress => 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }

        public bool isLoaded => name != null && SceneManager.loaded.Contains(name);

        public bool IsValid() => isLoaded;
    }

    public static class SceneManager
    {
        internal static readonly HashSet<string> loaded = new HashSet<string>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene activeScene { get; private set; }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            // Single mode unloads no other scene here, unlike Unity, and sceneLoaded fires before
            // this call returns.
            loaded.Add(sceneName);
            sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
            return new AsyncOperation();
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            loaded.Remove(sceneName);
            return new AsyncOperation();
        }

        public static Scene GetSceneByName(string name)
        {
            return loaded.Contains(name) ? new Scene { name = name } : default;
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded)
            {
                return false;
            }
            activeScene = scene;
            return true;
        }
    }
}
