using Belsavel.UI.Spotlight;

namespace Belsavel.Spotlight
{
    /// <summary>
    /// Implemented by anything that can be highlighted by the tutorial spotlight.
    /// </summary>
    public interface ISpotlightObject
    {
        /// <summary>
        /// A layer is the depth in the Spotlight pool that we should
        /// use to swap what the current spotlight should look like
        /// </summary>
        void EnableSpotlight(int layer, UnityEngine.Canvas uiCanvas);

        /// <summary>
        /// A layer is the depth in the Spotlight pool that we should
        /// use to swap what the current spotlight should look like
        /// </summary>
        void DisableSpotlight(int layer, UnityEngine.Canvas uiCanvas);
    }
}
