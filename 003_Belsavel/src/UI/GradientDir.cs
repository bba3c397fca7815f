/*
 * Gradient direction: vertical, horizontal, or one of two diagonals.
 */
namespace Belsavel.UI
{
	public enum GradientDir
	{
		Vertical,
		Horizontal,
		DiagonalLeftToRight,
		DiagonalRightToLeft
	}
}
