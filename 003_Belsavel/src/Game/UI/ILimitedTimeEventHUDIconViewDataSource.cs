/*
 * Supplies the HUD icon view with the image name for the event's goal type.
 */
namespace Belsavel.Game.UI
{
    public interface ILimitedTimeEventHUDIconViewDataSource
    {
        string GoalTypeImage { get; }
    }
}
