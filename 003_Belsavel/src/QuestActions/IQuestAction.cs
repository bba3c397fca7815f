/*
 * Quest action found by its command string and performed with an array of command components.
 */
namespace Belsavel.QuestActions
{
	public interface IQuestAction
	{
		bool Perform( string[] commandComponents );
		string GetCommand();
		QuestActionPriority GetPriority();
	}
}
