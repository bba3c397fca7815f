/*
 * Kind of notification slider: one for gems, one for energy.
 */
namespace Belsavel.Game
{
    public enum NotificationSliderType
    {
        NotificationSliderTypeGems,
        NotificationSliderTypeEnergy
    }
}
