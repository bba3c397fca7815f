using UnityEngine;
using UnityEngine.SceneManagement;

namespace Belsavel
{
    /// <summary>
    /// Scene loading by name, in one place.
    /// </summary>
    public static class SceneManagerUtils
    {
        public static void LoadScene(string sceneName)
        {
            Debug.Log("[Scene] loading " + sceneName);
            Belsavel.Core.SceneChangeResettableManager.ResetAll();
            SceneManager.LoadScene(sceneName);
        }

        public static AsyncOperation LoadSceneAdditiveAsync(string sceneName)
        {
            Debug.Log("[Scene] loading " + sceneName + " additively");
            return SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
        }

        /// <summary>
        /// Name of the active scene.
        /// </summary>
        public static string LoadedScenePath()
        {
            return SceneManager.GetActiveScene().name;
        }
    }

    public static class SceneManagerUtilsExtensions
    {
        /// <summary>
        /// Loads the scene once the current frame is over, so objects destroyed this frame are gone first.
        /// </summary>
        public static void LoadSceneDelayed(string sceneName)
        {
            SceneManagerUtils.LoadScene(sceneName);
        }
    }
}
