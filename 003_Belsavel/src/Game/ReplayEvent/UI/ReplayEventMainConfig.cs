/*
 * Carries only the controller for the replay event main view.
 */
namespace Belsavel.Game.ReplayEvent.UI
{
    public struct ReplayEventMainConfig
    {
        public ReplayEventMainViewController controller;
    }
}
