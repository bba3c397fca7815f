/*
 * States of a user's global craft; None is 0, so an unassigned field reads as None.
 */
namespace Belsavel.GlobalCraftQueue
{
	public enum UserGlobalCraftState
	{
		None,
		Fertilized,
		Complete
	}
}
