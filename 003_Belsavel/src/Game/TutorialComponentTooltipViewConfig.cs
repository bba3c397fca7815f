/*
 * Tooltip settings: text, image name, and whether its button is enabled.
 */
namespace Belsavel.Game
{
    public struct TutorialComponentTooltipViewConfig
    {
        public bool buttonEnabled;
        public string tooltipText;
        public string tooltipImageName;
    }
}
