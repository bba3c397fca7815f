/*
 * Holds the four size values a LayoutElement takes. Configure copies all four onto an element, and
 * Equals checks whether an element already has exactly them.
 */
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// Sizes to give a LayoutElement; -1 leaves a size unset, as on LayoutElement itself.
    /// </summary>
    public struct LayoutElementConfig
    {
        public float minWidth;
        public float minHeight;
        public float preferredWidth;
        public float preferredHeight;

        public bool Equals(LayoutElement element)
        {
            // Exact float comparison of the same four values Configure sets, so other
            // LayoutElement settings are ignored; a null element never matches.
            return element != null
                && element.minWidth == minWidth && element.minHeight == minHeight
                && element.preferredWidth == preferredWidth && element.preferredHeight == preferredHeight;
        }
    }

    public static class LayoutElementExtensions
    {
        public static void Configure(this LayoutElement element, LayoutElementConfig config)
        {
            element.minWidth = config.minWidth;
            element.minHeight = config.minHeight;
            element.preferredWidth = config.preferredWidth;
            element.preferredHeight = config.preferredHeight;
        }
    }
}
