/*
 * Default state factory: each new queue state starts with the given craft id and progress None,
 * wrapped in a UserCellCraftQueueState.
 */
using Belsavel.CraftQueue;

namespace Belsavel.CellBoard
{
	public class DefaultUserCellCraftQueueStateFactory : IUserCraftQueueStateFactory 
	{
		public IUserCraftQueueState MakeState(int craftId)
		{
			var message = new UserCellCraftQueueStateMessage();
			message.Initialize(craftId: craftId, state: UserCraftStateProgress.None);
			return new UserCellCraftQueueState(message);
		}
	}
}
