using Belsavel.UI.Spotlight;
using UnityEngine;

namespace Belsavel.Spotlight
{
    /// <summary>
    /// Keeps the set of active spotlights and combines them into one texture for the overlay view.
    /// </summary>
    public interface ISpotlightManager
    {
        ISpotlightViewController SpotlightViewController { get; }

        /// <summary>
        /// The current number of active spotlights in the pool.
        /// </summary>
        int CurrentSpotlightCount { get; }

        /// <summary>
        /// Add this spotlight to the current pool of spotlights that need to be rendered.
        /// </summary>
        void AddSpotlight(ISpotlightObject spotlight);

        /// <summary>
        /// Remove this spotlight from the current pool of spotlights that are rendered.
        /// </summary>
        void RemoveSpotlight(ISpotlightObject spotlight);

        /// <summary>
        ///  Generates a texture without allocating a new one from the current pool of
        ///  Spotlights. The Spotlights are enabled and disabled several times, A threshold
        ///  determines how many times a spotlight needs to be refreshed before updating
        ///  its texture.
        ///
        /// </summary>
        Texture GetAndUpdateSpotlightTexture();
    }
}
