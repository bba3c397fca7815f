namespace Belsavel.Game.UI
{
    // this enum is aligned to LimitedTimeEventHUDIconView Key name for animation.
    public enum LimitedTimeEventHUDState
    {
        /// <summary>
        /// Renaming members breaks animation lookup, because the names must match the icon view's
        /// animation keys as the comment above says.
        /// </summary>
        None = 0,
        Locked = 1,
        CanParticipate = 2,
        InSpecialWorld = 3,
    }
}
