/*
 * Numbers conveyor belt kinds: None is 0, and Type1 through Type6 are 1 to 6.
 */
namespace Belsavel.Game
{
	public enum ConveyorBeltType
	{
		None = 0,
		Type1,
		Type2,
		Type3,
		Type4,
		Type5,
		Type6
	}
}
