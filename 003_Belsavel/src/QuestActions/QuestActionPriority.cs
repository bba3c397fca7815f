/*
 * Action priority; by declaration order GameSpecific is 0 and Shared is 1.
 */
namespace Belsavel.QuestActions
{
	public enum QuestActionPriority
	{
		GameSpecific,
		Shared
	}
}
