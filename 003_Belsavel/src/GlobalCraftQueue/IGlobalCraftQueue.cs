/*
 * Craft queue set up from a global queue message, exposing id, category, subcategory and name.
 */
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public interface IGlobalCraftQueue : ICraftQueue
	{
		void SetupWithMessage(IGlobalCraftQueueMessage message);

		int QueueId { get; }
		int Category { get; }
		int Subcategory { get; }
		string Name { get; }
	}
}
