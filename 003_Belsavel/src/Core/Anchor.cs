/*
 * Nine anchor points: the center, the four corners and the four edge midpoints.
 */
namespace Belsavel.Core
{
public enum Anchor
{
    Center,
    TopLeft,
    TopCenter,
    TopRight,
    LeftCenter,
    RightCenter,
    BottomLeft,
    BottomCenter,
    BottomRight,
}
}
