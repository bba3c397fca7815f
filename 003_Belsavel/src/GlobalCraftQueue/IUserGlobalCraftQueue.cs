/*
 * User craft queue that also exposes a craft queue id.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public interface IUserGlobalCraftQueue : IUserCraftQueue
	{
		int CraftQueueId { get; }
	}
}
