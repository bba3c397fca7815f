namespace Belsavel.Game
{
/// <summary>
/// Defines the ways a boost can be used.
/// </summary>
public enum UseMethod
{
    /// <summary>
    /// Instant, used on a chosen slot, or used at game start.
    /// </summary>
    UseMethodInstant,
    UseMethodClickAndSelectToUse,
    UseMethodPreGameAutomatic
}
}
