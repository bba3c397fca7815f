/*
 * Shows a background prefab chosen by region and level type. It loads a new one only when either
 * of them changes, and drops it on disable when the app is saving memory. SetupForRegion clears
 * the old background first, and the load callback stores the new one.
 */
namespace Belsavel.Game
{
    using UnityEngine;
    using Belsavel.Core;

    public class AppBackgroundController : MonoBehaviour
    {
        private int _regionId;
        private LevelType _levelType;
        private GameObject _backgroundObject;

        [SerializeField] private Camera _backgroundCamera;

        public void SetupForRegion(int regionId, LevelType levelType)
        {
            // A regionId of 0 or less causes a reload only when the level type changes. After
            // Clear resets _regionId to 0, any positive region reloads.
            if((regionId > 0 && _regionId != regionId) || 
                (_levelType != levelType))
            {
                Clear();

                _regionId = regionId;
                _levelType = levelType;

                string timeOfDay = "day";
                if(levelType == LevelType.Sleepy)
                    timeOfDay = "night";

                // Region 3 in a Sleepy level gives "map_03_bg_night".
                string prefabName = string.Format("map_{0}_bg_{1}", _regionId.ToString("00"), timeOfDay);

                PrefabLoader.InstantiateOnObject(gameObject, prefabName, (GameObject loadedObject) => {
                    _backgroundObject = loadedObject;

                    FitBackground();
                });
            }
        }

        public void Clear()
        {
            GameObject.Destroy(_backgroundObject);
            _regionId = 0;
        }
        
        private void OnDisable()
        {
            if (ApplicationController.ShouldSaveMemory() == true)
            {
                Clear();
            }

            _backgroundCamera.Resume();
        }

        public void FitBackground ()
        {
            if (Camera.main == null || _backgroundObject == null)
            {
                return;
            }
        }
    }
}
