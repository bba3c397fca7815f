/*
 * A shown-state flag, a spotlight material setter, and refresh, present and dismiss calls.
 */
using UnityEngine;

namespace Belsavel.UI.Spotlight
{
    public interface ISpotlightViewController
    {
        bool IsViewShown { get; }

        void SetSpotlightMaterial( Material spotlightMaterial );

        void Refresh();
        void Present();
        void Dismiss();
    }
}
