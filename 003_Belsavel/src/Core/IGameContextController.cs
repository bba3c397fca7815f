using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
    /// <summary>
    /// What a game context model needs from the controller: property updates to observe and a
    /// place to register the cache component of its property.
    /// </summary>
    public interface IGameContextController : IPropertyObservable<GameContextMessage>, IGameContextCacheHolder
    {
    }
}
