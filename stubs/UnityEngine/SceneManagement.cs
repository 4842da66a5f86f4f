// Stand-in for UnityEngine.SceneManagement: a build list set by the host (Engine.Scenes). A load
// completes at the start of the next frame: every object goes, the scene becomes active and
// sceneLoaded lets the host build that scene's objects. Scene files are not read.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Unity's AsyncOperation reports progress, isDone and a completed event; this one has no
    /// members, so a caller cannot wait on a load through it.
    /// </summary>
    public class AsyncOperation
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Unity also offers Additive; only Single exists in this stub, and every load here removes all
    /// objects.
    /// </summary>
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        internal static string[] buildList = new string[0];
        internal static Scene activeScene = new Scene("", -1);
        internal static int pendingIndex = -1;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (0 > sceneBuildIndex || buildList.Length <= sceneBuildIndex)
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it is not in the build settings.");
                return;
            }
            pendingIndex = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            if (0 > Array.IndexOf(buildList, sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it is not in the build settings.");
                return;
            }
            pendingIndex = Array.IndexOf(buildList, sceneName);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex);
            return new AsyncOperation();
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
            return new AsyncOperation();
        }

        internal static void CompletePendingLoad()
        {
            if (0 <= pendingIndex)
            {
                Engine.DestroyAll();
                activeScene = new Scene(buildList[pendingIndex], pendingIndex);
                pendingIndex = -1;
                sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
            }
        }

        internal static void Reset(string[] names)
        {
            buildList = names;
            activeScene = 0 < names.Length ? new Scene(names[0], 0) : new Scene("", -1);
            pendingIndex = -1;
        }

        internal static void ClearListeners()
        {
            sceneLoaded = null;
        }
    }
}
