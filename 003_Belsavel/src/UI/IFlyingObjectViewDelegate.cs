using System;

namespace Belsavel.UI
{
    public interface IFlyingObjectViewDelegate
    {
        /// <summary>
        /// view is the spawned copy that began playing.
        /// </summary>
        void OnPlayBegan( IFlyingObjectView view );

        /// <summary>
        /// index identifies which of the spawned copies finished.
        /// </summary>
        void OnAnimationComplete( Int32 index );
    }
}
