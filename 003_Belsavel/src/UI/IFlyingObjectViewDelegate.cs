using System;

namespace Belsavel.UI
{
    public interface IFlyingObjectViewDelegate
    {
        void OnPlayBegan();

        /// <summary>
        /// index identifies which of the spawned copies finished.
        /// </summary>
        void OnAnimationComplete( Int32 index );
    }
}
