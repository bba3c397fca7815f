/*
 * The four trellis parts, split by side and layer, and its idle and transitioning states.
 */
namespace Belsavel.Game
{
public enum TrellisPart
{
    LeftBackground,
    LeftForeground,
    RightBackground,
    RightForeground
}

public enum TrellisState
{
    OpenIdle,
    Opening,
    CloseIdle,
    Closing
}
}
