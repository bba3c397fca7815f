/*
 * Creates the per-slot state for a queued craft from its craft id.
 */
using Belsavel.Core.DependencyInjection;

namespace Belsavel.CraftQueue
{
    public interface IUserCraftQueueStateFactory
    {
        IUserCraftQueueState MakeState(int craftId);
    }
}
