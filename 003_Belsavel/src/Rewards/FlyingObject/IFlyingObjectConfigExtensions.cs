using UnityEngine;

namespace Belsavel.Rewards.FlyingObject
{
    /*
        Extension methods for the IFlyingObjectConfig class:

        public bool IsValid(this IFlyingObjectConfig config)
        This method tells whether a config object has missing parameters and would be unable to begin its
        animation. For example, a prefab that is missing its name wouln't be valid.

        public void CallAllCallbacks(this IFlyingObjectConfig config, GameObject view = null)
        Calls all configurable callback functions.
    */
    public static class IFlyingObjectConfigExtensions
    {
        public static bool IsValid(this IFlyingObjectConfig config)
        {
            // Only prefabName is checked. Positions, count and callbacks may still be unset.
            return ( ! string.IsNullOrEmpty(config.prefabName));
        }

        /// <summary>
        /// Callbacks run in a fixed order: view loaded, then completion, then progress.
        /// </summary>
        public static void CallAllCallbacks(this IFlyingObjectConfig config, GameObject view = null)
        {
            if(config.viewLoadedCallback != null)
            {
                config.viewLoadedCallback(view);
            }
            if(config.completionCallback != null)
            {
                config.completionCallback();
            }
            if(config.progressCallback != null)
            {
                // Progress fires once per index. For example, count 3 gives 0, 1, 2, and a count
                // of 0 or below gives none.
                for(int i = 0; i < config.count; ++i)
                {
                    config.progressCallback(i);
                }
            }
        }
    }
}
