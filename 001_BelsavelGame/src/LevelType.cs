/*
 * Numbers level kinds from 0; FlyingGopher is an alias that shares Orangutan's value, 4.
 */
namespace Belsavel.Game
{
	public enum LevelType
	{
		Sequential = 0,
		Wave = 1,
		Sleepy = 2,
		Mining = 3,
		Orangutan = 4,
		FlyingGopher = Orangutan
	}
}
