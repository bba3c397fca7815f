/*
 * Names the directions a conveyor belt can run, with None as 0 and the rest counting up from 1.
 */
namespace Belsavel.Game
{
	public enum ConveyorBeltDirection
	{
		None = 0,
        Up,
        Right,
        Down,
        Left,
        UpRight,
        UpLeft,
        DownRight,
        DownLeft,
        LeftUp,
        LeftDown,
        RightUp,
        RightDown
	}
}
