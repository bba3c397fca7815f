/*
 * Accepts GameContextCacheComponent loaders for registration with the game context cache.
 */
namespace Belsavel.Core.GameContext
{
    public interface IGameContextCacheHolder
    {
        void RegisterCacheLoader(GameContextCacheComponent cacheLoader);
    }
}
