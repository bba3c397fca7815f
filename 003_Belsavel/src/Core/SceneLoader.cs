using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Names the scenes the game moves between after login: the loading scene shown while new game
    /// data arrives, and the scene the game plays in. Kept across scene loads.
    /// </summary>
    public class SceneLoader : MonoBehaviour
    {
        public string loadingScene = "LoadingScene";
        public string defaultDestinationScene = "MainScene";

        private static SceneLoader _instance;

        public static SceneLoader Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = FindObjectOfType<SceneLoader>();
                    if (_instance == null)
                    {
                        _instance = new GameObject("SceneLoader").AddComponent<SceneLoader>();
                    }
                }
                return _instance;
            }
        }

        void Awake()
        {
            if (_instance != null && _instance != this)
            {
                Destroy(gameObject);
                return;
            }
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
